/*
 * Runs a one-player miss board as a state machine in estadoEle, which other scripts set to start
 * each transition. The board starts 90 units above its scene position. State 2 lowers it, and once
 * the move time has passed it lays out the misses read from ControlJuego. In state 3 it polls
 * ControlJuego.numFallos every frame to place each new miss and flash the siren objects. States 4
 * to 6 raise it and lay it out again, and states 10 to 13 start the RotaMoneda coins on the free
 * slots and wait for them. Posiciones 0 to 9 are the miss slots, and index 10 is where every
 * letter and clock is parked.
 */
using UnityEngine;
using DG.Tweening;

public class MueveMFallosLetras : MonoBehaviour
{
    public int estadoEle;
    [SerializeField] private float TiempoDesplCartel;
    [SerializeField] private GameObject OControlJuego;
    [SerializeField] private GameObject[] LetrasM;
    [SerializeField] private GameObject[] Posiciones, Posiciones2;
    /// <summary>
    /// PosicionFin is the scene placement captured in Start. PosicionIni keeps the same x and z but
    /// sits at y = 90, off screen.
    /// </summary>
    private Vector3 PosicionIni, PosicionFin;
    [SerializeField] private GameObject[] RelojesFallo;
    [SerializeField] private GameObject[] Monedas, MonedasL, Sirenas;

    /// <summary>
    /// Set when a new miss arrives. While it is true, the first half-second swaps the siren pair so
    /// that Sirenas[1] is on and Sirenas[0] is off.
    /// </summary>
    private bool FalloSi;
    [SerializeField] private int NumFallos;
    /// <summary>
    /// The last numFallos value this board acted on, so state 3 reacts only when the count changes.
    /// </summary>
    private int ultimoValor;
    private int LetraAMostrar;
    /// <summary>
    /// segundero measures time since the last miss and drives the flashing. SegunderoCartel times
    /// each board move against TiempoDesplCartel.
    /// </summary>
    private float segundero, SegunderoCartel;
    /// <summary>
    /// NumMoneyPuesta counts the coins started in state 10, and NumMoneyFin counts those that reach
    /// RotaMoneda state 4 in state 11.
    /// </summary>
    private int NumMoneyPuesta, NumMoneyFin;

    private void Start()
    {
        PosicionFin = transform.position;
        PosicionIni = new Vector3(transform.position.x, 90f, transform.position.z);
        estadoEle = 0;
        NumFallos = 0;
        ultimoValor = 0;
        Sirenas[0].SetActive(true);
        Sirenas[1].SetActive(false);
        segundero = 0f;
        FalloSi = false;
        actualizaLetrasFallos3();
        SegunderoCartel = 0f;
    }

