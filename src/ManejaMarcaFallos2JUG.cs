/*
 * Shows one player's miss count on a two-player sign, sliding it with eased DOTween moves between
 * its placed position and a parked spot below. EstadoEle is set from outside. State 1 slides the
 * sign in and draws the count, 2 waits TiempoDesplCartel seconds and then rests in 3, 4 slides it
 * out, and 5 returns to 0 after the same wait. State 6 redraws without moving and rests in 7.
 * NumJugador selects which ControlJuego counter is read.
 */
using UnityEngine;
using DG.Tweening;
using DG.Tweening.Plugins.Core.PathCore;

public class ManejaMarcaFallos2JUG : MonoBehaviour {

    public int EstadoEle;
    [SerializeField] private int NumJugador;

    private Vector3 PosiIni, PosiAbajo;
    [SerializeField] private float TiempoDesplCartel;

    [SerializeField] private GameObject ObjControlJuego;
    [SerializeField] private GameObject[] ObjCifras;
    private float segundero;

    private void Awake()
    {
        PosiIni = transform.position;
        if (NumJugador == 1)
        {
            // Player 1 parks 5 units left and 6 down, and any other player parks 5 units right and
            // 6 down. Awake runs before Start, so the placed position is captured before any state
            // logic runs.
            PosiAbajo = PosiIni + new Vector3(-5f, -6f, 0f);
        }
        else
        {
            PosiAbajo = PosiIni + new Vector3(5f, -6f, 0f);
        }
        segundero = 0f;
        transform.position = PosiAbajo;
    }

    void Start()
    {
        EstadoEle = 0;
    }

    void Update()
    {
        switch (EstadoEle)
        {
            case 0:
                break;
            case 1:
                transform.DOMove(PosiIni, TiempoDesplCartel, false).SetEase(Ease.InOutSine);
                segundero = 0f;
                if (NumJugador == 1)
                {
                    actualizaMarcador(ObjControlJuego.GetComponent<ControlJuego>().numFallos2J1J);
                }
                else
                {
                    actualizaMarcador(ObjControlJuego.GetComponent<ControlJuego>().numFallos2J2J);
                }
                EstadoEle = 2;
                break;
            case 2:
                segundero = segundero + Time.deltaTime;
                if (segundero > TiempoDesplCartel) { EstadoEle = 3; }
                break;
            case 3:
                break;
            case 4:
                transform.DOMove(PosiAbajo, TiempoDesplCartel, false).SetEase(Ease.InOutSine);
                segundero = 0f;
                EstadoEle = 5;
                break;
            case 5:
                segundero = segundero + Time.deltaTime;
                if (segundero > TiempoDesplCartel) { EstadoEle = 0; }
                break;
            case 6:
                if (NumJugador == 1)
                {
                    actualizaMarcador(ObjControlJuego.GetComponent<ControlJuego>().numFallos2J1J);
                }
                else
                {
                    actualizaMarcador(ObjControlJuego.GetComponent<ControlJuego>().numFallos2J2J);
                }
                EstadoEle = 7;
                break;
        }
    }
    /// <summary>
    /// Accepts only values from 0 to 10, and any other value leaves the digits unchanged. For 0 to
    /// 9, object 10 is shown beside the single matching digit, so 3 shows objects 3 and 10. For 10,
    /// objects 0 to 10 are hidden and objects 11 and 12 are shown.
    /// </summary>
    public void actualizaMarcador(int valor)
    {
        if(valor > -1 && valor < 11)
        {
            if(valor == 10)
            {
                for(int i = 0; i< 11; i++) { ObjCifras[i].SetActive(false); }
                ObjCifras[11].SetActive(true);
                ObjCifras[12].SetActive(true);
            }
            else
            {
            ObjCifras[10].SetActive(true);
            ObjCifras[11].SetActive(false);
            ObjCifras[12].SetActive(false);
            for (int i = 0; i < 10; i++)
                {
                    if (i == valor) { ObjCifras[i].SetActive(true); }
                    else { ObjCifras[i].SetActive(false); }
                }
            }
        }
    }
}
