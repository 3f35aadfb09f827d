/*
 * Runs a small state machine in EstadoEle that other code starts by setting it to 1 or 4. State 1
 * restarts the timer, and state 2 waits TiempoDesplCartel seconds before turning PartyLuz on.
 * State 3 holds until something sets 4, state 4 turns the light off, and state 5 waits the same
 * time before returning to idle state 0.
 */
using UnityEngine;

public class MueveTuberida2Jug : MonoBehaviour
{
    public int EstadoEle;

    [SerializeField]
    private GameObject PartyLuz;

    [SerializeField]
    private float TiempoDesplCartel;
    private Vector3 PosiIni;
    private Vector3 PosiAba;
    private float segundero;
    // Start is called before the first frame update
    void Start()
    {
        EstadoEle = 0;
        PosiIni = this.transform.position;
        PosiAba = PosiIni + new Vector3(-4.0f, -7.5f, 0.0f);

        // The light starts off, so it is first lit by state 2.
        PartyLuz.SetActive(false);
        segundero = 0.0f;

    }

    // Update is called once per frame
    void Update()
    {
        switch (EstadoEle)
        {
            case 1://cartel arriba
                segundero = 0.0f;
                EstadoEle = 2;
                break;
            case 2://espera arriba
                segundero += Time.deltaTime;
                if (segundero > TiempoDesplCartel)
                {
                    EstadoEle = 3;
                    PartyLuz.SetActive(true);
                }
                break;
            case 3://cartel abajo
                break;

            case 4:
                PartyLuz.SetActive(false);
                segundero = 0.0f;
                EstadoEle = 5;

                break;
            case 5://espera abajo
                segundero += Time.deltaTime;
                if (segundero > TiempoDesplCartel)
                {
                    EstadoEle = 0;
                }
                break;
        }
    }
}
