/*
 * Lowers and raises a one-player "lost" sign, with a fire object that is on only while the sign is
 * fully down. The sign rests 60 units above its scene position. Command 2 tweens it down over
 * TiempoDesplCartel, waits that long in 6, turns the fire on and idles in 3. Command 4 turns the
 * fire off and tweens the sign back up through 5 and 7. Case 0 then snaps it to the raised spot
 * and idles in 1.
 */
using UnityEngine;

using DG.Tweening;

public class MueveCartelLost1J : MonoBehaviour
{
    public int EstadoEle;


    [SerializeField] private float VelocidadBajadaM;

    private float segundero;

    [SerializeField] private float TiempoDesplCartel;

    private Vector3 PosicionInicial;

    private Vector3 PosicionFinApar;

    [SerializeField] private GameObject Fueguesito;

    // Start is called before the first frame update
    void Start()
    {
        EstadoEle = 0;
        PosicionInicial = transform.position;
        // Raised rest spot: for example, a scene y of 200 gives 260.
        PosicionFinApar = new Vector3(PosicionInicial.x, PosicionInicial.y + 60, PosicionInicial.z);
        transform.position = PosicionFinApar;
        Fueguesito.SetActive(false);
        segundero = 0;
    }

    // Update is called once per frame
    void Update()
    {
        switch (EstadoEle)
        {
            case 0:
                transform.position = PosicionFinApar;
                Fueguesito.SetActive(false);
                EstadoEle = 1;
                break;
            case 1:
                break;
            case 2:
                transform.DOMove(PosicionInicial, TiempoDesplCartel);
                EstadoEle = 6;
                segundero = 0;
                break;
            case 3:
                break;
            case 4:
                Fueguesito.SetActive(false);
                EstadoEle = 5;
                break;
            case 5:
                transform.DOMove(PosicionFinApar, TiempoDesplCartel);
                EstadoEle = 7;
                segundero = 0;
                break;

            case 6:
                segundero += Time.deltaTime;
                if (segundero>TiempoDesplCartel)
                {
                    // The fire appears only after the full slide time has elapsed, so it does not
                    // show while the sign is moving.
                    Fueguesito.SetActive(true);
                    EstadoEle = 3;
                }
                break;
            case 7:
                segundero += Time.deltaTime;
                if (segundero > TiempoDesplCartel)
                {
                    EstadoEle = 0;
                }
                break;
        }
    }
}
