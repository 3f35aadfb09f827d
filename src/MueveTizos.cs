/*
 * Pops a character between its start position and a point 90 units lower, with a light effect
 * KekoyLuz[1] on during each move. State 2 turns the light on, moves down after a quarter of
 * TiempoAparicion and turns the light off at the full time, resting in state 4. State 5 does the
 * same back up and ends in 0, which moves on to idle state 1.
 */
using UnityEngine;

public class MueveTizos : MonoBehaviour
{
    public int estadoEle;
    private Vector3 PosicionInicial, PosicionAbajo;
    [SerializeField] private GameObject[] KekoyLuz;
    [SerializeField] private float TiempoAparicion;
    private float segundero;

    void Start()
    {
        KekoyLuz[1].SetActive(false);
        estadoEle = 0;
        segundero = 0f;
        PosicionInicial = transform.position;
        // This target sits 90 units below the start.
        PosicionAbajo = new Vector3(transform.position.x, (PosicionInicial.y - 90f), transform.position.z);
        // KekoyLuz[0] is moved in step with this object wherever the object is moved.
        KekoyLuz[0].transform.position = PosicionInicial;
    }

    void Update()
    {
        switch (estadoEle)
        {
            case 0:
                KekoyLuz[1].SetActive(false);
                estadoEle = 1;//Estado parado Kekoy
                break;
            case 2:
                KekoyLuz[1].SetActive(true);
                segundero = 0f;
                estadoEle = 3;
                break;
            case 3:
                segundero += Time.deltaTime;
                if (segundero > TiempoAparicion)
                {
                    KekoyLuz[1].SetActive(false);
                    estadoEle = 4;
                }
                else if(segundero > TiempoAparicion / 4f)
                {
                    KekoyLuz[0].transform.position = PosicionAbajo;
                    transform.position = PosicionAbajo;
                }
                break;
            case 5:
                KekoyLuz[1].SetActive(true);
                segundero = 0f;
                estadoEle = 6;
                break;
            case 6:
                segundero += Time.deltaTime;
                if (segundero > TiempoAparicion)
                {
                    KekoyLuz[1].SetActive(false);
                    estadoEle = 0;//Estado bajo tierra Kekoy
                }
                else if (segundero > TiempoAparicion / 4f)
                {
                    KekoyLuz[0].transform.position = PosicionInicial;
                    transform.position = PosicionInicial;
                }
                break;
        }
    }
}
