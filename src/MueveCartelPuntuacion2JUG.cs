/*
 * Drives one player's board in two-player mode. It slides between its placed position and a lower
 * point offset sideways by player, and shows either a ten-digit score or a
 * days-hours-minutes-seconds time built from digit prefabs. actualizaMarcador is the only drawing
 * routine: it clears the old digit objects, switches the Puntos marker to match the mode and
 * instantiates new digits under CartelPapito. Writing 1 to EstadoEle brings the board to its
 * placed position, and writing 4 sends it back.
 */
using UnityEngine;
using DG.Tweening;

public class MueveCartelPuntuacion2JUG : MonoBehaviour
{
    public int EstadoEle;

    [SerializeField] private GameObject ObjControlJuego;
    [SerializeField] private int NumJugador;

    [SerializeField] private GameObject CartelPapito;

    /// <summary>
    /// Holds the mode from the latest actualizaMarcador call; true means score.
    /// </summary>
    [SerializeField] private bool tipoPcartel;//este bool nos indica si es el cartel de puntuacion o de tiempo
    //datos para manejar la puntuacion
    [SerializeField] private int TsegunderoJPartidaR;
    [SerializeField] private int PuntuacionJ1;
    private Vector3 PosiIni;
    private Vector3 PosiAbajo;
    [SerializeField] private float TiempoDesplCartel;

    private float segundero;
    //cartel tiempo jugador
    [SerializeField] private GameObject[] Numeros;
    [SerializeField] private GameObject[] PosNumeros;
    [SerializeField] private GameObject[] Cifras;//Cifras del marcador que usaremos
    [SerializeField] private GameObject[] Puntos;

    // Start is called before the first frame update
    void Start()
    {
        EstadoEle = 0;
        PosiIni = this.transform.position;
        if (NumJugador == 1)//menu jugador 1
        {
            // Player 1's board hides 5 toward +x and 6 down, and any other player's hides 5 toward
            // -x and 6 down, so the two boards leave in opposite directions.
            PosiAbajo = PosiIni + new Vector3(5f, -6, 0);
        }else//menu jugador 2
        {
            PosiAbajo = PosiIni + new Vector3(-5f, -6, 0);
        }
        segundero = 0;
        // The board starts hidden, and the call that follows draws zeros in the mode ControlJuego
        // reports for two players.
        this.transform.position = PosiAbajo;

        //Puntos y tiempo
        actualizaMarcador(0, ObjControlJuego.GetComponent<ControlJuego>().SinModoRelax2Jug);
    }

    // Update is called once per frame
    void Update()
    {
        switch (EstadoEle)
        {
            default:
                break;

            case 1://CARTEL BAJANDO
                // Each time the board comes in, the display is redrawn with 0 in the current mode
                // before the tween starts, so any earlier value is cleared.
                actualizaMarcador(0, ObjControlJuego.GetComponent<ControlJuego>().SinModoRelax2Jug);
                transform.DOMove(PosiIni, TiempoDesplCartel, false);
                segundero = 0;
                EstadoEle = 2;
            break;

            case 2://Espera
                segundero += Time.deltaTime;

                // The waits in states 2 and 5 let the tween of TiempoDesplCartel seconds finish
                // before the state settles at 3 or 0. States 0 and 3 hold until EstadoEle is
                // written from outside.
                if (segundero > TiempoDesplCartel)
                {
                    EstadoEle = 3;
                }
            break;

            case 4: // CARTEL SUBIENDO
                transform.DOMove(PosiAbajo, TiempoDesplCartel, false);
                segundero = 0;
                EstadoEle = 5;
            break;

            case 5: // Espera
                segundero += Time.deltaTime;

                if (segundero > TiempoDesplCartel)
                {
                    EstadoEle = 0;
                }
                break;
        }
    }