    private void Update()
    {
        segundero += Time.deltaTime;
        switch (estadoEle)
        {
            case 0:
                // Snaps to the top with no tween. State 1 has no case, so the board then sits idle
                // until another script sets state 2.
                transform.position = PosicionIni;
                actualizaLetrasFallos3();
                estadoEle = 1;
                break;
            case 2:
                FalloSi = true;
                segundero = 0f;
                ultimoValor = NumFallos;
                SegunderoCartel = 0f;
                // Completion is detected by the SegunderoCartel timer in state 25 rather than by a
                // tween callback.
                transform.DOMove(PosicionFin, TiempoDesplCartel).SetEase(Ease.Flash);
                estadoEle = 25;
                break;
            case 25:
                SegunderoCartel += Time.deltaTime;
                if(SegunderoCartel > TiempoDesplCartel)
                {
                    // This order matters: the first call parks every letter and clock and resets
                    // the coins, then the second places the current misses. Reversed, the placed
                    // letters would be parked again.
                    actualizaLetrasFallos2();
                    actualizaLetrasFallos();
                    estadoEle = 3;
                }
                break;
            case 3:
                NumFallos = OControlJuego.GetComponent<ControlJuego>().numFallos;
                if (NumFallos != ultimoValor)
                {
                    FalloSi = true;
                    segundero = 0f;
                    ultimoValor = NumFallos;
                    if (NumFallos > 0)
                    {                        
                        // LetrasFallos[NumFallos - 1] is the newest miss, shown in the zero-based
                        // slot NumFallos - 1. Only this one entry is placed per detected change.
                        PonCasillaFallo(NumFallos, OControlJuego.GetComponent<ControlJuego>().LetrasFallos[NumFallos - 1]);
                    }
                }
                if (FalloSi)
                {
                    // Uses the tenths digit of segundero. At 0.3 s, RoundToInt(3) % 10 = 3, so the
                    // alarm sirens show. At 0.47 s, RoundToInt(4.7) = 5 > 4, so FalloSi clears and
                    // the flash ends.
                    if(Mathf.RoundToInt(segundero * 10f) % 10 > 4)
                    {
                        FalloSi = false;
                    }
                    else
                    {
                        Sirenas[1].SetActive(true);
                        Sirenas[0].SetActive(false);
                    }
                }
                else
                {
                    Sirenas[0].SetActive(true);
                    Sirenas[1].SetActive(false);
                }
                // On the ninth miss, Sirenas[2] and [3] alternate each rounded second. At 0.4 s,
                // RoundToInt gives 0, which is even, so [3] shows. At 1.2 s it gives 1, so [2]
                // shows.
                if (NumFallos == 9)
                {
                    if (Mathf.RoundToInt(segundero) % 2 < 1)
                    {
                        Sirenas[2].SetActive(false);
                        Sirenas[3].SetActive(true);
                    }
                    else
                    {
                        Sirenas[2].SetActive(true);
                        Sirenas[3].SetActive(false);
                    }
                }
                else
                {
                    Sirenas[2].SetActive(true);
                    Sirenas[3].SetActive(false);
                }
                break;
            case 4:
                transform.DOMove(PosicionIni, TiempoDesplCartel).SetEase(Ease.Flash);
                SegunderoCartel = 0f;
                estadoEle = 5;
                break;
            case 5:
                SegunderoCartel += Time.deltaTime;
                if (SegunderoCartel > TiempoDesplCartel)
                {
                    estadoEle = 6;
                }
                break;
            case 6:
                // Rebuilds the board while it is off screen, so it is already correct the next
                // time it drops. It then returns to idle state 1.
                actualizaLetrasFallos2();
                actualizaLetrasFallos();
                NumFallos = OControlJuego.GetComponent<ControlJuego>().numFallos;
                ultimoValor = NumFallos;
                estadoEle = 1;
                break;
            case 10:
                NumFallos = OControlJuego.GetComponent<ControlJuego>().numFallos;
                ultimoValor = NumFallos;
                NumMoneyPuesta = 0;
                // Starts the coins on slots not yet taken by a miss. With NumFallos = 3 and ten
                // coins, indices 3 to 9 get RotaMoneda state 1 and NumMoneyPuesta ends at 7.
                for(int i = 0; i < Monedas.Length; i++)
                {
                    if(i + 1 > NumFallos)
                    {
                        NumMoneyPuesta++;
                        Monedas[i].GetComponent<RotaMoneda>().EstadoEle = 1;
                    }
                }
                estadoEle = 11;
                break;
            case 11:
                NumMoneyFin = 0;
                for (int i = 0; i < Monedas.Length; i++)
                {
                    if(i + 1 > NumFallos)
                    {
                        if(Monedas[i].GetComponent<RotaMoneda>().EstadoEle == 4)
                        {
                            NumMoneyFin++;
                        }
                    }
                }
                // Advances once every started coin reports state 4. If no coin was started, both
                // counts are 0 and it advances on the first frame.
                if(NumMoneyFin == NumMoneyPuesta)
                {
                    estadoEle = 12;
                }
                break;
            case 12:
                // State 12 hides the coins every frame and has no exit of its own.
                for (int i = 0; i < Monedas.Length; i++)
                {
                    Monedas[i].SetActive(false);
                }                
                break;
            case 13:
                // Hides all coins, then hands over to state 4 so the board rises.
                for (int i = 0; i < Monedas.Length; i++)
                {
                    Monedas[i].SetActive(false);
                }
                estadoEle = 4;
                break;
        }
    }

