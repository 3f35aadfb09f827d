/*
 * Runs the two-player board as a state machine in Update, which switches on the public estadoEle
 * and moves the platform, its signs, gallows, gates and chest one step at a time. Each numbered
 * flow starts from a state set on estadoEle and chains through later states. 1 to 3 slides the
 * platform in. 10 to 15 opens the game. 16 to 19 starts a word round. 4 to 8 tears everything down
 * and slides the platform back out to state 0. Most steps set another component's state and then
 * poll it on later frames until it reports the value expected. The switch also writes states such
 * as 3, 15, 30, 33, 35, 38 and 40 that have no case of their own, so the platform stays there
 * until estadoEle is set again from outside the class. ControlJuego supplies the shared game data:
 * turn, names, coins, misses, hidden word and mode flags.
 */
using UnityEngine;
using TMPro;
using UIConstructor;
using System;
using UnityEngine.UI;
using DG.Tweening;
public class ControlaPlataforma02 : MonoBehaviour
{
    /// <summary>
    /// Current step of the Update state machine. Start sets it to 0, and 0 has no case, so nothing
    /// runs until another value is assigned.
    /// </summary>
    public int estadoEle ;
    [SerializeField] private float velocidadPlataforma;
    [SerializeField] private ControlJuego ObjControljuego;
    /// <summary>
    /// Length in seconds of the DOMove slide in states 1 and 7, and also the wait that states 2 and
    /// 8 count against segundero.
    /// </summary>
    [SerializeField] private float TiempoDesplPlata2;
    /// <summary>
    /// Start sets this to the world origin and sets PosiFin to 100 units above it on y. State 1
    /// slides the platform to posicioninicial and state 7 slides it back to PosiFin.
    /// </summary>
    private Vector3 posicioninicial;
    private Vector3 PosiFin;
    [SerializeField] private GameObject[] Compuertas;
    [SerializeField] private GameObject[] ObjMarcadores;
    [SerializeField] private GameObject[] ObjHorcasOpc2j;
    [SerializeField] private GameObject ObjManejaTizos2;
    /// <summary>
    /// Seconds elapsed since a slide began. States 1 and 7 zero it, and states 2 and 8 add
    /// Time.deltaTime until it passes TiempoDesplPlata2.
    /// </summary>
    private float segundero;
    [SerializeField] private GameObject objMIXGeneral;
    [SerializeField] private string strPalabra;
    /// <summary>
    /// Forwards a time value to the time sign at ObjMarcadores[15]. It also stores the turn in
    /// qturno2Jug, which case 10 passes back to that sign. Case 16 later overwrites it from
    /// ControlJuego.TurnoActual2jug.
    /// </summary>
    public void actualiza_MarcadorTiempo2j(int valorTiempo, int estadoTurnoJuego)
    {

        qturno2Jug = estadoTurnoJuego;
        ObjMarcadores[15].GetComponent<MueveCartelTiempo1>().actualizaMarcador(valorTiempo, estadoTurnoJuego);
    }
    /// <summary>
    /// Routes a marker update by cualMarcador, and intBase picks the player. Codes 5 and 1 both
    /// write the score sign 13 + intBase, so player 0 goes to 13 and player 1 to 14. The only
    /// difference between them is the true/false flag. The float is cast to int, which truncates:
    /// 12.9 becomes 12. Any unlisted code does nothing.
    /// </summary>
    public void actualiza_Marcador2jug(int cualMarcador, string stringBase, int intBase, float floatBase)
    {
        switch (cualMarcador)
        {
            case 5:
                ObjMarcadores[13 + intBase].GetComponent<MueveCartelPuntuacion2JUG>().actualizaMarcador((int)floatBase, true);
                break;
            case 1:
                ObjMarcadores[13 + intBase].GetComponent<MueveCartelPuntuacion2JUG>().actualizaMarcador((int)floatBase, false);
                break;
            // Code 2 maps to the failed-letters sign 9 + (2 - 2) = 9, and code 3 maps to 10.
            // Before that, the chest at ObjMarcadores[19] is put in state 30.
            case 2: case 3:
                ObjMarcadores[19].GetComponent<ManejaBaulMonedasBote>().estadoEle = 30;//*Incremento monedas correctas en baúl
                ObjMarcadores[9 + (cualMarcador - 2)].GetComponent<MueveMFallosLetras_2Jug>().actualizaMarcador(intBase, (int)floatBase);
                break;
                // Code 4 passes intBase to the chest's pot-coin update; floatBase is not used on
                // this path.
                case 4:
                ObjMarcadores[19].GetComponent<ManejaBaulMonedasBote>().ActualizaMonedasBote2j(intBase);
                break;
            default:
                break;
        }
    }
    public void ActualizaPizarraBote2J(int cualmarcador, string LineaPiz1, string LineaPiz2, string LineaPiz3, string LineaPiz4, string LineaPiz5)
    {
        switch (cualmarcador)
        {
            case 3:
                int incIdiomCartel1 = incIdiomCartel;
                break;
            case 4:
                int incIdiomCartel2 = incIdiomCartel;
                break;

            default:
                break;
        }
    }
    /// <summary>
    /// Each of the next four methods forwards to the ManejaCartelPalabraO_2J on ObjMarcadores[0],
    /// which is the word sign that cases 16 to 19 drive.
    /// </summary>
    public void CreaLetraMarcadorPalabra(int CualPosL, int KeLetraEs)
    {
        ObjMarcadores[0].GetComponent<ManejaCartelPalabraO_2J>().PonLetraCartelP(CualPosL, KeLetraEs);
    }
    public void ActualizaPalabraMarca2J()
    {
        ObjMarcadores[0].GetComponent<ManejaCartelPalabraO_2J>().ActualizaPalabraLetrasM();
    }
    /// <summary>
    /// Same word update as ActualizaStrPalabraOculta, but it also raises SiActualizaCartel on the
    /// sign.
    /// </summary>
    public void MarcaMarcadorLetras(string palabraOcultaActual)
    {
        ObjMarcadores[0].GetComponent<ManejaCartelPalabraO_2J>().ActualizaPalabraInGame(palabraOcultaActual);
        ObjMarcadores[0].GetComponent<ManejaCartelPalabraO_2J>().SiActualizaCartel = true;
    }
    public void ActualizaStrPalabraOculta(string palabraCartelPalabra)
    {
        ObjMarcadores[0].GetComponent<ManejaCartelPalabraO_2J>().ActualizaPalabraInGame(palabraCartelPalabra);

    }
    /// <summary>
    /// Activates every marker, the first three gates and the first four ObjHorcasOpc2j entries.
    /// Index 4 of ObjHorcasOpc2j keeps whatever active state it had. The arrays must hold at least
    /// 23 markers, 3 gates and 5 gallows entries, because Update indexes up to ObjMarcadores[22]
    /// and ObjHorcasOpc2j[4].
    /// </summary>
    private void Awake()
    {
        for (int i = 0; i < ObjMarcadores.Length; i++)
        {
            ObjMarcadores[i].SetActive(true);
        }
        Compuertas[0].SetActive(true);
        Compuertas[1].SetActive(true);
        Compuertas[2].SetActive(true);
        ObjHorcasOpc2j[0].SetActive(true);
        ObjHorcasOpc2j[1].SetActive(true);
        ObjHorcasOpc2j[2].SetActive(true);
        ObjHorcasOpc2j[3].SetActive(true);
    }
    // Start is called before the first frame update
    void Start()
    {
        for (int i = 0; i < ObjMarcadores.Length; i++)
        {
            ObjMarcadores[i].SetActive(true);
        }
        Compuertas[0].SetActive(true);
        Compuertas[1].SetActive(true);
        Compuertas[2].SetActive(true);
        ObjHorcasOpc2j[0].SetActive(true);
        ObjHorcasOpc2j[1].SetActive(true);
        ObjHorcasOpc2j[2].SetActive(true);
        ObjHorcasOpc2j[3].SetActive(true);


        // The platform starts parked at PosiFin, 100 units above the origin, and only reaches the
        // origin when state 1 runs.
        posicioninicial = new Vector3(0, 0, 0);
        PosiFin = new Vector3(posicioninicial.x, posicioninicial.y + 100f, posicioninicial.z);
        this.transform.position = PosiFin;

        // Roulette state 4 is the hidden state that cases 1, 10, 16 and 4 also set (case 10 labels
        // it "ruleta oculta").
        ObjMarcadores[1].GetComponent<MANEJAruleta>().EstadoEle = 4;

        estadoEle = 0;
        segundero = 0.0f;
    }