    /// <summary>
    /// Destroys every occupied Cifras slot first, so each call replaces the whole display. In time
    /// mode only slots 0 to 7 are refilled.
    /// </summary>
    public void actualizaMarcador(int valor,bool tipoCartel)//tipo cartel es el encargado de que marcador mostrara
    {
        for(int i = 0; i < Cifras.Length; i++)
        {
            if(Cifras[i] != null)
            {
                Destroy(Cifras[i]);
            }
        }

        tipoPcartel = tipoCartel;
        if (tipoCartel)
        {
            Puntos[0].SetActive(true);
            Puntos[1].SetActive(false);
            PuntuacionJ1 = valor;
            // Gives ten characters for any non-negative int: 1500 becomes "0000001500", and
            // character i selects the prefab for its digit value.
            string CifrasTexto = PuntuacionJ1.ToString("#0000000000");
            for (int i = 0; i < 10; i++)
            {
                // Score digits take their position from Numeros[9 - i] and their rotation from
                // Numeros[i], not from PosNumeros.
                Cifras[i] = Instantiate<GameObject>(Numeros[CifrasTexto[i] - '0'], Numeros[9 - i].transform.position, Numeros[i].transform.rotation);
                Cifras[i].transform.SetParent(CartelPapito.transform);

                Cifras[i].SetActive(true);
            }
        }else
        {
            Puntos[1].SetActive(true);
            Puntos[0].SetActive(false);
            TsegunderoJPartidaR =valor;

            // valor is already whole seconds. 3725 splits into 5 seconds, 2 minutes, 1 hour and 0
            // days, with days wrapping at 100.
            int TiempoMostrarSegundos = Mathf.FloorToInt(TsegunderoJPartidaR);
            int segundos;
            int minutos;
            int horas;
            int dias;

            segundos = TiempoMostrarSegundos % 60;
            minutos = (TiempoMostrarSegundos / 60) % 60;
            horas = (TiempoMostrarSegundos / 3600) % 24;
            dias = (TiempoMostrarSegundos / 86400) % 100;

            string CifrasTexto;

            // The units digit (index 1) fills the even slot and the tens digit (index 0) the odd
            // slot, each at the PosNumeros anchor of the same index.
            CifrasTexto = segundos.ToString("#00");
            Cifras[0] = Instantiate<GameObject>(Numeros[CifrasTexto[1] - '0'], PosNumeros[0].transform.position, PosNumeros[0].transform.rotation);
            Cifras[0].transform.SetParent(CartelPapito.transform);
            Cifras[0].SetActive(true);

            Cifras[1] = Instantiate<GameObject>(Numeros[CifrasTexto[0] - '0'], PosNumeros[1].transform.position, PosNumeros[1].transform.rotation);
            Cifras[1].transform.SetParent(CartelPapito.transform);
            Cifras[1].SetActive(true);

            CifrasTexto = minutos.ToString("#00");

            Cifras[2] = Instantiate<GameObject>(Numeros[CifrasTexto[1] - '0'], PosNumeros[2].transform.position, PosNumeros[2].transform.rotation);
            Cifras[2].transform.SetParent(CartelPapito.transform);
            Cifras[2].SetActive(true);

            Cifras[3] = Instantiate<GameObject>(Numeros[CifrasTexto[0] - '0'], PosNumeros[3].transform.position, PosNumeros[3].transform.rotation);
            Cifras[3].transform.SetParent(CartelPapito.transform);
            Cifras[3].SetActive(true);

            CifrasTexto = horas.ToString("#00");

            Cifras[4] = Instantiate<GameObject>(Numeros[CifrasTexto[1] - '0'], PosNumeros[4].transform.position, PosNumeros[4].transform.rotation);
            Cifras[4].transform.SetParent(CartelPapito.transform);
            Cifras[4].SetActive(true);

            Cifras[5] = Instantiate<GameObject>(Numeros[CifrasTexto[0] - '0'], PosNumeros[5].transform.position, PosNumeros[5].transform.rotation);
            Cifras[5].transform.SetParent(CartelPapito.transform);
            Cifras[5].SetActive(true);

            CifrasTexto = dias.ToString("#00");

            Cifras[6] = Instantiate<GameObject>(Numeros[CifrasTexto[1] - '0'], PosNumeros[6].transform.position, PosNumeros[6].transform.rotation);
            Cifras[6].transform.SetParent(CartelPapito.transform);
            Cifras[6].SetActive(true);

            Cifras[7] = Instantiate<GameObject>(Numeros[CifrasTexto[0] - '0'], PosNumeros[7].transform.position, PosNumeros[7].transform.rotation);
            Cifras[7].transform.SetParent(CartelPapito.transform);
            Cifras[7].SetActive(true);
        }
    }

}