    /// <summary>
    /// Shows every coin, sets its RotaMoneda state to 0 and moves it to its Posiciones2 slot. It
    /// parks every clock and letter at Posiciones[10]. MonedasL and Posiciones2 must be at least as
    /// long as Monedas.
    /// </summary>
    public void actualizaLetrasFallos2() {
        for (int i = 0; i < Monedas.Length; i++)
        {
            Monedas[i].SetActive(true);
            MonedasL[i].SetActive(true);
            Monedas[i].GetComponent<RotaMoneda>().EstadoEle = 0;
            Monedas[i].GetComponent<RotaMoneda>().transform.position = Posiciones2[i].transform.position;
        }
        for (int i = 0; i < RelojesFallo.Length; i++)
        {
            RelojesFallo[i].transform.position = Posiciones[10].transform.position;
        }
        for (int i = 0; i < LetrasM.Length; i++)
        {
            LetrasM[i].transform.position = Posiciones[10].transform.position;
        }
    }

    /// <summary>
    /// Hides every coin and its MonedasL counterpart, as at start and when the board is reset.
    /// </summary>
    public void actualizaLetrasFallos3() {
        for (int i = 0; i < Monedas.Length; i++)
        {
            Monedas[i].SetActive(false);
            MonedasL[i].SetActive(false);
        }
    }

    /// <summary>
    /// Rebuilds the slots from ControlJuego.LetrasFallos. Codes 0 to 26 index LetrasM, code 27 is a
    /// clock, and any other code leaves that slot's coin showing. With a count of 0 nothing is
    /// placed. With 1 to 9 that many slots are filled, and above 9 only the first ten.
    /// </summary>
    public void actualizaLetrasFallos() {
        for (int i = 0; i < Monedas.Length; i++)
        {
            Monedas[i].SetActive(true);
            MonedasL[i].SetActive(true);
        }
        for (int i = 0; i < RelojesFallo.Length; i++)
        {
            RelojesFallo[i].transform.position = Posiciones[10].transform.position;
        }
        NumFallos = OControlJuego.GetComponent<ControlJuego>().numFallos;
        if (NumFallos > 0 && NumFallos < 10)
        {
            for (int i = 0; i < NumFallos; i++)
            {
                LetraAMostrar = OControlJuego.GetComponent<ControlJuego>().LetrasFallos[i];
                if(LetraAMostrar < 27 && LetraAMostrar > -1)
                {
                    LetrasM[LetraAMostrar].GetComponent<MueveLetraFalloJ1>().PonPosicionLetraR(Posiciones[i].transform.position, i);
                    LetrasM[LetraAMostrar].GetComponent<MueveLetraFalloJ1>().EstadoEle = 1;
                    Monedas[i].SetActive(false);
                    MonedasL[i].SetActive(false);
                }
                else if(LetraAMostrar == 27)
                {
                    // A clock slot hides only the coin from Monedas. Its MonedasL partner stays
                    // visible, unlike a letter slot.
                    RelojesFallo[i].transform.position = Posiciones[i].transform.position;
                    Monedas[i].SetActive(false);
                }
            }
        }
        else if(NumFallos > 9)
        {
            for (int i = 0; i < 10; i++)
            {
                LetraAMostrar = OControlJuego.GetComponent<ControlJuego>().LetrasFallos[i];
                if (LetraAMostrar < 27 && LetraAMostrar > -1)
                {
                    LetrasM[LetraAMostrar].GetComponent<MueveLetraFalloJ1>().PonPosicionLetraR(Posiciones[i].transform.position, i);
                    LetrasM[LetraAMostrar].GetComponent<MueveLetraFalloJ1>().EstadoEle = 1;
                    Monedas[i].SetActive(false);
                    MonedasL[i].SetActive(false);
                }
                else if (LetraAMostrar == 27)
                {
                    RelojesFallo[i].transform.position = Posiciones[i].transform.position;
                    Monedas[i].SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// numFallo1 is one-based, so miss 1 lands in slot 0. A valorCas of 27 places a clock, and any
    /// other value is used directly as the LetrasM index.
    /// </summary>
    public void PonCasillaFallo(int numFallo1, int valorCas) {
        if(valorCas == 27)
        {
            RelojesFallo[numFallo1 - 1].transform.position = Posiciones[numFallo1 - 1].transform.position;
            Monedas[numFallo1 - 1].SetActive(false);
        }
        else
        {
            LetrasM[valorCas].GetComponent<MueveLetraFalloJ1>().PonPosicionLetraR(Posiciones[numFallo1 - 1].transform.position, numFallo1 - 1);
            LetrasM[valorCas].GetComponent<MueveLetraFalloJ1>().EstadoEle = 1;
            Monedas[numFallo1 - 1].SetActive(false);
            MonedasL[numFallo1 - 1].SetActive(false);
        }
    }
}