    /// <summary>
    /// Local copies of the ControlJuego player names. They are refreshed before each blackboard
    /// update, except in case 36, which reuses whatever was copied last.
    /// </summary>
    private string nombre1jug;
    private string nombre2jug;
    /// <summary>
    /// Turn index (0 or 1 in the paths below) that the time sign uses. Case 16 turns it into
    /// time-sign state 10 or 11.
    /// </summary>
    [SerializeField] private int qturno2Jug;
    /// <summary>
    /// Copied from ControlJuego.IncIdioma in state 1 and read by ActualizaPizarraBote2J.
    /// </summary>
    private int incIdiomCartel;

    // Update is called once per frame
    void Update()
    {

        // Several states wait across frames by polling a child's state. Because of that, a child
        // that never reaches the awaited value keeps the platform in that state indefinitely.
        switch (estadoEle)
        {/*Estados 2JUG*/
            // Re-applies the current language to the blackboards at ObjMarcadores[22] and returns
            // to idle.
            case -1:
                ObjMarcadores[22].GetComponent<ControlPizarrasGen2jug>().Actualiza_idioma(ObjControljuego.IncIdioma);
                estadoEle = 0;
                break;
            // Platform entry. The coin signs are filled first, and the DOMove slide then runs over
            // TiempoDesplPlata2 while state 2 counts the same time.
            case 1:
                incIdiomCartel = ObjControljuego.IncIdioma;
                ActualizaPizarraBote2J(0, "", "", "", "", "");

                ObjMarcadores[1].GetComponent<MANEJAruleta>().EstadoEle = 4;

                ObjMarcadores[16].GetComponent<ManejaCartelMonedas2Jug>().ActualizarMarcador(ObjControljuego.NumMonedas1J2Jug);
                ObjMarcadores[17].GetComponent<ManejaCartelMonedas2Jug>().ActualizarMarcador(ObjControljuego.NumMonedas2J2Jug);


                // The tween is started and not awaited. State 2 times the slide on its own clock,
                // so changing TiempoDesplPlata2 changes both the tween and the wait together.
                this.transform.DOMove(posicioninicial, TiempoDesplPlata2);
                segundero = 0.0f;
                estadoEle = 2;
                break;
            // With TiempoDesplPlata2 = 1.5 at 60 frames per second, the branch fires on about the
            // 91st frame, once segundero first exceeds 1.5.
            case 2:
                segundero += Time.deltaTime;
                if (segundero > TiempoDesplPlata2)
                {
                    // Once the slide has ended, the platform resets both small gallows to their
                    // player's type with 0 as the second argument. It also shows the name markers,
                    // refreshes the coins and sets the blackboards to message 0, then parks in
                    // state 3.
                    ObjHorcasOpc2j[4].GetComponent<ControlaTLetraV>().estadoEle = 6;

                    ObjHorcasOpc2j[0].GetComponent<MANEJAhorcas2J>().reseteaHorca2J();
                    ObjHorcasOpc2j[1].GetComponent<MANEJAhorcas2J>().reseteaHorca2J();
                    ObjHorcasOpc2j[0].GetComponent<MANEJAhorcas2J>().actualizaHorca2J(ObjControljuego.tipohorca1j, 0);
                    ObjHorcasOpc2j[1].GetComponent<MANEJAhorcas2J>().actualizaHorca2J(ObjControljuego.tipohorca2j, 0);
                    ObjHorcasOpc2j[0].GetComponent<MANEJAhorcas2J>().EstadoEle = 0;
                    ObjHorcasOpc2j[1].GetComponent<MANEJAhorcas2J>().EstadoEle = 0;

                    ObjManejaTizos2.GetComponent<ManejaTTTizos>().estadoEle = 16;

                    ObjMarcadores[2].GetComponent<ManejaMarcadorNombre2J>().EstadoEle = 1;
                    ObjMarcadores[3].GetComponent<ManejaMarcadorNombre2J>().EstadoEle = 1;

                    ObjMarcadores[16].GetComponent<ManejaCartelMonedas2Jug>().ActualizarMarcador(ObjControljuego.NumMonedas1J2Jug);
                    ObjMarcadores[17].GetComponent<ManejaCartelMonedas2Jug>().ActualizarMarcador(ObjControljuego.NumMonedas2J2Jug);


                    ObjMarcadores[22].GetComponent<ControlPizarrasGen2jug>().Actualiza_Pizarras2j(0);

                    estadoEle = 3;
                }
                break;
            // Teardown. Each child that is not already in state 0 is sent its hide state, which is
            // 4 for most of them, 40 for the word sign and 5 for the chest. Children already at 0
            // are left alone.
            case 4://*--Fin JUEGO 2 Jug
                ObjHorcasOpc2j[4].GetComponent<ControlaTLetraV>().estadoEle = 5;

                ActualizaPizarraBote2J(0, "", "", "", "", "");

                ObjManejaTizos2.GetComponent<ManejaTTTizos>().estadoEle = 18;
                ObjHorcasOpc2j[0].GetComponent<MANEJAhorcas2J>().reseteaHorca2J();
                ObjHorcasOpc2j[1].GetComponent<MANEJAhorcas2J>().reseteaHorca2J();
                ObjMarcadores[20].GetComponent<ManejaGRUPOwin2JUG>().EstadoEle = 3;
                ObjMarcadores[21].GetComponent<ManejaGRUPOwin2JUG>().EstadoEle = 3;
                // The same pattern repeats for each child below. Checking for non-zero first stops
                // a child that is already idle from being restarted into its hide animation.
                if (ObjHorcasOpc2j[2].GetComponent<ManejaCHorca2Jug>().estadoEle != 0)
                {
                    ObjHorcasOpc2j[2].GetComponent<ManejaCHorca2Jug>().estadoEle = 4;
                }
                if (ObjHorcasOpc2j[3].GetComponent<ManejaCHorca2Jug>().estadoEle != 0)
                {
                    ObjHorcasOpc2j[3].GetComponent<ManejaCHorca2Jug>().estadoEle = 4;
                }

                if (ObjMarcadores[0].GetComponent<ManejaCartelPalabraO_2J>().estadoEle != 0)
                {
                    ObjMarcadores[0].GetComponent<ManejaCartelPalabraO_2J>().estadoEle = 40;
                }

                if (ObjMarcadores[1].GetComponent<MANEJAruleta>().EstadoEle != 0)
                {
                    ObjMarcadores[1].GetComponent<MANEJAruleta>().EstadoEle = 4;
                }

                if (ObjMarcadores[4].GetComponent<MueveCartelNTurno2J>().estadoEle != 0)
                {
                    ObjMarcadores[4].GetComponent<MueveCartelNTurno2J>().estadoEle = 4;
                }
                if (ObjMarcadores[5].GetComponent<MueveCartelNTurno2J>().estadoEle != 0)
                {
                    ObjMarcadores[5].GetComponent<MueveCartelNTurno2J>().estadoEle = 4;
                }

                if (ObjMarcadores[6].GetComponent<MueveCartelNTurno2J>().estadoEle != 0)
                {
                    ObjMarcadores[6].GetComponent<MueveCartelNTurno2J>().estadoEle = 4;
                }
                if (ObjMarcadores[7].GetComponent<MueveCartelNTurno2J>().estadoEle != 0)
                {
                    ObjMarcadores[7].GetComponent<MueveCartelNTurno2J>().estadoEle = 4;
                }
                if (ObjMarcadores[8].GetComponent<MueveCartelNturnosGeneral>().estadoEle != 0)
                {
                    ObjMarcadores[8].GetComponent<MueveCartelNturnosGeneral>().estadoEle = 4;
                }


                if (ObjMarcadores[9].GetComponent<MueveMFallosLetras_2Jug>().EstadoEle != 0)
                {
                    ObjMarcadores[9].GetComponent<MueveMFallosLetras_2Jug>().EstadoEle = 4;
                }
                if (ObjMarcadores[10].GetComponent<MueveMFallosLetras_2Jug>().EstadoEle != 0)
                {
                    ObjMarcadores[10].GetComponent<MueveMFallosLetras_2Jug>().EstadoEle = 4;
                }


                if (ObjMarcadores[11].GetComponent<ManejaMarcaFallos2JUG>().EstadoEle != 0)
                {
                    ObjMarcadores[11].GetComponent<ManejaMarcaFallos2JUG>().EstadoEle = 4;
                }
                if (ObjMarcadores[12].GetComponent<ManejaMarcaFallos2JUG>().EstadoEle != 0)
                {
                    ObjMarcadores[12].GetComponent<ManejaMarcaFallos2JUG>().EstadoEle = 4;
                }

                if (ObjMarcadores[13].GetComponent<MueveCartelPuntuacion2JUG>().EstadoEle != 0)
                {
                    ObjMarcadores[13].GetComponent<MueveCartelPuntuacion2JUG>().EstadoEle = 4;
                }
                if (ObjMarcadores[14].GetComponent<MueveCartelPuntuacion2JUG>().EstadoEle != 0)
                {
                    ObjMarcadores[14].GetComponent<MueveCartelPuntuacion2JUG>().EstadoEle = 4;
                }
                // The time sign is only shown outside relax mode (cases 10 and 16 check the same
                // flag), so it is only hidden in that mode.
                if (ObjControljuego.SinModoRelax2Jug)
                {
                    if (ObjMarcadores[15].GetComponent<MueveCartelTiempo1>().EstadoEle != 0)
                    {
                        ObjMarcadores[15].GetComponent<MueveCartelTiempo1>().CambiaMarcaTiempoActivo(false);
                        ObjMarcadores[15].GetComponent<MueveCartelTiempo1>().EstadoEle = 4;
                    }
                }
                // Case 4 already sent the tizos state 18 above; it is overwritten here with 23 in
                // the same frame.
                ObjManejaTizos2.GetComponent<ManejaTTTizos>().estadoEle = 23;

                estadoEle = 5;
                if (ObjMarcadores[19].GetComponent<ManejaBaulMonedasBote>().estadoEle != 0)
                {
                    ObjMarcadores[19].GetComponent<ManejaBaulMonedasBote>().estadoEle = 5;
                }
                break;
            // Waits until both big gallows, both miss markers and both score signs report 0. Only
            // then does it close the gate (state 4) and play sound 7 or 8, because Random.Range(0,
            // 2) with ints returns 0 or 1.
            case 5:
                if (ObjHorcasOpc2j[2].GetComponent<ManejaCHorca2Jug>().estadoEle == 0)
                {
                    if (ObjHorcasOpc2j[3].GetComponent<ManejaCHorca2Jug>().estadoEle == 0)
                    {
                        if (ObjMarcadores[11].GetComponent<ManejaMarcaFallos2JUG>().EstadoEle == 0)
                        {
                            if (ObjMarcadores[12].GetComponent<ManejaMarcaFallos2JUG>().EstadoEle == 0)
                            {
                                if (ObjMarcadores[13].GetComponent<MueveCartelPuntuacion2JUG>().EstadoEle == 0)
                                {
                                    if (ObjMarcadores[14].GetComponent<MueveCartelPuntuacion2JUG>().EstadoEle == 0)
                                    {
                                        Compuertas[0].GetComponent<MANEJAcompuertas2JUG>().EstadoEle = 4;
                                        objMIXGeneral.GetComponent<ManejaSoundMIX>().PlaySonido(7 + UnityEngine.Random.Range(0, 2));
                                        estadoEle = 6;
                                    }
                                }
                            }
                        }
                    }
                }
                break;
            // Waits for the gate to reach 0, then sends both name markers state 3.
            case 6:

                if (Compuertas[0].GetComponent<MANEJAcompuertas2JUG>().EstadoEle == 0)
                {
                    ObjMarcadores[2].GetComponent<ManejaMarcadorNombre2J>().EstadoEle = 3;
                    ObjMarcadores[3].GetComponent<ManejaMarcadorNombre2J>().EstadoEle = 3;
                    estadoEle = 7;
                }
                break;
            // Plays sound 7 or 8 and slides the platform back up to PosiFin. State 8 then times
            // the slide like state 2 does and ends idle at 0.
            case 7:
                objMIXGeneral.GetComponent<ManejaSoundMIX>().PlaySonido(7 + UnityEngine.Random.Range(0, 2));

                this.transform.DOMove(PosiFin, TiempoDesplPlata2);
                segundero = 0.0f;
                estadoEle = 8;
                break;
            case 8:
                segundero += Time.deltaTime;
                if (segundero > TiempoDesplPlata2)
                {

                    estadoEle = 0;

                }
                break;
            /*Estados de juego 2J*/
            case 10:
                // Game opening. It shows the name markers, opens the gate (state 1) and the pipe,
                // hides the roulette, resets the small gallows and loads the counter signs.
                ObjMarcadores[2].GetComponent<ManejaMarcadorNombre2J>().EstadoEle = 1;
                ObjMarcadores[3].GetComponent<ManejaMarcadorNombre2J>().EstadoEle = 1;

                Compuertas[0].GetComponent<MANEJAcompuertas2JUG>().EstadoEle = 1;
                ObjMarcadores[1].GetComponent<MANEJAruleta>().EstadoEle = 4;//ruleta oculta
                Compuertas[1].GetComponent<MueveTuberida2Jug>().EstadoEle = 1;


                ObjHorcasOpc2j[0].GetComponent<MANEJAhorcas2J>().reseteaHorca2J();
                ObjHorcasOpc2j[1].GetComponent<MANEJAhorcas2J>().reseteaHorca2J();
                ObjManejaTizos2.GetComponent<ManejaTTTizos>().estadoEle = 18;



                // Signs 4 and 5 show each player's solved words and 6 and 7 the perfect counts.
                // The round sign gets NumRondaActual + 1, so a stored round 0 is shown as 1 out of
                // NumRondas2jug.
                ObjMarcadores[4].GetComponent<MueveCartelNTurno2J>().Actualiza_NPMarcador(ObjControljuego.NumPalabrasAcer1J2J);
                ObjMarcadores[4].GetComponent<MueveCartelNTurno2J>().estadoEle = 1;
                ObjMarcadores[5].GetComponent<MueveCartelNTurno2J>().Actualiza_NPMarcador(ObjControljuego.NumPalabrasAcer2J2J);
                ObjMarcadores[5].GetComponent<MueveCartelNTurno2J>().estadoEle = 1;
                ObjMarcadores[6].GetComponent<MueveCartelNTurno2J>().Actualiza_NPMarcador(ObjControljuego.NumPerfect2J1J);
                ObjMarcadores[6].GetComponent<MueveCartelNTurno2J>().estadoEle = 1;
                ObjMarcadores[7].GetComponent<MueveCartelNTurno2J>().Actualiza_NPMarcador(ObjControljuego.NumPerfect2J2J);
                ObjMarcadores[7].GetComponent<MueveCartelNTurno2J>().estadoEle = 1;
                //*-Añadido soloRelax - Marcador general rondas
                ObjMarcadores[8].GetComponent<MueveCartelNturnosGeneral>().Actualiza_NPMarcador(ObjControljuego.NumRondaActual + 1, ObjControljuego.NumRondas2jug);
                ObjMarcadores[8].GetComponent<MueveCartelNturnosGeneral>().estadoEle = 1;

                // The time sign starts at 0 for qturno2Jug, which is the turn last passed to
                // actualiza_MarcadorTiempo2j.
                if (ObjControljuego.SinModoRelax2Jug)
                {
                    ObjMarcadores[15].GetComponent<MueveCartelTiempo1>().actualizaMarcador(0, qturno2Jug);
                    ObjMarcadores[15].GetComponent<MueveCartelTiempo1>().EstadoEle = 1;
                }



                ObjMarcadores[16].GetComponent<ManejaCartelMonedas2Jug>().ActualizarMarcador(ObjControljuego.NumMonedas1J2Jug);
                ObjMarcadores[17].GetComponent<ManejaCartelMonedas2Jug>().ActualizarMarcador(ObjControljuego.NumMonedas2J2Jug);


                estadoEle = 11;
                break;
            // Waits for the gate to report state 3. It then plays sound 6, starts ControlaTLetraV
            // in state 1 and the tizos in state 20, and raises both gallows.
            case 11:
                if (Compuertas[0].GetComponent<MANEJAcompuertas2JUG>().EstadoEle == 3)
                {
                    objMIXGeneral.GetComponent<ManejaSoundMIX>().PlaySonido(6);
                    ObjHorcasOpc2j[4].GetComponent<ControlaTLetraV>().estadoEle = 1;
                    ObjManejaTizos2.GetComponent<ManejaTTTizos>().estadoEle = 20;
                    // Both gallows are started with 10 as the third argument here, and with each
                    // player's misses in case 17 when the word round begins.
                    ObjHorcasOpc2j[2].GetComponent<ManejaCHorca2Jug>().Actualiza_horca2J(0, ObjControljuego.tipohorca1j, 10, 1);
                    ObjHorcasOpc2j[2].GetComponent<ManejaCHorca2Jug>().estadoEle = 1;
                    ObjHorcasOpc2j[3].GetComponent<ManejaCHorca2Jug>().Actualiza_horca2J(1, ObjControljuego.tipohorca2j, 10, 1);
                    ObjHorcasOpc2j[3].GetComponent<ManejaCHorca2Jug>().estadoEle = 1;


                    estadoEle = 12;
                }
                break;
            // Waits for ControlaTLetraV to report 3. It then closes the pipe, shows the miss and
            // score signs and the failed-letters signs, and shows blackboard message 1 with both
            // names.
            case 12:
                if (ObjHorcasOpc2j[4].GetComponent<ControlaTLetraV>().estadoEle == 3)
                {
                    Compuertas[1].GetComponent<MueveTuberida2Jug>().EstadoEle = 4;
                    ObjMarcadores[11].GetComponent<ManejaMarcaFallos2JUG>().EstadoEle = 1;
                    ObjMarcadores[12].GetComponent<ManejaMarcaFallos2JUG>().EstadoEle = 1;
                    ObjMarcadores[13].GetComponent<MueveCartelPuntuacion2JUG>().EstadoEle = 1;
                    ObjMarcadores[14].GetComponent<MueveCartelPuntuacion2JUG>().EstadoEle = 1;
                    ObjMarcadores[9].GetComponent<MueveMFallosLetras_2Jug>().EstadoEle = 6;
                    ObjMarcadores[9].GetComponent<MueveMFallosLetras_2Jug>().EstadoEle = 1;
                    ObjMarcadores[10].GetComponent<MueveMFallosLetras_2Jug>().EstadoEle = 6;
                    ObjMarcadores[10].GetComponent<MueveMFallosLetras_2Jug>().EstadoEle = 1;
                    objMIXGeneral.GetComponent<ManejaSoundMIX>().PlaySonido(7 + UnityEngine.Random.Range(0, 2));

                    nombre1jug = ObjControljuego.Nombre1Jug2Jug;
                    nombre2jug = ObjControljuego.Nombre2Jug2Jug;
                    ObjMarcadores[22].GetComponent<ControlPizarrasGen2jug>().Actualiza_nombrejug(nombre1jug, nombre2jug, 0);
                    ObjMarcadores[22].GetComponent<ControlPizarrasGen2jug>().Actualiza_Pizarras2j(1);

                    // Start type 2 spins the roulette and clears the turn to -1 until case 13
                    // reads the result. Any other start type keeps the turn already in
                    // ControlJuego and goes straight to 14.
                    if (ObjControljuego.TipoStart2jug == 2)
                    {
                        ObjMarcadores[1].GetComponent<MANEJAruleta>().EstadoEle = 1;
                        nombre1jug = ObjControljuego.Nombre1Jug2Jug;
                        nombre2jug = ObjControljuego.Nombre2Jug2Jug;
                        ObjMarcadores[22].GetComponent<ControlPizarrasGen2jug>().Actualiza_nombrejug(nombre1jug, nombre2jug, 0);
                        ObjMarcadores[22].GetComponent<ControlPizarrasGen2jug>().Actualiza_Pizarras2j(2);
                        ObjControljuego.TurnoActual2jug = -1;

                        estadoEle = 13;
                    }
                    else
                    {
                        estadoEle = 14;

                    }
                }
                break;
            case 13:
                // Roulette states above 6 carry the result, and the turn is the state minus 7. For
                // example, roulette state 7 gives turn 0 and state 8 gives turn 1.
                if (ObjMarcadores[1].GetComponent<MANEJAruleta>().EstadoEle > 6)
                {
                    ObjControljuego.TurnoActual2jug = ObjMarcadores[1].GetComponent<MANEJAruleta>().EstadoEle - 7;
                    estadoEle = 14;

                }
                break;
            // Shows blackboard message 3 addressed to the player whose turn it is, then parks in
            // state 15.
            case 14:
                nombre1jug = ObjControljuego.Nombre1Jug2Jug;
                nombre2jug = ObjControljuego.Nombre2Jug2Jug;
                ObjMarcadores[22].GetComponent<ControlPizarrasGen2jug>().Actualiza_nombrejug(nombre1jug, nombre2jug, ObjControljuego.TurnoActual2jug);
                ObjMarcadores[22].GetComponent<ControlPizarrasGen2jug>().Actualiza_Pizarras2j(3);
                // Every round, the first included, starts here: the words-solved and round signs
                // show the current counts, as case 10 sets them.
                ObjMarcadores[4].GetComponent<MueveCartelNTurno2J>().Actualiza_NPMarcador(ObjControljuego.NumPalabrasAcer1J2J);
                ObjMarcadores[5].GetComponent<MueveCartelNTurno2J>().Actualiza_NPMarcador(ObjControljuego.NumPalabrasAcer2J2J);
                ObjMarcadores[8].GetComponent<MueveCartelNturnosGeneral>().Actualiza_NPMarcador(ObjControljuego.NumRondaActual + 1, ObjControljuego.NumRondas2jug);

                estadoEle = 15;
                break;
            // Word round start. The turn is copied into qturno2Jug, the coins are refreshed, both
            // gallows are hidden (state 4) and the roulette is hidden. The word sign then builds
            // boxes and dashes for the hidden word, and the chest starts in state 1.
            case 16:
                qturno2Jug = ObjControljuego.TurnoActual2jug;
                ObjMarcadores[16].GetComponent<ManejaCartelMonedas2Jug>().ActualizarMarcador(ObjControljuego.NumMonedas1J2Jug);
                ObjMarcadores[17].GetComponent<ManejaCartelMonedas2Jug>().ActualizarMarcador(ObjControljuego.NumMonedas2J2Jug);

                ObjHorcasOpc2j[2].GetComponent<ManejaCHorca2Jug>().estadoEle = 4;
                ObjHorcasOpc2j[3].GetComponent<ManejaCHorca2Jug>().estadoEle = 4;

                if (ObjControljuego.SinModoRelax2Jug)
                {
                    ObjMarcadores[15].GetComponent<MueveCartelTiempo1>().CambiaMarcaTiempoActivo(true);
                    // With turn 0 the time sign goes to state 10, and with turn 1 to state 11,
                    // after its timing has been switched on.
                    ObjMarcadores[15].GetComponent<MueveCartelTiempo1>().EstadoEle = 10 + qturno2Jug;
                }
                ObjManejaTizos2.GetComponent<ManejaTTTizos>().estadoEle = 200;

                ObjMarcadores[1].GetComponent<MANEJAruleta>().EstadoEle = 4;
                ObjMarcadores[0].GetComponent<ManejaCartelPalabraO_2J>().estadoEle = 1;
                ObjMarcadores[0].GetComponent<ManejaCartelPalabraO_2J>().PonCajasYGuiones(ObjControljuego.PalabraOcultaG_2Jug);

                ObjMarcadores[19].GetComponent<ManejaBaulMonedasBote>().estadoEle = 1;
                estadoEle = 17;
                break;
            // Both the word sign must reach 3 and the chest must reach 4 in the same frame. If
            // either one is still moving, the check repeats on the next frame.
            case 17:
                if (ObjMarcadores[0].GetComponent<ManejaCartelPalabraO_2J>().estadoEle == 3)
                {
                    if (ObjMarcadores[19].GetComponent<ManejaBaulMonedasBote>().estadoEle == 4)
                    {
                        // The turn is encoded into each child's state. With turn 1, the tizos get
                        // 301, the chest gets 11 and the word sign gets (1 + 1) * 10 = 20. The
                        // gallows then return showing each player's current misses.
                        ObjManejaTizos2.GetComponent<ManejaTTTizos>().estadoEle = 300 + ObjControljuego.TurnoActual2jug;
                        ObjMarcadores[19].GetComponent<ManejaBaulMonedasBote>().estadoEle = 10 + ObjControljuego.TurnoActual2jug;

                        ObjMarcadores[0].GetComponent<ManejaCartelPalabraO_2J>().estadoEle = (ObjControljuego.TurnoActual2jug + 1) * 10;
                        ObjHorcasOpc2j[2].GetComponent<ManejaCHorca2Jug>().Actualiza_horca2J(0, ObjControljuego.tipohorca1j, ObjControljuego.numFallos2J1J, 1);
                        ObjHorcasOpc2j[2].GetComponent<ManejaCHorca2Jug>().estadoEle = 1;
                        ObjHorcasOpc2j[3].GetComponent<ManejaCHorca2Jug>().Actualiza_horca2J(1, ObjControljuego.tipohorca2j, ObjControljuego.numFallos2J2J, 1);
                        ObjHorcasOpc2j[3].GetComponent<ManejaCHorca2Jug>().estadoEle = 1;
                        estadoEle = 18;
                    }
                }
                break;
            // The word sign reports 12 for player 0 or 22 for player 1, which is two above the
            // state sent in case 17. At that point the hidden word is pushed into it.
            case 18:
                if (ObjMarcadores[0].GetComponent<ManejaCartelPalabraO_2J>().estadoEle == 12 || ObjMarcadores[0].GetComponent<ManejaCartelPalabraO_2J>().estadoEle == 22)
                {
                    ObjMarcadores[0].GetComponent<ManejaCartelPalabraO_2J>().ActualizaPalabra2Jv2(ObjControljuego.PalabraOcultaG_2Jug);
                    estadoEle = 19;
                }
                break;
            // Refreshes the sign's letters one frame after the word update, then parks in state
            // 40.
            case 19:
                ObjMarcadores[0].GetComponent<ManejaCartelPalabraO_2J>().ActualizaPalabraLetrasM();
                estadoEle = 40;
                break;

            case 20:

                // An empty name is replaced by a default that depends on ControlJuego.Idioma: "ES"
                // gets the Spanish default and every other value the English one. The default is
                // written back into ControlJuego, so later blackboard messages also use it.
                if (ObjControljuego.Nombre1Jug2Jug.Length > 0)
                {
                    ObjMarcadores[2].GetComponent<ManejaMarcadorNombre2J>().Actualiza_nombre(ObjControljuego.Nombre1Jug2Jug);
                }
                else
                {
                    if (ObjControljuego.Idioma == "ES")
                    {
                        ObjControljuego.Nombre1Jug2Jug = "JUGADORUNO";
                    }
                    else
                    {
                        ObjControljuego.Nombre1Jug2Jug = "PLAYERONE";
                    }
                    ObjMarcadores[2].GetComponent<ManejaMarcadorNombre2J>().Actualiza_nombre(ObjControljuego.Nombre1Jug2Jug);
                }
                if (ObjControljuego.Nombre2Jug2Jug.Length > 0)
                {
                    ObjMarcadores[3].GetComponent<ManejaMarcadorNombre2J>().Actualiza_nombre(ObjControljuego.Nombre2Jug2Jug);
                }
                else
                {
                    if (ObjControljuego.Idioma == "ES")
                    {
                        ObjControljuego.Nombre2Jug2Jug = "JUGADORDOS";
                    }
                    else
                    {
                        ObjControljuego.Nombre2Jug2Jug = "PLAYERTWO";
                    }

                    ObjMarcadores[3].GetComponent<ManejaMarcadorNombre2J>().Actualiza_nombre(ObjControljuego.Nombre2Jug2Jug);
                }
                // Returns to state 3, which has no case, so the platform waits there.
                estadoEle = 3;
                break;
            // Cases 21 and 22 put one player's gallows into state 5: 21 for the first player and
            // 22 for the second. The gallows shows that player's misses and blinks the next part.
            case 21:
                ObjHorcasOpc2j[2].GetComponent<ManejaCHorca2Jug>().Actualiza_horca2J(0, ObjControljuego.tipohorca1j, ObjControljuego.numFallos2J1J, 5);
                estadoEle = 30;
                break;
            case 22:
                ObjHorcasOpc2j[3].GetComponent<ManejaCHorca2Jug>().Actualiza_horca2J(1, ObjControljuego.tipohorca2j, ObjControljuego.numFallos2J2J, 5);
                estadoEle = 30;
                break;
            // Shows blackboard message 4 for the first player and updates that player's miss
            // marker (11) with numFallos2J1J.
            case 31:
                nombre1jug = ObjControljuego.Nombre1Jug2Jug;
                nombre2jug = ObjControljuego.Nombre2Jug2Jug;
                ObjMarcadores[22].GetComponent<ControlPizarrasGen2jug>().Actualiza_nombrejug(nombre1jug, nombre2jug, ObjControljuego.TurnoActual2jug);
                ObjMarcadores[22].GetComponent<ControlPizarrasGen2jug>().Actualiza_Pizarras2j(4);
                ObjMarcadores[11].GetComponent<ManejaMarcaFallos2JUG>().actualizaMarcador(ObjControljuego.numFallos2J1J);
                estadoEle = 33;
                break;
            // Same as case 31 for the second player: blackboard message 5 and miss marker 12 with
            // numFallos2J2J.
            case 32:
                nombre1jug = ObjControljuego.Nombre1Jug2Jug;
                nombre2jug = ObjControljuego.Nombre2Jug2Jug;
                ObjMarcadores[22].GetComponent<ControlPizarrasGen2jug>().Actualiza_nombrejug(nombre1jug, nombre2jug, ObjControljuego.TurnoActual2jug);
                ObjMarcadores[22].GetComponent<ControlPizarrasGen2jug>().Actualiza_Pizarras2j(5);
                ObjMarcadores[12].GetComponent<ManejaMarcaFallos2JUG>().actualizaMarcador(ObjControljuego.numFallos2J2J);
                estadoEle = 33;
                break;
            // A new round with a random start spins the roulette again with the drawing message,
            // as case 12 does; case 13 reads it.
            case 36:
                ObjMarcadores[1].GetComponent<MANEJAruleta>().EstadoEle = 1;
                ObjMarcadores[22].GetComponent<ControlPizarrasGen2jug>().Actualiza_nombrejug(nombre1jug, nombre2jug, 0);
                ObjMarcadores[22].GetComponent<ControlPizarrasGen2jug>().Actualiza_Pizarras2j(2);
                estadoEle = 13;
                break;
            // End of the game: the win and loss signs of the winner's group (20 player 1, 21
            // player 2), hidden again in case 4.
            case 37:
                // TurnoActual2jug must be 0 or 1 here, because any other value indexes a marker
                // outside the two win groups.
                ObjMarcadores[20 + ObjControljuego.TurnoActual2jug].GetComponent<ManejaGRUPOwin2JUG>().EstadoEle = 1;
                estadoEle = 38;
                break;
            // Hands play to the other player. With 1 - TurnoActual2jug, the turn-0 player is
            // addressed as 1 and the turn-1 player as 0, and the blackboard shows message 6 for
            // that player.
            case 34:
                nombre1jug = ObjControljuego.Nombre1Jug2Jug;
                nombre2jug = ObjControljuego.Nombre2Jug2Jug;
                ObjMarcadores[22].GetComponent<ControlPizarrasGen2jug>().Actualiza_nombrejug(nombre1jug, nombre2jug, 1 - ObjControljuego.TurnoActual2jug);
                ObjMarcadores[22].GetComponent<ControlPizarrasGen2jug>().Actualiza_Pizarras2j(6);

                // These use the same encodings as case 17, but for the other player. With
                // TurnoActual2jug = 0, the chest gets 11, the word sign (1 + 1) * 10 = 20 and the
                // tizos 301.
                ObjMarcadores[19].GetComponent<ManejaBaulMonedasBote>().estadoEle = 10 + (1 - ObjControljuego.TurnoActual2jug);
                ObjMarcadores[0].GetComponent<ManejaCartelPalabraO_2J>().estadoEle = ((1 - ObjControljuego.TurnoActual2jug) + 1) * 10;
                ObjManejaTizos2.GetComponent<ManejaTTTizos>().estadoEle = 300 + (1 - ObjControljuego.TurnoActual2jug);
                estadoEle = 35;
                break;
            default:
                break;
        }
    }
}
