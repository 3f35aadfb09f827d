/*
 * Drives the game's menus as a frame-by-frame state machine keyed on the public integer estadoEle,
 * and turns button presses into state changes. ClickBoton_accion receives a button code, writes
 * panel and button states, pushes options into the ControlJuego component and usually sets
 * estadoEle. Update then runs the matching step once and parks on a value with no case, or polls a
 * panel or ControlJuego until it reports the value it waits for. Panels are reached through
 * Menuses by enumMenu position, and most text, toggle and button arrays hold language pairs picked
 * as base + IncIdioma. maneja_opciones copies option values between the widgets and ControlJuego
 * in both directions, and the phrase list built by the LeeFrases coroutine feeds EligeFrase on the
 * win screen.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
using UnityEngine.UI;

/// <summary>
/// Every ControlJuego access calls GetComponent on ObjControljuego again, so that component must
/// stay on that object for as long as these menus run, or each access throws
/// NullReferenceException.
/// </summary>
public class CONTROLAtodosMENUS : MonoBehaviour
{
    /// <summary>
    /// Members are cast to int and used as indices into Menuses, so the Inspector order of Menuses
    /// must follow this declaration order, EligeIdioma at 0 through SalirSNMEsc at 26. Juego2Jug2j
    /// must stay right after Juego2Jug1j, because adding TurnoActual2jug to Juego2Jug1j selects the
    /// second player's panel. Menuses entries 27 and 28 are used by number, past the last member.
    /// </summary>
    private enum enumMenu
    {
        EligeIdioma,
        Cargando,
        Principal,
        Opc1Jug,
        Juego1Jug,
        SalirSNMPrincipal,
        SalirSNMJuego1Jug,
        Win1JugMiniGame,
        Win1JugGeneral,
        SalirSNMWin1Jug,
        GameOver1Jug,
        DemoGeneral,
        DemoTiempoJ,
        DemoFin,
        Win1JugMiniGLost,
        Opc2Part1,
        Opc2Part2,
        Opc2Part3,
        Frases1Jug,
        SonidoGen,
        Juego2Jug1j,
        Juego2Jug2j,
        NWinMiniG1JugGen,
        NWinMiniG1JugInfo,
        MTurno2j1j,
        MTurno2Jug2j,
        SalirSNMEsc
    }

    //Selectores de Actualiza_TEXTOS_TMP
    private const int TMP_textoTiempoActual = 2;
    /// <summary>
    /// These selectors are switch keys for Actualiza_TEXTOS_TMP, not array positions:
    /// TMP_texto1Tiempos (5), for example, writes TMP_Textos_GENERAL 9 and 10, and
    /// TMP_textoTiempoActual (2) writes position 2 or 3 by language.
    /// </summary>
    private const int TMP_texto1Tiempos = 5;
    private const int TMP_texto1Decimales = 6;
    private const int TMP_texto1Pistas = 7;
    private const int TMP_texto1PistaDecimales = 8;
    private const int TMP_texto1Monedas = 9;
    private const int TMP_texto1MasPiste = 10;
    private const int TMP_texto1PistaDecimales2 = 11;
    /// <summary>
    /// Selector 30 is the one value that is both a selector and a position. It ignores the text it
    /// is given, writes a freshly chosen phrase to position 30, then passes that same phrase to
    /// PlaySGStts.
    /// </summary>
    private const int TMP_textoFrasesGeneral = 30;

    //Indices de TMP_Textos_GENERAL
    private const int TMP_textoNameEntrada = 6;
    /// <summary>
    /// Position 29 takes the restart notice that button 29 writes just before the scene reloads.
    /// </summary>
    private const int TMP_textoSalirSN = 29;

    //Indices de TMP_Textos_GENERAL2JUG
    private const int TMP_nombreJ1Menu = 0;
    /// <summary>
    /// Positions 4 and 5 show player one and player two on the second options page. Here the second
    /// name is addressed as this value + 1, not by language.
    /// </summary>
    private const int TMP_nombreJ1Opciones = 4;
    /// <summary>
    /// Positions 6 and 7 repeat the two names on the third options page, written by
    /// maneja_opciones(6).
    /// </summary>
    private const int TMP_nombreJ1Menu2 = 6;
    /// <summary>
    /// Positions 8 and 9 receive TiempoxTurno2Jug formatted with #000, so 45 reads 045.
    /// </summary>
    private const int TMP_textoTiempoturno = 8;
    private const int TMP_textoTiempoturno2 = 9;
    /// <summary>
    /// Position 10 shows NumRondas2jug. Buttons 240 and 241 and maneja_opciones(6) write it.
    /// </summary>
    private const int TMP_textoNUMTURNOS = 10;
    /// <summary>
    /// Position 11 shows NumRepiteLetra2Jug with #00 whenever that value is not -1.
    /// </summary>
    private const int TMP_textoMasVueltas = 11;
    /// <summary>
    /// Positions 12 and 13 hold the repeat wording and its count. They are rewritten in Spanish or
    /// English each time the repeat value is shown.
    /// </summary>
    private const int TMP_texto2JRepite = 12;
    private const int TMP_texto2JRepiteTurno = 13;
    /// <summary>
    /// Round text goes to 14 and 16 and turn text to 20 and 21. State 300 fills the positions
    /// between (15, 17, 18, 19) with the two player names, and state 410 writes the names again to
    /// 22 and 23.
    /// </summary>
    private const int TMP_texto2JRonda1 = 14;
    private const int TMP_texto2JRonda2 = 16;
    private const int TMP_texto2JTurno1 = 20;
    private const int TMP_texto2JTurno2 = 21;

    /// <summary>
    /// Current step of the menu state machine. Update acts only on values that have a case and
    /// usually ends a step by writing a value without one, where it idles. Because the field is
    /// public, other components can set it as well as ClickBoton_accion.
    /// </summary>
    public int estadoEle = 0;
    /// <summary>
    /// Object carrying ControlJuego. Every setting, flag and game state this class shows or changes
    /// is read from it or written to it.
    /// </summary>
    [SerializeField] GameObject ObjControljuego;
    /// <summary>
    /// Holds ManejaPizarraMax, which actualizaPizarraMax fills with ControlJuego's best results.
    /// </summary>
    [SerializeField] GameObject ObjPizarraMax;


    /// <summary>
    /// Its CamaraControl.EstadoCam is set to 13 when the one-player options open (code 10) and to
    /// -1 when they close (code 20).
    /// </summary>
    [SerializeField] GameObject ObjControlCAM;
    [SerializeField] GameObject ObjControlMINIjuego;
    /// <summary>
    /// Start switches index 3 off and indices 0 to 2 on; Update state 0 switches 0 on again, and
    /// the restart button switches 3 on.
    /// </summary>
    [SerializeField] GameObject[] ObjControlBletrasJuego;
    /// <summary>
    /// Hidden in Start and shown only when Update reaches state 900.
    /// </summary>
    [SerializeField] GameObject ObjCreditsDemo;   
    /// <summary>
    /// Panels indexed by enumMenu, plus entries 27 and 28 for the two turn banners. Each entry must
    /// carry MenejaMENUS, and entry NWinMiniG1JugGen must also carry ControlNewMiniJuego. In the
    /// calls made here, 1 and 3 are written to a panel's estadoEle, and a panel is polled for 2 and
    /// 0.
    /// </summary>
    [SerializeField] GameObject[] Menuses;
    /// <summary>
    /// Holds PonHorcaMenu, which is given the miss count after each in-game scoreboard update.
    /// </summary>
    [SerializeField] GameObject ObjHorcaMenu;
    /// <summary>
    /// Entries used with CAEBotones get estadoEle 1 or 3, while entries 0 and 49 to 52 are switched
    /// with SetActive. From 19 upward many entries come in language pairs picked as base +
    /// IncIdioma.
    /// </summary>
    [SerializeField] GameObject[] Botoneses;//NO TODOS SON BOTONES, 
    /// <summary>
    /// Entries 2 and 3 are a language pair carrying MueveRelojPista; each is checked after every
    /// in-game scoreboard update.
    /// </summary>
    [SerializeField] GameObject[] Obj_BotonPistas;
    /// <summary>
    /// Groups in pairs: even entries are shown for IncIdioma 0 and odd entries for 1. The loops run
    /// Length / 2 times, so with an odd length the last entry is never touched.
    /// </summary>
    [SerializeField] GameObject[] GRUPOSidiomas;

    /// <summary>
    /// Text fields for the one-player screens. Their positions follow the constants above and the
    /// cases of Actualiza_TEXTOS_TMP.
    /// </summary>
    [SerializeField] TextMeshProUGUI[] TMP_Textos_GENERAL;
    /// <summary>
    /// Text fields for the two-player screens, positions 0 to 23 as laid out by the TMP_ constants
    /// above.
    /// </summary>
    [SerializeField] TextMeshProUGUI[] TMP_Textos_GENERAL2JUG;

    /// <summary>
    /// Indicator pairs at 0, 2, 4, 6, 8 and 10, each picked by IncIdioma, plus 12 and 13, which are
    /// shown only while SinModoRelax is true.
    /// </summary>
    [SerializeField] GameObject[] OBJ__Opciones1J;
    /// <summary>
    /// Toggle layout, each entry base + IncIdioma: 0 for SiConPistas, 2 for SiPalabraLarga, 4 for
    /// SiVocales, 8 for SinModoRelax and 10 for SiPalabrasMasUsadas.
    /// </summary>
    [SerializeField] Toggle[] Toggle_Opciones1J;

    /// <summary>
    /// Entries 0 and 1 carry MANEJAhorcas2J. Entries 2 and 3 follow SinModoRelax2Jug, 4 to 9 show
    /// the start choice, 10 to 15 the next-round choice, 16 to 22 the repeat setting, and 23 and 24
    /// show SiTipoPalabraOHorca2Jug.
    /// </summary>
    [SerializeField] GameObject[] OBJ__Opciones2J;
    /// <summary>
    /// In-game two-player objects, laid out in Update state 400 from SiConPistas2Jug and
    /// SinModoRelax2Jug.
    /// </summary>
    [SerializeField] GameObject[] OBJ_Juego2J;
    /// <summary>
    /// Toggle layout, each entry base + IncIdioma: 0 for SiConPistas2Jug, 2 for SiPalabraLarga2Jug,
    /// 4 for SiVocales2Jug and 6 for SinModoRelax2Jug.
    /// </summary>
    [SerializeField] Toggle[] Toggle_Opciones2J;

    /// <summary>
    /// Four sliders, set from ControlJuego.Volumenes[0..3] by maneja_opciones(10).
    /// </summary>
    [SerializeField] Slider[] SliderVoluSonido;
    [SerializeField] Toggle[] Toggle_OpcionesSonido;//0 general- 1 Musica - 2 Ambiente - 3 FrasesTTS

    /// <summary>
    /// Entries 0 and 1 show the one-player gallows and scenery choice, 2 and 3 the two players'
    /// gallows, and 4 the two-player scenery.
    /// </summary>
    [SerializeField] GameObject[] ObjFotoTipoHorca;
    /// <summary>
    /// The cycling buttons take the type index modulo these counts, so both counts must be above
    /// zero or the % throws DivideByZeroException.
    /// </summary>
    [SerializeField] int NumTiposhorcas = 0;
    [SerializeField] int NumTiposDeco = 0;
    /// <summary>
    /// Turn times chosen by index for one and two players. The index is kept within 0..Length-1, so
    /// pressing past either end changes nothing.
    /// </summary>
    [SerializeField] int[] valoresTiempoTurno;
    /// <summary>
    /// Index into valoresTiempoTurno for one player, set to 2 by Start. TiempoxTurno is not written
    /// until the first step, so the screen shows ControlJuego's own value until then.
    /// </summary>
    int numValorTiempoTurno;
    /// <summary>
    /// Separate index for the two-player time, also set to 2 by Start.
    /// </summary>
    int numValorTiempoTurno2jug;
    /// <summary>
    /// Round counts offered for two players; numValorNUMTurno starts at 1.
    /// </summary>
    [SerializeField] int[] valoresNUMTurno2Jug;
    int numValorNUMTurno;
    /// <summary>
    /// Repeat values for two players; numValorRepiteTurno starts at 0. A value of -1 and a value of
    /// 0 each get their own display, and any other value shows a count.
    /// </summary>
    [SerializeField] int[] valoresRepiteTurno2Jug;
    int numValorRepiteTurno;
    /// <summary>
    /// Holds ManejaSoundMIX. Every button press plays sound 0 on it before running its own case.
    /// </summary>
    [SerializeField] GameObject MixerSonido;

    /// <summary>
    /// Receives the last translated result from Traduce's callback.
    /// </summary>
    [SerializeField] string palabra_traducida;
    /// <summary>
    /// Entry 0 is read when ControlJuego.Idioma is "ES", and entry 1 when it is "EN".
    /// </summary>
    [SerializeField] private TextAsset[] fichero_Frases;
    /// <summary>
    /// One flag per stored phrase. EligeFrase sets a flag when it picks that phrase, and all flags
    /// are cleared together once fewer than ten remain unused.
    /// </summary>
    [SerializeField] bool[] FraseUsada;
    [SerializeField] int numFrasesUsadas = 0;
    string frasetemp="";
    /// <summary>
    /// Count of lines LeeFrases has stored so far, which is also the next slot to fill.
    /// </summary>
    int numFrasesC = 0;
    /// <summary>
    /// Size given to the phrase arrays and upper bound for random picks. It must be at least the
    /// number of newline-terminated lines in the chosen file, or storing a line past the end throws
    /// IndexOutOfRangeException.
    /// </summary>
    [SerializeField] int numFrasesT;
    /// <summary>
    /// Index of the last phrase picked. Actualiza_TEXTOS_TMP reads it right after EligeFrase to
    /// pass that same phrase on.
    /// </summary>
    int numFrasesEleg = 0;
    /// <summary>
    /// Whole text of the chosen phrase file; LeeFrases splits it into ListaFrasesTmp2.
    /// </summary>
    [SerializeField] string ListaFrasesTmp;
    [SerializeField] string[] ListaFrasesTmp2;


    /// <summary>
    /// Last code passed to ClickBoton_accion, -1 until the first press.
    /// </summary>
    [SerializeField] int ultiBotonPulsado;

    /// <summary>
    /// Resets this object's counters, step indices and phrase text, switches on every panel object
    /// in Menuses and gives the language panel estadoEle 1. Serialized values such as
    /// numFrasesUsadas are overwritten here. Button 29 reloads scene 0, which runs Start again.
    /// </summary>
    private void Start()
    {
        ultiBotonPulsado = -1;
        ObjControlBletrasJuego[3].SetActive(false);
        estadoEle = 0;
        ObjCreditsDemo.SetActive(false);
        numFrasesUsadas = 0;

        // All panels are made active once here. After this, this class opens and closes them only
        // through MenejaMENUS.estadoEle, never through SetActive.
        for (int i = 0; i < Menuses.Length; i++)
        {
            Menuses[i].SetActive(true);
        }
        Botoneses[0].SetActive(true);
        Menuses[(int)enumMenu.EligeIdioma].GetComponent<MenejaMENUS>().estadoEle = 1;
        // Starting step indices: one-player time 2, two-player time 2, rounds 1 and repeat 0.
        numValorTiempoTurno = 2;
        numValorTiempoTurno2jug = 2;
        numValorNUMTurno = 1;

        numValorRepiteTurno = 0;

        ObjControlBletrasJuego[0].SetActive(true);
        ObjControlBletrasJuego[1].SetActive(true);
        ObjControlBletrasJuego[2].SetActive(true);

        frasetemp = "";
        numFrasesC = 0;

        ( TMP_Textos_GENERAL[TMP_textoFrasesGeneral] ).text = "";
    }

    /// <summary>
    /// Runs one step per frame for the current estadoEle. A handled case either sends its panel
    /// commands and moves straight to a value without a case, or polls a panel or ControlJuego and
    /// advances only when the awaited value appears. Values with no case, such as 1, 3, 5, 8 and
    /// 11, leave nothing to do until ClickBoton_accion or another component writes a new state.
    /// </summary>
    private void Update()
    {
        switch (estadoEle)
        {
            // State 0 shows the first button and opens the language panel, then parks on 1 until
            // language button 1 or 2 sets state 2.
            case 0:
                Botoneses[0].SetActive(true);
                ObjControlBletrasJuego[0].SetActive(true);
                Menuses[(int)enumMenu.EligeIdioma].GetComponent<MenejaMENUS>().estadoEle = 1;
                estadoEle = 1;

                // Buttons 1 to 4 get 3 here, and 1 once a language has been chosen.
                Botoneses[1].GetComponent<CAEBotones>().estadoEle = 3;
                Botoneses[2].GetComponent<CAEBotones>().estadoEle = 3;
                Botoneses[3].GetComponent<CAEBotones>().estadoEle = 3;
                Botoneses[4].GetComponent<CAEBotones>().estadoEle = 3;

                break;
                                
            // State 2 follows a language choice. The language panel gets 3 and the loading panel
            // gets 1, the record board is told the language and refilled, and the machine parks on
            // 3.
            case 2:
                Menuses[(int)enumMenu.EligeIdioma].GetComponent<MenejaMENUS>().estadoEle = 3;
                Menuses[(int)enumMenu.Cargando].GetComponent<MenejaMENUS>().estadoEle = 1;
                

                estadoEle = 3;
                // Key 0 carries IncIdioma, so the board knows the language before
                // actualizaPizarraMax writes keys 1 to 7.
                ObjPizarraMax.GetComponent<ManejaPizarraMax>().actualizaTexto(0,ObjControljuego.GetComponent<ControlJuego>().IncIdioma ,0);
                actualizaPizarraMax();
                break;

            // State 4 starts loading phrases, closes the loading panel, drops buttons 5 to 20,
            // opens the main and DemoTiempoJ panels and parks on 5. Nothing in this class writes
            // 4, so reaching this state depends on a write to the public estadoEle.
            case 4:
                // The coroutine is started by name and yields part-way, so the phrase arrays fill
                // over several frames. EligeFrase needs those arrays, and state 20 first calls it.
                StartCoroutine("LeeFrases");
                Menuses[(int)enumMenu.Cargando].GetComponent<MenejaMENUS>().estadoEle = 3;
                for (int i = 5; i < 21; i++)
                {
                    Botoneses[i].GetComponent<CAEBotones>().estadoEle = 3;
                }
                Menuses[(int)enumMenu.Principal].GetComponent<MenejaMENUS>().estadoEle = 1;
                Menuses[(int)enumMenu.DemoTiempoJ].GetComponent<MenejaMENUS>().estadoEle = 1;

                if (ObjControljuego.GetComponent<ControlJuego>().SimodoDemo)
                {
                    Menuses[(int)enumMenu.DemoTiempoJ].GetComponent<MenejaMENUS>().estadoEle = 1;
                }
                estadoEle = 5;
                break;
            // State 6 reopens the main panel with fresh records, like the end of state 4 but
            // without reloading phrases.
            case 6:
                Menuses[(int)enumMenu.Principal].GetComponent<MenejaMENUS>().estadoEle = 1;
                actualizaPizarraMax();
                Menuses[(int)enumMenu.DemoTiempoJ].GetComponent<MenejaMENUS>().estadoEle = 1;
                estadoEle = 5;
                break;
            // State 7 is set by button 6. It waits for the main panel to report 0, so the sound
            // panel gets 1 only after the main panel has finished closing.
            case 7:
                if (Menuses[(int)enumMenu.Principal].GetComponent<MenejaMENUS>().estadoEle == 0)
                {
                    Menuses[(int)enumMenu.SonidoGen].GetComponent<MenejaMENUS>().estadoEle = 1;
                    estadoEle = 8;
                }
                break;
            // State 9 is set by button 75. It waits for the sound panel to report 0, reopens the
            // main panel and sets ControlJuego to 28, the counterpart of the 26 that button 6
            // wrote.
            case 9:
                if (Menuses[(int)enumMenu.SonidoGen].GetComponent<MenejaMENUS>().estadoEle == 0)
                {
                    Menuses[(int)enumMenu.Principal].GetComponent<MenejaMENUS>().estadoEle = 1;
                    estadoEle = 5;
                    ObjControljuego.GetComponent<ControlJuego>().EstadoControlJuego = 28;
                }
                break;
            // State 10 is set by buttons 21 and 121. It polls ControlJuego until its state is 4
            // and only then opens the one-player game panel.
            case 10:
                if (ObjControljuego.GetComponent<ControlJuego>().EstadoControlJuego == 4)
                {
                    Menuses[(int)enumMenu.Juego1Jug].GetComponent<MenejaMENUS>().estadoEle = 1;
                    estadoEle = 11;
                }
                break;
            // State 20 builds the win screen. It refreshes records, closes the game panel, drops
            // buttons 33 to 36 and passes the language to ControlNewMiniJuego. It then shows the
            // minigame button pair, puts up a new phrase and opens the win and phrase panels
            // before writing the counters, and finally parks on 21.
            case 20:
                actualizaPizarraMax();
                Menuses[(int)enumMenu.Juego1Jug].GetComponent<MenejaMENUS>().estadoEle = 3;

                Botoneses[33].GetComponent<CAEBotones>().estadoEle = 3;
                Botoneses[34].GetComponent<CAEBotones>().estadoEle = 3;
                Botoneses[35].GetComponent<CAEBotones>().estadoEle = 3;
                Botoneses[36].GetComponent<CAEBotones>().estadoEle = 3;

                Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<ControlNewMiniJuego>().CambiaIdioma(ObjControljuego.GetComponent<ControlJuego>().IncIdioma);

                // Buttons 49/50 and 51/52 are language pairs. With SiNewMiniJuego1J set, 51 +
                // IncIdioma is shown and the minigame panel is opened; otherwise 49 + IncIdioma is
                // shown.
                if (ObjControljuego.GetComponent<ControlJuego>().SiNewMiniJuego1J)
                {
                    Botoneses[49+ ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(false);
                    Botoneses[51+ ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(true);
                    Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<MenejaMENUS>().estadoEle = 1;
                }
                else
                {
                    Botoneses[49+ ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(true);
                    Botoneses[51+ ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(false);
                }
                // Selector 30 ignores the text argument, so passing the current text only fills
                // the parameter. A new phrase is chosen and sent on to PlaySGStts.
                Actualiza_TEXTOS_TMP(TMP_textoFrasesGeneral, (( TMP_Textos_GENERAL[ TMP_textoFrasesGeneral ] ).text));

                Menuses[(int)enumMenu.Win1JugGeneral].GetComponent<MenejaMENUS>().estadoEle = 1;
                Menuses[(int)enumMenu.Frases1Jug].GetComponent<MenejaMENUS>().estadoEle = 1;
                ActualizaMarcardorWIN_yMinigame();
                estadoEle = 21;
                break;
            // State 30 builds the game-over screen. It closes the minigame and game panels, drops
            // buttons 42 and 43, opens GameOver1Jug and parks on 31.
            case 30:
                Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<MenejaMENUS>().estadoEle = 3;
                Menuses[(int)enumMenu.NWinMiniG1JugInfo].GetComponent<MenejaMENUS>().estadoEle = 3;
                // A ControlNewMiniJuego state from 7 to 9 is moved to 12, and any negative state
                // is moved to 13; other values are left alone. The same two checks follow every
                // closing of the minigame panels in this class.
                if (Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<ControlNewMiniJuego>().estadoEle > 6 && Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<ControlNewMiniJuego>().estadoEle < 10)
                {
                    Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<ControlNewMiniJuego>().estadoEle = 12;
                }
                if (Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<ControlNewMiniJuego>().estadoEle < 0)
                {
                    Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<ControlNewMiniJuego>().estadoEle = 13;
                }

                actualizaPizarraMax(); 
                Menuses[(int)enumMenu.Juego1Jug].GetComponent<MenejaMENUS>().estadoEle = 3;             
                Botoneses[43].GetComponent<CAEBotones>().estadoEle = 3;
                Botoneses[42].GetComponent<CAEBotones>().estadoEle = 3;

                Menuses[(int)enumMenu.GameOver1Jug].GetComponent<MenejaMENUS>().estadoEle = 1;
                estadoEle = 31;
                break;
            // State 200 opens the first two-player options page and parks on 201, one of the two
            // states that buttons 203 to 206 require.
            case 200:
                Menuses[(int)enumMenu.Opc2Part1].GetComponent<MenejaMENUS>().estadoEle = 1;
                estadoEle = 201;
                break;
            // States 211 and 212 (player one) and 221 and 222 (player two) finish a gallows change
            // that buttons 203 to 206 started. Once MANEJAhorcas2J reports 0 again, the index
            // moves, the picture is redrawn with mode 0 and the state returns to 201.
            case 211:
                if (OBJ__Opciones2J[0].GetComponent<MANEJAhorcas2J>().EstadoEle == 0)
                {
                    // Adding NumTiposhorcas before the % keeps the result non-negative: with 4
                    // types, 0 - 1 + 4 = 3, so stepping back from the first type wraps to the
                    // last.
                    ObjControljuego.GetComponent<ControlJuego>().tipohorca1j = (ObjControljuego.GetComponent<ControlJuego>().tipohorca1j - 1 + NumTiposhorcas) % NumTiposhorcas;
                    OBJ__Opciones2J[0].GetComponent<MANEJAhorcas2J>().actualizaHorca2J(ObjControljuego.GetComponent<ControlJuego>().tipohorca1j, 0);
                    maneja_opciones(2);
                    estadoEle = 201;
                }
                break;
            case 212:
                if (OBJ__Opciones2J[0].GetComponent<MANEJAhorcas2J>().EstadoEle == 0)
                {
                    // The forward step wraps the same way: with 4 types, (3 + 1) % 4 = 0.
                    ObjControljuego.GetComponent<ControlJuego>().tipohorca1j = (ObjControljuego.GetComponent<ControlJuego>().tipohorca1j + 1) % NumTiposhorcas;
                    OBJ__Opciones2J[0].GetComponent<MANEJAhorcas2J>().actualizaHorca2J(ObjControljuego.GetComponent<ControlJuego>().tipohorca1j, 0);
                    maneja_opciones(2);
                    estadoEle = 201;
                }
                break;
            // These cases work like 211 and 212 but for player two, using OBJ__Opciones2J[1] and
            // tipohorca2j.
            case 221:
                if (OBJ__Opciones2J[1].GetComponent<MANEJAhorcas2J>().EstadoEle == 0)
                {
                    ObjControljuego.GetComponent<ControlJuego>().tipohorca2j = (ObjControljuego.GetComponent<ControlJuego>().tipohorca2j - 1 + NumTiposhorcas) % NumTiposhorcas;
                    OBJ__Opciones2J[1].GetComponent<MANEJAhorcas2J>().actualizaHorca2J(ObjControljuego.GetComponent<ControlJuego>().tipohorca2j, 0);
                    maneja_opciones(2);
                    estadoEle = 201;
                }
                break;
            case 222:
                if (OBJ__Opciones2J[1].GetComponent<MANEJAhorcas2J>().EstadoEle == 0)
                {
                    ObjControljuego.GetComponent<ControlJuego>().tipohorca2j = (ObjControljuego.GetComponent<ControlJuego>().tipohorca2j + 1) % NumTiposhorcas;
                    OBJ__Opciones2J[1].GetComponent<MANEJAhorcas2J>().actualizaHorca2J(ObjControljuego.GetComponent<ControlJuego>().tipohorca2j, 0);
                    maneja_opciones(2);
                    estadoEle = 201;
                }
                break;
            // State 300 writes the round and turn text in the current language and fills the
            // player names. It then opens the banner for TurnoActual2jug, MTurno2j1j for 0 and
            // MTurno2Jug2j for any other value, and parks on 301.
            case 300:
                string textoRonda;
                string textoTurno;
                if (ObjControljuego.GetComponent<ControlJuego>().IncIdioma == 0)
                {
                    // The counters are zero-based and shown one-based: NumRondaActual 0 with
                    // NumRondas2jug 5 reads as round 1 of 5.
                    textoRonda = "RONDA NÚMERO: " + (ObjControljuego.GetComponent<ControlJuego>().NumRondaActual + 1).ToString() + " DE " + ObjControljuego.GetComponent<ControlJuego>().NumRondas2jug.ToString() + ".";
                    textoTurno = "TURNO NÚMERO: " + (ObjControljuego.GetComponent<ControlJuego>().NumTurnoJ2j + 1).ToString() + ".";
                }
                else
                {
                    textoRonda = "ROUND NUMBER: " + (ObjControljuego.GetComponent<ControlJuego>().NumRondaActual + 1).ToString() + " OF " + ObjControljuego.GetComponent<ControlJuego>().NumRondas2jug.ToString() + ".";
                    textoTurno = "TURN NUMBER: " + (ObjControljuego.GetComponent<ControlJuego>().NumTurnoJ2j + 1).ToString() + ".";
                }

                ( TMP_Textos_GENERAL2JUG[TMP_texto2JRonda1] ).text = textoRonda;
                ( TMP_Textos_GENERAL2JUG[TMP_texto2JRonda2] ).text = textoRonda;
                ( TMP_Textos_GENERAL2JUG[TMP_texto2JTurno1] ).text = textoTurno;
                ( TMP_Textos_GENERAL2JUG[TMP_texto2JTurno2] ).text = textoTurno;
                ( TMP_Textos_GENERAL2JUG[15] ).text = ObjControljuego.GetComponent<ControlJuego>().Nombre1Jug2Jug;
                ( TMP_Textos_GENERAL2JUG[17] ).text = ObjControljuego.GetComponent<ControlJuego>().Nombre2Jug2Jug;
                ( TMP_Textos_GENERAL2JUG[18] ).text = ObjControljuego.GetComponent<ControlJuego>().Nombre1Jug2Jug;
                ( TMP_Textos_GENERAL2JUG[19] ).text = ObjControljuego.GetComponent<ControlJuego>().Nombre2Jug2Jug;

                if (ObjControljuego.GetComponent<ControlJuego>().TurnoActual2jug == 0)
                {
                    Menuses[(int)enumMenu.MTurno2j1j].GetComponent<MenejaMENUS>().estadoEle = 1;
                }
                else
                {
                    Menuses[(int)enumMenu.MTurno2Jug2j].GetComponent<MenejaMENUS>().estadoEle = 1;
                }
                estadoEle = 301;
                break;
            // State 302 sends 3 to the banner that state 300 opened, chosen by the same test, so
            // TurnoActual2jug must not change between the two states. The machine then parks on
            // 303.
            case 302:
                if (ObjControljuego.GetComponent<ControlJuego>().TurnoActual2jug == 0)
                {
                    Menuses[(int)enumMenu.MTurno2j1j].GetComponent<MenejaMENUS>().estadoEle = 3;
                }
                else
                {
                    Menuses[(int)enumMenu.MTurno2Jug2j].GetComponent<MenejaMENUS>().estadoEle = 3;
                }
                estadoEle = 303;
                break;

            // State 400 lays out the two-player game screen from SiConPistas2Jug and
            // SinModoRelax2Jug. It sets DemoTiempoJ to 7 or 9 by turn, opens the current player's
            // panel and parks on 401.
            case 400:
                //PONE LAS OPCIONES EN FUNCION DE LAS ULTIMAS ELEGIDAS:
                if (ObjControljuego.GetComponent<ControlJuego>().SiConPistas2Jug)
                {
                    OBJ_Juego2J[1].SetActive(false);//--MANOS
                    OBJ_Juego2J[3].SetActive(false);
                    OBJ_Juego2J[5].SetActive(false);
                    OBJ_Juego2J[7].SetActive(false);
                    OBJ_Juego2J[0].SetActive(true);
                    OBJ_Juego2J[2].SetActive(true);//--DEDOS
                    OBJ_Juego2J[4].SetActive(true);
                    OBJ_Juego2J[6].SetActive(true);
                    // With SiConPistas2Jug set, SinModoRelax2Jug true shows the odd entries 9, 11,
                    // 13 and 15, and false shows the even entries 8, 10, 12 and 14.
                    if (ObjControljuego.GetComponent<ControlJuego>().SinModoRelax2Jug)
                    {
                        OBJ_Juego2J[8].SetActive(false);//---TIEMPOS
                        OBJ_Juego2J[9].SetActive(true);
                        OBJ_Juego2J[10].SetActive(false);//------PISTAS
                        OBJ_Juego2J[11].SetActive(true);
                        OBJ_Juego2J[12].SetActive(false);//---L2--MONEDAS
                        OBJ_Juego2J[13].SetActive(true);
                        OBJ_Juego2J[14].SetActive(false);//----Puntuación Tiempos 2j
                        OBJ_Juego2J[15].SetActive(true);
                    }
                    else
                    {
                        OBJ_Juego2J[8].SetActive(true);//---TIEMPOS
                        OBJ_Juego2J[9].SetActive(false);
                        OBJ_Juego2J[10].SetActive(true);//------PISTAS
                        OBJ_Juego2J[11].SetActive(false);
                        OBJ_Juego2J[12].SetActive(true);//---L2--MONEDAS
                        OBJ_Juego2J[13].SetActive(false);
                        OBJ_Juego2J[14].SetActive(true);//----Puntuación Tiempos 2j
                        OBJ_Juego2J[15].SetActive(false);
                    }
                    OBJ_Juego2J[16].SetActive(true); //REPETIR
                    OBJ_Juego2J[17].SetActive(true);
                    OBJ_Juego2J[18].SetActive(true);
                    OBJ_Juego2J[19].SetActive(true);
                    OBJ_Juego2J[20].SetActive(true);
                    OBJ_Juego2J[21].SetActive(true);
                }
                else
                {
                    OBJ_Juego2J[0].SetActive(false);
                    OBJ_Juego2J[2].SetActive(false);//--DEDOS
                    OBJ_Juego2J[4].SetActive(false);
                    OBJ_Juego2J[6].SetActive(false);
                    OBJ_Juego2J[1].SetActive(true); //--MANOS
                    OBJ_Juego2J[3].SetActive(true);
                    OBJ_Juego2J[5].SetActive(true);
                    OBJ_Juego2J[7].SetActive(true);
                    OBJ_Juego2J[16].SetActive(false); //-------------------REPETIR
                    OBJ_Juego2J[17].SetActive(false);
                    OBJ_Juego2J[18].SetActive(false);
                    OBJ_Juego2J[19].SetActive(false);
                    OBJ_Juego2J[20].SetActive(false);
                    OBJ_Juego2J[21].SetActive(false);
                }
                // DemoTiempoJ gets 7 for turn 0 and 9 for any other turn value.
                if (ObjControljuego.GetComponent<ControlJuego>().TurnoActual2jug == 0)
                {
                    Menuses[(int)enumMenu.DemoTiempoJ].GetComponent<MenejaMENUS>().estadoEle = 7;
                }
                else
                {
                    Menuses[(int)enumMenu.DemoTiempoJ].GetComponent<MenejaMENUS>().estadoEle = 9;
                }
                // TurnoActual2jug must be 0 or 1 here. A value of -1 would make the sum address
                // SonidoGen at 19.
                Menuses[(int)enumMenu.Juego2Jug1j + ObjControljuego.GetComponent<ControlJuego>().TurnoActual2jug].GetComponent<MenejaMENUS>().estadoEle = 1;
                estadoEle = 401;
                break;

            // State 410 closes the current player's game panel, writes both names to positions 22
            // and 23 and opens the turn banner, then parks on 411 to follow that banner.
            case 410:
                Menuses[(int)enumMenu.Juego2Jug1j + ObjControljuego.GetComponent<ControlJuego>().TurnoActual2jug].GetComponent<MenejaMENUS>().estadoEle = 3;

                //actualiza nombre jugadores en TURNO!
                ( TMP_Textos_GENERAL2JUG[22] ).text = ObjControljuego.GetComponent<ControlJuego>().Nombre1Jug2Jug;
                ( TMP_Textos_GENERAL2JUG[23] ).text = ObjControljuego.GetComponent<ControlJuego>().Nombre2Jug2Jug;

                //ACTIVA CARTEL 1Jug o 2Jug DE TURNO
                Menuses[27 + ObjControljuego.GetComponent<ControlJuego>().TurnoActual2jug].GetComponent<MenejaMENUS>().estadoEle = 1;
                estadoEle = 411;
                break;
            // State 411 waits for the banner to report 2, then sends it 3 and moves to 412.
            case 411:
                if (Menuses[27 + ObjControljuego.GetComponent<ControlJuego>().TurnoActual2jug].GetComponent<MenejaMENUS>().estadoEle == 2)
                {
                    Menuses[27 + ObjControljuego.GetComponent<ControlJuego>().TurnoActual2jug].GetComponent<MenejaMENUS>().estadoEle = 3;
                    estadoEle = 412;
                }
                break;
            case 412:
                // Waits for the banner to report 0, hidden again after being sent 3. State 413 is
                // then left for ControlJuego (2021, 2051, 2081) to advance.
                if (Menuses[27 + ObjControljuego.GetComponent<ControlJuego>().TurnoActual2jug].GetComponent<MenejaMENUS>().estadoEle == 0)
                {
                    estadoEle = 413;
                }
                break;
            // Hides the one-player, two-player options and sound panels before showing the demo end screens.
            case 900:
                // Credits are shown first. After the closing commands and the minigame checks,
                // DemoGeneral and DemoFin are the only panels given 1, and the machine parks on
                // 901.
                ObjCreditsDemo.SetActive(true);
                Menuses[(int)enumMenu.EligeIdioma].GetComponent<MenejaMENUS>().estadoEle = 3;
                Menuses[(int)enumMenu.Cargando].GetComponent<MenejaMENUS>().estadoEle = 3;
                Menuses[(int)enumMenu.Principal].GetComponent<MenejaMENUS>().estadoEle = 3;
                Menuses[(int)enumMenu.Opc1Jug].GetComponent<MenejaMENUS>().estadoEle = 3;
                Menuses[(int)enumMenu.Juego1Jug].GetComponent<MenejaMENUS>().estadoEle = 3;
                Menuses[(int)enumMenu.SalirSNMPrincipal].GetComponent<MenejaMENUS>().estadoEle = 3;
                Menuses[(int)enumMenu.SalirSNMJuego1Jug].GetComponent<MenejaMENUS>().estadoEle = 3;
                Menuses[(int)enumMenu.Win1JugMiniGame].GetComponent<MenejaMENUS>().estadoEle = 3;
                Menuses[(int)enumMenu.Win1JugGeneral].GetComponent<MenejaMENUS>().estadoEle = 3;
                Menuses[(int)enumMenu.SalirSNMWin1Jug].GetComponent<MenejaMENUS>().estadoEle = 3;
                Menuses[(int)enumMenu.GameOver1Jug].GetComponent<MenejaMENUS>().estadoEle = 3;
                Menuses[(int)enumMenu.DemoTiempoJ].GetComponent<MenejaMENUS>().estadoEle = 3;
                Menuses[(int)enumMenu.Win1JugMiniGLost].GetComponent<MenejaMENUS>().estadoEle = 3;
                Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<MenejaMENUS>().estadoEle = 3;
                Menuses[(int)enumMenu.NWinMiniG1JugInfo].GetComponent<MenejaMENUS>().estadoEle = 3;
                if (Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<ControlNewMiniJuego>().estadoEle > 6 && Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<ControlNewMiniJuego>().estadoEle < 10)
                {
                    Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<ControlNewMiniJuego>().estadoEle = 12;
                }
                if (Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<ControlNewMiniJuego>().estadoEle < 0)
                {
                    Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<ControlNewMiniJuego>().estadoEle = 13;
                }
                Menuses[(int)enumMenu.DemoGeneral].GetComponent<MenejaMENUS>().estadoEle = 1;
                Menuses[(int)enumMenu.DemoFin].GetComponent<MenejaMENUS>().estadoEle = 1;
                Menuses[(int)enumMenu.Frases1Jug].GetComponent<MenejaMENUS>().estadoEle = 3;
                Menuses[(int)enumMenu.Opc2Part1].GetComponent<MenejaMENUS>().estadoEle = 3;
                Menuses[(int)enumMenu.Opc2Part2].GetComponent<MenejaMENUS>().estadoEle = 3;
                Menuses[(int)enumMenu.Opc2Part3].GetComponent<MenejaMENUS>().estadoEle = 3;
                Menuses[(int)enumMenu.SonidoGen].GetComponent<MenejaMENUS>().estadoEle = 3;
                estadoEle = 901;
                break;
            // State 6666 writes 1 to the exit panel on every frame it stays here. Button 6667
            // leaves this state by moving the machine to 6667.
            case 6666://Pantalla de salida
                Menuses[(int)enumMenu.SalirSNMEsc].GetComponent<MenejaMENUS>().estadoEle = 1;
                break;
            // State 6667 closes the exit panel. State 6668 then waits for it to report 0 and sets
            // both ControlJuego and this machine to 6669, which has no case here.
            case 6667://sale y ya cierra pantalla
                Menuses[(int)enumMenu.SalirSNMEsc].GetComponent<MenejaMENUS>().estadoEle = 3;
                estadoEle = 6668;
                break;
            case 6668:
                if (Menuses[(int)enumMenu.SalirSNMEsc].GetComponent<MenejaMENUS>().estadoEle == 0)
                {
                    ObjControljuego.GetComponent<ControlJuego>().EstadoControlJuego = 6669;
                    estadoEle = 6669;
                }
                break;
        }
    }

    /// <summary>
    /// Entry point for every UI button, identified by an integer code. Each press records the code
    /// and plays sound 0 first, then the matching case writes panel and button states, ControlJuego
    /// fields or estadoEle. A code with no case does only those first two things. Codes 211, 221
    /// and 222 here have nothing to do with the Update states of the same numbers.
    /// </summary>
    public void ClickBoton_accion(int botonpulsado)
    {
        ultiBotonPulsado = botonpulsado;
        MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(0);
        switch (botonpulsado)
        {
            // Code 0 quits the application; in the Unity editor Application.Quit has no effect.
            case 0:
                //SALIR
                Application.Quit();
                break;
            // Codes 1 and 2 choose the language. Code 1 plays sound 15, calls Eligeidioma(0) and
            // shows the even GRUPOSidiomas entries; code 2 plays sound 16, calls Eligeidioma(1)
            // and shows the odd entries. Both drop buttons 5 to 20 and set state 2 for Update.
            case 1:
                MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(15);
                Botoneses[1].GetComponent<CAEBotones>().estadoEle = 1;
                Botoneses[2].GetComponent<CAEBotones>().estadoEle = 1;
                Botoneses[3].GetComponent<CAEBotones>().estadoEle = 1;
                Botoneses[4].GetComponent<CAEBotones>().estadoEle = 1;


                // Eligeidioma runs here, before Update state 2 makes its IncIdioma-based lookups
                // on a later frame.
                ObjControljuego.GetComponent<ControlJuego>().Eligeidioma(0);
                for (int i = 0; i < GRUPOSidiomas.Length / 2; i++)
                {
                    GRUPOSidiomas[(i * 2) + 0].SetActive(true);
                    GRUPOSidiomas[1 + (i * 2)].SetActive(false);
                }
                for (int i = 5; i < 21; i++)
                {
                    Botoneses[i].GetComponent<CAEBotones>().estadoEle = 3;
                }
                estadoEle = 2;
                break;

            case 2:
                MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(16);
                Botoneses[1].GetComponent<CAEBotones>().estadoEle = 1;
                Botoneses[2].GetComponent<CAEBotones>().estadoEle = 1;
                Botoneses[3].GetComponent<CAEBotones>().estadoEle = 1;
                Botoneses[4].GetComponent<CAEBotones>().estadoEle = 1;

                ObjControljuego.GetComponent<ControlJuego>().Eligeidioma(1);
                for (int i = 0; i < GRUPOSidiomas.Length / 2; i++)
                {
                    GRUPOSidiomas[(i * 2) + 0].SetActive(false);
                    GRUPOSidiomas[1 + (i * 2)].SetActive(true);
                }
                for (int i = 5; i < 21; i++)
                {
                    Botoneses[i].GetComponent<CAEBotones>().estadoEle = 3;
                }
                estadoEle = 2;
                break;
            case 5:
                ObjControljuego.GetComponent<ControlJuego>().UsaPista();
                break;
            // Code 6 opens the sound panel. The main and demo panels get 3, the toggles and
            // sliders are filled from ControlJuego, ControlJuego is set to 26, and Update state 7
            // waits for the main panel to close.
            case 6:
                Menuses[(int)enumMenu.Principal].GetComponent<MenejaMENUS>().estadoEle = 3;
                Menuses[(int)enumMenu.DemoGeneral].GetComponent<MenejaMENUS>().estadoEle = 3;
                maneja_opciones(10);
                ObjControljuego.GetComponent<ControlJuego>().EstadoControlJuego = 26;
                estadoEle = 7;
                break;
            case 10://Jugar Real 1 jug
                // Opens the one-player options. Buttons 5 to 8, 19 and 20 get 1 and buttons 21 to
                // 24 get 3, the camera moves to 13, and maneja_opciones(0) fills the widgets from
                // ControlJuego.
                Menuses[(int)enumMenu.Principal].GetComponent<MenejaMENUS>().estadoEle = 3;
                Menuses[(int)enumMenu.DemoGeneral].GetComponent<MenejaMENUS>().estadoEle = 3;
                Botoneses[5].GetComponent<CAEBotones>().estadoEle = 1;
                Botoneses[6].GetComponent<CAEBotones>().estadoEle = 1;
                Botoneses[7].GetComponent<CAEBotones>().estadoEle = 1;
                Botoneses[8].GetComponent<CAEBotones>().estadoEle = 1;
                Botoneses[19].GetComponent<CAEBotones>().estadoEle = 1;
                Botoneses[20].GetComponent<CAEBotones>().estadoEle = 1;
                Botoneses[21].GetComponent<CAEBotones>().estadoEle = 3;
                Botoneses[22].GetComponent<CAEBotones>().estadoEle = 3;
                Botoneses[23].GetComponent<CAEBotones>().estadoEle = 3;
                Botoneses[24].GetComponent<CAEBotones>().estadoEle = 3;
                Menuses[(int)enumMenu.Opc1Jug].GetComponent<MenejaMENUS>().estadoEle = 1;
                ObjControlCAM.GetComponent<CamaraControl>().EstadoCam = 13;
                maneja_opciones(0);
                break;
            // Code 11 leaves the main panel for two-player setup, setting ControlJuego to 2000 and
            // refreshing the two-player pictures and names.
            case 11:
                Menuses[(int)enumMenu.Principal].GetComponent<MenejaMENUS>().estadoEle = 3;
                ObjControljuego.GetComponent<ControlJuego>().EstadoControlJuego = 2000;
                maneja_opciones(2);
                break;
            // Code 12 backs out of the first two-player page. The names typed there are copied to
            // ControlJuego first, then the two-player panels close, this machine parks on 5 and
            // ControlJuego is set to 2002.
            case 12:
                Menuses[(int)enumMenu.Opc2Part1].GetComponent<MenejaMENUS>().estadoEle = 3;
                Menuses[(int)enumMenu.Juego2Jug1j].GetComponent<MenejaMENUS>().estadoEle = 3;
                Menuses[(int)enumMenu.Juego2Jug2j].GetComponent<MenejaMENUS>().estadoEle = 3;
                maneja_opciones(3);
                estadoEle = 5;
                ObjControljuego.GetComponent<ControlJuego>().EstadoControlJuego = 2002;
                break;
            // Code 13 moves from page one to page two. Names are read back with case 3 before case
            // 4 fills page two from them, and estadoEle becomes 202, which still admits the
            // gallows buttons.
            case 13:
                maneja_opciones(3);
                maneja_opciones(4);
                Menuses[(int)enumMenu.Opc2Part1].GetComponent<MenejaMENUS>().estadoEle = 3;
                Menuses[(int)enumMenu.Opc2Part2].GetComponent<MenejaMENUS>().estadoEle = 1;
                estadoEle = 202;
                break;
            // Code 14 returns to page one after reading the page-two toggles into ControlJuego.
            case 14:
                maneja_opciones(5);
                Menuses[(int)enumMenu.Opc2Part2].GetComponent<MenejaMENUS>().estadoEle = 3;
                Menuses[(int)enumMenu.Opc2Part1].GetComponent<MenejaMENUS>().estadoEle = 1;
                break;
            // Code 15 reads the page-two toggles, fills page three with case 6 and swaps the
            // panels.
            case 15:
                maneja_opciones(5);
                maneja_opciones(6);
                Menuses[(int)enumMenu.Opc2Part2].GetComponent<MenejaMENUS>().estadoEle = 3;
                Menuses[(int)enumMenu.Opc2Part3].GetComponent<MenejaMENUS>().estadoEle = 1;
                break;
            // Code 16 returns from page three to page two, which case 4 refills from ControlJuego.
            case 16:
                maneja_opciones(4);
                Menuses[(int)enumMenu.Opc2Part3].GetComponent<MenejaMENUS>().estadoEle = 3;
                Menuses[(int)enumMenu.Opc2Part2].GetComponent<MenejaMENUS>().estadoEle = 1;
                break;
            // Code 17 asks before leaving from the main panel: button 19 + IncIdioma gets 1,
            // buttons 25 and 26 get 3 and SalirSNMPrincipal opens. Code 100 undoes this.
            case 17:
                Menuses[(int)enumMenu.Principal].GetComponent<MenejaMENUS>().estadoEle = 3;
                Menuses[(int)enumMenu.DemoGeneral].GetComponent<MenejaMENUS>().estadoEle = 3;
                Botoneses[19 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].GetComponent<CAEBotones>().estadoEle = 1;
                Botoneses[25].GetComponent<CAEBotones>().estadoEle = 3;
                Botoneses[26].GetComponent<CAEBotones>().estadoEle = 3;
                Menuses[(int)enumMenu.SalirSNMPrincipal].GetComponent<MenejaMENUS>().estadoEle = 1;
                break;
            // Code 20 leaves the one-player options for the main panel and moves the camera to -1.
            // The loop stops before 21, so buttons 5 to 20 get 3.
            case 20:
                Menuses[(int)enumMenu.Opc1Jug].GetComponent<MenejaMENUS>().estadoEle = 3;
                Botoneses[21 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].GetComponent<CAEBotones>().estadoEle = 1;
                for (int i = 5; i < 21; i++)
                {
                    Botoneses[i].GetComponent<CAEBotones>().estadoEle = 3;
                }
                Menuses[(int)enumMenu.Principal].GetComponent<MenejaMENUS>().estadoEle = 1;
                ObjControlCAM.GetComponent<CamaraControl>().EstadoCam = -1;
                break;
            // Code 21 starts a one-player game. ControlJuego moves from 1 to 2 only if it is at 1,
            // and maneja_opciones(1) copies the options into it in this same call, before Update
            // can act on state 10 and wait for ControlJuego state 4.
            case 21:
                Menuses[(int)enumMenu.Opc1Jug].GetComponent<MenejaMENUS>().estadoEle = 3;
                Botoneses[23 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].GetComponent<CAEBotones>().estadoEle = 1;
                Botoneses[27].GetComponent<CAEBotones>().estadoEle = 3;
                Botoneses[28].GetComponent<CAEBotones>().estadoEle = 3;
                if (ObjControljuego.GetComponent<ControlJuego>().EstadoControlJuego == 1)
                {
                    ObjControljuego.GetComponent<ControlJuego>().EstadoControlJuego = 2;
                }
                estadoEle = 10;
                maneja_opciones(1);
                break;
            // Code 121 plays again from the game-over panel. ControlJuego is set to 121, and as
            // with code 21 the options are copied before state 10 waits for ControlJuego state 4.
            case 121:
                Menuses[(int)enumMenu.GameOver1Jug].GetComponent<MenejaMENUS>().estadoEle = 3;
                ObjControljuego.GetComponent<ControlJuego>().EstadoControlJuego = 121;
                estadoEle = 10;
                maneja_opciones(1);
                break;
            // Codes 22 and 23 step the one-player gallows forward and back modulo NumTiposhorcas.
            // Codes 27 and 28 do the same for the scenery with NumTiposDeco and also call
            // CambiaEscenario.
            case 22:
                ObjControljuego.GetComponent<ControlJuego>().tipohorca = (ObjControljuego.GetComponent<ControlJuego>().tipohorca + 1) % NumTiposhorcas;
                maneja_opciones(0);
                break;
            case 23:
                ObjControljuego.GetComponent<ControlJuego>().tipohorca = (ObjControljuego.GetComponent<ControlJuego>().tipohorca - 1 + NumTiposhorcas) % NumTiposhorcas;
                maneja_opciones(0);
                break;
            case 24:
                //MAS TIEMPO DE JUEGO, solo en modo normal
                if (ObjControljuego.GetComponent<ControlJuego>().SinModoRelax)
                {
                    // The index stops at Length - 1: with four times and index 2, one press gives
                    // the fourth time and further presses change nothing.
                    if (numValorTiempoTurno < valoresTiempoTurno.Length - 1)
                    {
                        numValorTiempoTurno++;
                        ObjControljuego.GetComponent<ControlJuego>().TiempoxTurno = valoresTiempoTurno[numValorTiempoTurno];
                    }
                }
                maneja_opciones(0);
                break;
            case 25:
                //MENOS TIEMPO DE JUEGO, solo en modo normal
                if (ObjControljuego.GetComponent<ControlJuego>().SinModoRelax)
                {
                    // The index stops at 0, so the first entry is the last one reachable going
                    // down.
                    if (numValorTiempoTurno > 0)
                    {
                        numValorTiempoTurno--;
                        ObjControljuego.GetComponent<ControlJuego>().TiempoxTurno = valoresTiempoTurno[numValorTiempoTurno];
                    }
                }
                maneja_opciones(0);
                break;

            // Code 26 follows the SinModoRelax toggle at 8 + IncIdioma. The flag is copied before
            // the time text is rewritten, so selector 2 shows "***" when the flag is false, and
            // entries 12 and 13 are shown only when it is true.
            case 26:
                ObjControljuego.GetComponent<ControlJuego>().SinModoRelax = Toggle_Opciones1J[8 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].isOn;

                Actualiza_TEXTOS_TMP(TMP_textoTiempoActual, ObjControljuego.GetComponent<ControlJuego>().TiempoxTurno.ToString("#000"));

                if (ObjControljuego.GetComponent<ControlJuego>().SinModoRelax)
                {
                    OBJ__Opciones1J[12].SetActive(true);
                    OBJ__Opciones1J[13].SetActive(true);

                }
                else
                {
                    OBJ__Opciones1J[12].SetActive(false);
                    OBJ__Opciones1J[13].SetActive(false);

                }
                break;
            case 27://Cambia tipo escenario
                ObjControljuego.GetComponent<ControlJuego>().tipoescenario = (ObjControljuego.GetComponent<ControlJuego>().tipoescenario + 1) % NumTiposDeco;
                ObjControljuego.GetComponent<ControlJuego>().CambiaEscenario(ObjControljuego.GetComponent<ControlJuego>().tipoescenario);
                maneja_opciones(0);
                break;
            case 28:
                ObjControljuego.GetComponent<ControlJuego>().tipoescenario = (ObjControljuego.GetComponent<ControlJuego>().tipoescenario - 1 + NumTiposDeco) % NumTiposDeco;
                ObjControljuego.GetComponent<ControlJuego>().CambiaEscenario(ObjControljuego.GetComponent<ControlJuego>().tipoescenario);
                maneja_opciones(0);
                break;
            // Code 29 restarts. The notice goes to position 29 and ObjControlBletrasJuego[3] is
            // shown, then SceneManager.LoadScene(0) reloads build index 0 and Start runs again.
            case 29:
               
                if (ObjControljuego.GetComponent<ControlJuego>().IncIdioma == 0)
                {
                    ( TMP_Textos_GENERAL[TMP_textoSalirSN] ).text = "REINICIANDO...";
                }
                else
                {
                    ( TMP_Textos_GENERAL[TMP_textoSalirSN] ).text = "RESTART...";
                }

                ObjControlBletrasJuego[3].SetActive(true);
                SceneManager.LoadScene(0);
                break;
            // Code 30 pauses a one-player game to ask about leaving: ControlJuego is set to 7 and
            // SalirSNMJuego1Jug opens. Code 31 confirms and code 32 cancels.
            case 30:
                Menuses[(int)enumMenu.Juego1Jug].GetComponent<MenejaMENUS>().estadoEle = 3;
                Botoneses[27 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].GetComponent<CAEBotones>().estadoEle = 1;
                Botoneses[29].GetComponent<CAEBotones>().estadoEle = 3;
                Botoneses[30].GetComponent<CAEBotones>().estadoEle = 3;
                Botoneses[31].GetComponent<CAEBotones>().estadoEle = 3;
                Botoneses[32].GetComponent<CAEBotones>().estadoEle = 3;
                ObjControljuego.GetComponent<ControlJuego>().EstadoControlJuego = 7;
                Menuses[(int)enumMenu.SalirSNMJuego1Jug].GetComponent<MenejaMENUS>().estadoEle = 1;
                break;
            // Code 31 confirms leaving the game. The minigame panels close with the usual state
            // checks, ControlJuego is set to 11 and buttons 5 to 20 get 3.
            case 31:
                Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<MenejaMENUS>().estadoEle = 3;
                Menuses[(int)enumMenu.NWinMiniG1JugInfo].GetComponent<MenejaMENUS>().estadoEle = 3;
                if (Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<ControlNewMiniJuego>().estadoEle > 6 && Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<ControlNewMiniJuego>().estadoEle < 10)
                {
                    Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<ControlNewMiniJuego>().estadoEle = 12;
                }
                if (Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<ControlNewMiniJuego>().estadoEle < 0)
                {
                    Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<ControlNewMiniJuego>().estadoEle = 13;
                }
                Menuses[(int)enumMenu.SalirSNMJuego1Jug].GetComponent<MenejaMENUS>().estadoEle = 3;
                Botoneses[29+ ObjControljuego.GetComponent<ControlJuego>().IncIdioma].GetComponent<CAEBotones>().estadoEle = 1;
                ObjControljuego.GetComponent<ControlJuego>().EstadoControlJuego = 11;
                for (int i = 5; i < 21; i++)
                {
                    Botoneses[i].GetComponent<CAEBotones>().estadoEle = 3;
                }
                break;
            // Code 32 cancels: the question closes, ControlJuego is set to 9 and the game panel
            // reopens.
            case 32:
                Menuses[(int)enumMenu.SalirSNMJuego1Jug].GetComponent<MenejaMENUS>().estadoEle = 3;
                Botoneses[31 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].GetComponent<CAEBotones>().estadoEle = 1;
                Botoneses[27].GetComponent<CAEBotones>().estadoEle = 3;
                Botoneses[28].GetComponent<CAEBotones>().estadoEle = 3;
                ObjControljuego.GetComponent<ControlJuego>().EstadoControlJuego = 9;
                Menuses[(int)enumMenu.Juego1Jug].GetComponent<MenejaMENUS>().estadoEle = 1;
                break;
            case 40://Win1Jug->Sal1Ok
                // Closes the minigame and win panels, with the usual ControlNewMiniJuego checks,
                // before opening the leave question. Code 41 confirms and code 42 returns.
                Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<MenejaMENUS>().estadoEle = 3;
                Menuses[(int)enumMenu.NWinMiniG1JugInfo].GetComponent<MenejaMENUS>().estadoEle = 3;
                if (Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<ControlNewMiniJuego>().estadoEle > 6 && Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<ControlNewMiniJuego>().estadoEle < 10)
                {
                    Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<ControlNewMiniJuego>().estadoEle = 12;
                }
                if (Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<ControlNewMiniJuego>().estadoEle < 0)
                {
                    Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<ControlNewMiniJuego>().estadoEle = 13;
                }
                Menuses[(int)enumMenu.Win1JugGeneral].GetComponent<MenejaMENUS>().estadoEle = 3;
                Menuses[(int)enumMenu.Frases1Jug].GetComponent<MenejaMENUS>().estadoEle = 3;
                Botoneses[33+ ObjControljuego.GetComponent<ControlJuego>().IncIdioma].GetComponent<CAEBotones>().estadoEle = 1;
                Botoneses[37].GetComponent<CAEBotones>().estadoEle = 3;
                Botoneses[38].GetComponent<CAEBotones>().estadoEle = 3;
                Botoneses[39].GetComponent<CAEBotones>().estadoEle = 3;
                Botoneses[40].GetComponent<CAEBotones>().estadoEle = 3;
                Menuses[(int)enumMenu.SalirSNMWin1Jug].GetComponent<MenejaMENUS>().estadoEle = 1;
                break;
            // Code 41 leaves from the win screen. silenciaTTS is called first, then the win,
            // phrase and minigame panels close and ControlJuego is set to 14.
            case 41:
                MixerSonido.GetComponent<ManejaSoundMIX>().silenciaTTS();
                Menuses[(int)enumMenu.Win1JugGeneral].GetComponent<MenejaMENUS>().estadoEle = 3;
                Menuses[(int)enumMenu.Frases1Jug].GetComponent<MenejaMENUS>().estadoEle = 3;
                Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<MenejaMENUS>().estadoEle = 3;
                Menuses[(int)enumMenu.NWinMiniG1JugInfo].GetComponent<MenejaMENUS>().estadoEle = 3;
                if (Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<ControlNewMiniJuego>().estadoEle > 6 && Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<ControlNewMiniJuego>().estadoEle < 10)
                {
                    Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<ControlNewMiniJuego>().estadoEle = 12;
                }
                if (Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<ControlNewMiniJuego>().estadoEle < 0)
                {
                    Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<ControlNewMiniJuego>().estadoEle = 13;
                }
                Botoneses[35+ ObjControljuego.GetComponent<ControlJuego>().IncIdioma].GetComponent<CAEBotones>().estadoEle = 1;
                Botoneses[27].GetComponent<CAEBotones>().estadoEle = 3;
                Botoneses[28].GetComponent<CAEBotones>().estadoEle = 3;
                ObjControljuego.GetComponent<ControlJuego>().EstadoControlJuego = 14;
                break;
            case 42://Win1Jug->Continua
                // Restores the win screen as Update state 20 left it, including the minigame
                // button pair, but chooses no new phrase and does not rewrite the counters.
                Botoneses[39+ ObjControljuego.GetComponent<ControlJuego>().IncIdioma].GetComponent<CAEBotones>().estadoEle = 1;
                if (ObjControljuego.GetComponent<ControlJuego>().SiNewMiniJuego1J)
                {
                    Botoneses[49+ ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(false);
                    Botoneses[51+ ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(true);
                    Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<MenejaMENUS>().estadoEle = 1;
                }
                else
                {
                    Botoneses[49+ ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(true);
                    Botoneses[51+ ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(false);
                }
                Menuses[(int)enumMenu.SalirSNMWin1Jug].GetComponent<MenejaMENUS>().estadoEle = 3;


                Botoneses[33].GetComponent<CAEBotones>().estadoEle = 3;
                Botoneses[34].GetComponent<CAEBotones>().estadoEle = 3;
                Botoneses[35].GetComponent<CAEBotones>().estadoEle = 3;
                Botoneses[36].GetComponent<CAEBotones>().estadoEle = 3;
                Menuses[(int)enumMenu.Win1JugGeneral].GetComponent<MenejaMENUS>().estadoEle = 1;
                Menuses[(int)enumMenu.Frases1Jug].GetComponent<MenejaMENUS>().estadoEle = 1;
                break;
            case 43://Win1Jug->Continua->Nominigame(siguepalabra)
                // Code 43 goes on to the next word. ControlJuego is set to 13, buttons 5 to 20 get
                // 3, and the minigame panels close with the usual checks.
                Botoneses[37+ ObjControljuego.GetComponent<ControlJuego>().IncIdioma].GetComponent<CAEBotones>().estadoEle = 1;
                Menuses[(int)enumMenu.SalirSNMWin1Jug].GetComponent<MenejaMENUS>().estadoEle = 3;
                ObjControljuego.GetComponent<ControlJuego>().EstadoControlJuego = 13;
                for (int i = 5; i < 21; i++)
                {
                    Botoneses[i].GetComponent<CAEBotones>().estadoEle = 3;
                }
                Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<MenejaMENUS>().estadoEle = 3;
                Menuses[(int)enumMenu.NWinMiniG1JugInfo].GetComponent<MenejaMENUS>().estadoEle = 3;
                if (Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<ControlNewMiniJuego>().estadoEle > 6 && Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<ControlNewMiniJuego>().estadoEle < 10)
                {
                    Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<ControlNewMiniJuego>().estadoEle = 12;
                }
                if (Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<ControlNewMiniJuego>().estadoEle < 0)
                {
                    Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<ControlNewMiniJuego>().estadoEle = 13;
                }
                break;
            case 50://Gameover
                // Leaves the game-over panel for the main panel and sets ControlJuego to 21.
                Botoneses[41 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].GetComponent<CAEBotones>().estadoEle = 1;
                Menuses[(int)enumMenu.GameOver1Jug].GetComponent<MenejaMENUS>().estadoEle = 3;
                for (int i = 5; i < 21; i++)
                {
                    Botoneses[i].GetComponent<CAEBotones>().estadoEle = 3;
                }
                ObjControljuego.GetComponent<ControlJuego>().EstadoControlJuego = 21;
                Menuses[(int)enumMenu.Principal].GetComponent<MenejaMENUS>().estadoEle = 1;
                break;
            // Code 60 opens a dictionary page for PalabraElegida1: a Spanish dictionary for
            // IncIdioma 0 and an English one otherwise.
            case 60:
                if (ObjControljuego.GetComponent<ControlJuego>().IncIdioma == 0)
                {
                    Abre_pagWEB("https://dle.rae.es/" + ObjControljuego.GetComponent<ControlJuego>().PalabraElegida1);
                }
                else
                {
                    Abre_pagWEB("https://dictionary.cambridge.org/es/diccionario/ingles/" + ObjControljuego.GetComponent<ControlJuego>().PalabraElegida1);
                }
                break;
            // Code 61 runs Traduce on the word, which stores its result in palabra_traducida. It
            // then opens a web translator set from Spanish to English for IncIdioma 0, or from
            // English to Spanish otherwise.
            case 61:
                palabra_traducida = Traduce(ObjControljuego.GetComponent<ControlJuego>().PalabraElegida1);
                if (ObjControljuego.GetComponent<ControlJuego>().IncIdioma == 0)
                {
                    Abre_pagWEB("https://translate.google.com/?hl=es&sl=auto&tl=en&text=" + ObjControljuego.GetComponent<ControlJuego>().PalabraElegida1);
                }
                else
                {
                    Abre_pagWEB("https://translate.google.com/?hl=en&sl=auto&tl=es&text=" + ObjControljuego.GetComponent<ControlJuego>().PalabraElegida1);
                }
                break;
            case 70://OpcSonido general
                // Switching general sound on sets SiSonidoGen and makes the three sub-toggles
                // match the stored SiMusica, SiSonidosJuego and SiSonidoLetras. Switching it off
                // calls silenciaTodo and unchecks the sub-toggles but leaves those three flags as
                // they were, so turning general sound on again restores the earlier choices.
                if (Toggle_OpcionesSonido[0].isOn)
                {
                    ObjControljuego.GetComponent<ControlJuego>().SiSonidoGen = true;
                    if (ObjControljuego.GetComponent<ControlJuego>().SiMusica)
                    {
                        Toggle_OpcionesSonido[1].isOn = true;
                    }
                    else
                    {
                        Toggle_OpcionesSonido[1].isOn = false;
                    }
                    if (ObjControljuego.GetComponent<ControlJuego>().SiSonidosJuego)
                    {
                        Toggle_OpcionesSonido[2].isOn = true;
                    }
                    else
                    {
                        Toggle_OpcionesSonido[2].isOn = false;
                    }
                    if (ObjControljuego.GetComponent<ControlJuego>().SiSonidoLetras)
                    {
                        Toggle_OpcionesSonido[3].isOn = true;

                    }
                    else
                    {
                        Toggle_OpcionesSonido[3].isOn = false;
                    }
                }
                else
                {
                    MixerSonido.GetComponent<ManejaSoundMIX>().silenciaTodo();
                    ObjControljuego.GetComponent<ControlJuego>().SiSonidoGen = false;
                    Toggle_OpcionesSonido[1].isOn = false;
                    Toggle_OpcionesSonido[2].isOn = false;
                    Toggle_OpcionesSonido[3].isOn = false;
                }
                break;

            case 71://Activar o desactivar musica
                // With SiSonidoGen set, SiMusica follows toggle 1. Otherwise the toggle is forced
                // back off and SiMusica is left alone. Codes 72 and 73 do the same for toggle 2
                // with SiSonidosJuego and toggle 3 with SiSonidoLetras.
                if ((ObjControljuego.GetComponent<ControlJuego>().SiSonidoGen))
                {
                    if (Toggle_OpcionesSonido[1].isOn)
                    {
                        ObjControljuego.GetComponent<ControlJuego>().SiMusica = true;
                    }
                    else
                    {
                        ObjControljuego.GetComponent<ControlJuego>().SiMusica = false;
                    }
                }
                else
                {
                    if (Toggle_OpcionesSonido[1].isOn)
                    {
                        Toggle_OpcionesSonido[1].isOn = false;
                    }
                }
                break;
            case 72://Activar o desactivar sonidos juego
                if ((ObjControljuego.GetComponent<ControlJuego>().SiSonidoGen))
                {
                    if (Toggle_OpcionesSonido[2].isOn)
                    {
                        ObjControljuego.GetComponent<ControlJuego>().SiSonidosJuego = true;
                    }
                    else
                    {
                        ObjControljuego.GetComponent<ControlJuego>().SiSonidosJuego = false;
                    }
                }
                else
                {
                    if (Toggle_OpcionesSonido[2].isOn)
                    {
                        Toggle_OpcionesSonido[2].isOn = false;
                    }
                }
                break;
            case 73://Activar o desactivar tts de letras
                if ((ObjControljuego.GetComponent<ControlJuego>().SiSonidoGen))
                {
                    if (Toggle_OpcionesSonido[3].isOn)
                    {
                        ObjControljuego.GetComponent<ControlJuego>().SiSonidoLetras = true;
                    }
                    else
                    {
                        ObjControljuego.GetComponent<ControlJuego>().SiSonidoLetras = false;
                    }
                }
                else
                {
                    if (Toggle_OpcionesSonido[3].isOn)
                    {
                        Toggle_OpcionesSonido[3].isOn = false;
                    }
                }
                break;
            case 75://Saliropcsonido
                // Closes the sound panel. Update state 9 reopens the main panel once the sound
                // panel has reported 0.
                Menuses[(int)enumMenu.SonidoGen].GetComponent<MenejaMENUS>().estadoEle = 3;
                estadoEle = 9;
                break;
            case 100://Juego1JugAVolver
                // Answers no to leaving from the main panel: buttons 25 and 26 get 1, buttons 27
                // and 28 get 3 and the main panel reopens.
                Menuses[(int)enumMenu.SalirSNMPrincipal].GetComponent<MenejaMENUS>().estadoEle = 3;
                Botoneses[25].GetComponent<CAEBotones>().estadoEle = 1;
                Botoneses[26].GetComponent<CAEBotones>().estadoEle = 1;
                Botoneses[27].GetComponent<CAEBotones>().estadoEle = 3;
                Botoneses[28].GetComponent<CAEBotones>().estadoEle = 3;
                Menuses[(int)enumMenu.Principal].GetComponent<MenejaMENUS>().estadoEle = 1;
                break;
            // Codes 201 and 202 step the two-player scenery back and forward modulo NumTiposDeco,
            // call CambiaEscenario and refresh the two-player pictures.
            case 201:
                ObjControljuego.GetComponent<ControlJuego>().tipoescenario = (ObjControljuego.GetComponent<ControlJuego>().tipoescenario - 1 + NumTiposDeco) % NumTiposDeco;
                ObjControljuego.GetComponent<ControlJuego>().CambiaEscenario(ObjControljuego.GetComponent<ControlJuego>().tipoescenario);
                maneja_opciones(2);
                break;
            case 202:
                ObjControljuego.GetComponent<ControlJuego>().tipoescenario = (ObjControljuego.GetComponent<ControlJuego>().tipoescenario + 1) % NumTiposDeco;
                ObjControljuego.GetComponent<ControlJuego>().CambiaEscenario(ObjControljuego.GetComponent<ControlJuego>().tipoescenario);
                maneja_opciones(2);
                break;
            // Codes 203 to 206 start a gallows change: 203 back and 204 forward for player one,
            // 205 back and 206 forward for player two. They act only while the picture reports 0
            // and estadoEle is 201 or 202. actualizaHorca2J is called with mode 1, and Update
            // finishes the step in state 211, 212, 221 or 222.
            case 203:
                if (OBJ__Opciones2J[0].GetComponent<MANEJAhorcas2J>().EstadoEle == 0 && (estadoEle == 201 || estadoEle == 202))
                {
                    OBJ__Opciones2J[0].GetComponent<MANEJAhorcas2J>().actualizaHorca2J(ObjControljuego.GetComponent<ControlJuego>().tipohorca1j, 1);
                    estadoEle = 211;
                }
                break;
            case 204:
                if (OBJ__Opciones2J[0].GetComponent<MANEJAhorcas2J>().EstadoEle == 0 && (estadoEle == 201 || estadoEle == 202))
                {
                    OBJ__Opciones2J[0].GetComponent<MANEJAhorcas2J>().actualizaHorca2J(ObjControljuego.GetComponent<ControlJuego>().tipohorca1j, 1);
                    estadoEle = 212;
                }
                break;
            case 205:
                if (OBJ__Opciones2J[1].GetComponent<MANEJAhorcas2J>().EstadoEle == 0 && (estadoEle == 201 || estadoEle == 202))
                {
                    OBJ__Opciones2J[1].GetComponent<MANEJAhorcas2J>().actualizaHorca2J(ObjControljuego.GetComponent<ControlJuego>().tipohorca2j, 1);
                    estadoEle = 221;
                }
                break;
            case 206:
                if (OBJ__Opciones2J[1].GetComponent<MANEJAhorcas2J>().EstadoEle == 0 && (estadoEle == 201 || estadoEle == 202))
                {
                    OBJ__Opciones2J[1].GetComponent<MANEJAhorcas2J>().actualizaHorca2J(ObjControljuego.GetComponent<ControlJuego>().tipohorca2j, 1);
                    estadoEle = 222;
                }
                break;
            case 210://masTIEMPO 2jug
                // Uses the same limits as the one-player time buttons but its own index, with no
                // SinModoRelax2Jug check. Both time fields are rewritten even when the index does
                // not move.
                if (numValorTiempoTurno2jug < valoresTiempoTurno.Length - 1)
                {
                    numValorTiempoTurno2jug++;
                    ObjControljuego.GetComponent<ControlJuego>().TiempoxTurno2Jug = valoresTiempoTurno[numValorTiempoTurno2jug];
                }
                ( TMP_Textos_GENERAL2JUG[TMP_textoTiempoturno] ).text = ObjControljuego.GetComponent<ControlJuego>().TiempoxTurno2Jug.ToString("#000");
                ( TMP_Textos_GENERAL2JUG[TMP_textoTiempoturno2] ).text = ObjControljuego.GetComponent<ControlJuego>().TiempoxTurno2Jug.ToString("#000");
                break;
            case 211://minusTIEMPO 2jug
                if (numValorTiempoTurno2jug > 0)
                {
                    numValorTiempoTurno2jug--;
                    ObjControljuego.GetComponent<ControlJuego>().TiempoxTurno2Jug = valoresTiempoTurno[numValorTiempoTurno2jug];
                }
                ( TMP_Textos_GENERAL2JUG[TMP_textoTiempoturno] ).text = ObjControljuego.GetComponent<ControlJuego>().TiempoxTurno2Jug.ToString("#000");
                ( TMP_Textos_GENERAL2JUG[TMP_textoTiempoturno2] ).text = ObjControljuego.GetComponent<ControlJuego>().TiempoxTurno2Jug.ToString("#000");
                break;
            // Code 215 flips SiTipoPalabraOHorca2Jug. maneja_opciones(2) then shows entry 24 when
            // the flag is true and entry 23 when it is false.
            case 215:
                if (ObjControljuego.GetComponent<ControlJuego>().SiTipoPalabraOHorca2Jug)
                {
                    ObjControljuego.GetComponent<ControlJuego>().SiTipoPalabraOHorca2Jug = false;
                }
                else
                {
                    ObjControljuego.GetComponent<ControlJuego>().SiTipoPalabraOHorca2Jug = true;
                }
                maneja_opciones(2);
                break;
            // Codes 220 to 222 choose who starts, setting TipoStart2jug to 0, 1 or 2 and
            // TurnoActual2jug to 0, 1 or -1. maneja_opciones(6) repeats the show/hide pattern for
            // OBJ__Opciones2J 4 to 9, so both places must change together.
            case 220:
                OBJ__Opciones2J[4].SetActive(false);
                OBJ__Opciones2J[5].SetActive(true);
                OBJ__Opciones2J[6].SetActive(true);
                OBJ__Opciones2J[7].SetActive(true);
                OBJ__Opciones2J[8].SetActive(false);
                OBJ__Opciones2J[9].SetActive(false);
                ObjControljuego.GetComponent<ControlJuego>().TipoStart2jug = 0;
                ObjControljuego.GetComponent<ControlJuego>().TurnoActual2jug = 0;
                break;
            case 221:
                OBJ__Opciones2J[4].SetActive(true);
                OBJ__Opciones2J[5].SetActive(true);
                OBJ__Opciones2J[6].SetActive(false);
                OBJ__Opciones2J[7].SetActive(false);
                OBJ__Opciones2J[8].SetActive(false);
                OBJ__Opciones2J[9].SetActive(true);
                ObjControljuego.GetComponent<ControlJuego>().TipoStart2jug = 1;
                ObjControljuego.GetComponent<ControlJuego>().TurnoActual2jug = 1;
                break;
            case 222:
                OBJ__Opciones2J[4].SetActive(true);
                OBJ__Opciones2J[5].SetActive(false);
                OBJ__Opciones2J[6].SetActive(true);
                OBJ__Opciones2J[7].SetActive(false);
                OBJ__Opciones2J[8].SetActive(true);
                OBJ__Opciones2J[9].SetActive(false);
                ObjControljuego.GetComponent<ControlJuego>().TipoStart2jug = 2;
                ObjControljuego.GetComponent<ControlJuego>().TurnoActual2jug = -1;
                break;
            // Codes 230 to 232 set TipoNextRound2Jug to 0, 1 or 2. The pattern for entries 10 to
            // 15 must stay the same as in maneja_opciones(6).
            case 230:
                OBJ__Opciones2J[10].SetActive(false);
                OBJ__Opciones2J[11].SetActive(true);
                OBJ__Opciones2J[12].SetActive(true);
                OBJ__Opciones2J[13].SetActive(true);
                OBJ__Opciones2J[14].SetActive(false);
                OBJ__Opciones2J[15].SetActive(false);
                ObjControljuego.GetComponent<ControlJuego>().TipoNextRound2Jug = 0;
                break;
            case 231:
                OBJ__Opciones2J[10].SetActive(true);
                OBJ__Opciones2J[11].SetActive(false);
                OBJ__Opciones2J[12].SetActive(true);
                OBJ__Opciones2J[13].SetActive(false);
                OBJ__Opciones2J[14].SetActive(true);
                OBJ__Opciones2J[15].SetActive(false);
                ObjControljuego.GetComponent<ControlJuego>().TipoNextRound2Jug = 1;
                break;
            case 232:
                OBJ__Opciones2J[10].SetActive(true);
                OBJ__Opciones2J[11].SetActive(true);
                OBJ__Opciones2J[12].SetActive(false);
                OBJ__Opciones2J[13].SetActive(false);
                OBJ__Opciones2J[14].SetActive(false);
                OBJ__Opciones2J[15].SetActive(true);
                ObjControljuego.GetComponent<ControlJuego>().TipoNextRound2Jug = 2;
                break;
            case 240://masTURNOS
                // Limited like the time steps. The text is rewritten with #000 even at either end,
                // so 5 rounds show as 005.
                if (numValorNUMTurno < valoresNUMTurno2Jug.Length - 1)
                {
                    numValorNUMTurno++;
                    ObjControljuego.GetComponent<ControlJuego>().NumRondas2jug = valoresNUMTurno2Jug[numValorNUMTurno];
                }
                ( TMP_Textos_GENERAL2JUG[TMP_textoNUMTURNOS] ).text = ObjControljuego.GetComponent<ControlJuego>().NumRondas2jug.ToString("#000");
                break;
            case 241://minusTURNOS
                if (numValorNUMTurno > 0)
                {
                    numValorNUMTurno--;
                    ObjControljuego.GetComponent<ControlJuego>().NumRondas2jug = valoresNUMTurno2Jug[numValorNUMTurno];
                }
                ( TMP_Textos_GENERAL2JUG[TMP_textoNUMTURNOS] ).text = ObjControljuego.GetComponent<ControlJuego>().NumRondas2jug.ToString("#000");
                break;
            case 250://BotonRepiteLetra: Más vueltas
                // Steps along valoresRepiteTurno2Jug. A value of -1 shows only entries 16, 18 and
                // 19; 0 shows 17, 20 and 21; any other value shows 17 and 22 with a worded count.
                if (numValorRepiteTurno < (valoresRepiteTurno2Jug.Length -1))
                {
                    numValorRepiteTurno++;
                    ObjControljuego.GetComponent<ControlJuego>().NumRepiteLetra2Jug = valoresRepiteTurno2Jug[numValorRepiteTurno];
                }

                if (ObjControljuego.GetComponent<ControlJuego>().NumRepiteLetra2Jug == -1)
                {
                    OBJ__Opciones2J[16].SetActive(true); //REPETIR --SIN OPCION
                    OBJ__Opciones2J[17].SetActive(false);
                    OBJ__Opciones2J[18].SetActive(true);
                    OBJ__Opciones2J[19].SetActive(true);
                    OBJ__Opciones2J[20].SetActive(false);
                    OBJ__Opciones2J[21].SetActive(false);
                    OBJ__Opciones2J[22].SetActive(false);
                }
                else
                {
                    ( TMP_Textos_GENERAL2JUG[TMP_textoMasVueltas] ).text = ObjControljuego.GetComponent<ControlJuego>().NumRepiteLetra2Jug.ToString("#00");
                    OBJ__Opciones2J[16].SetActive(false); //-------------------REPETIR
                    OBJ__Opciones2J[17].SetActive(true);
                    OBJ__Opciones2J[18].SetActive(false);
                    OBJ__Opciones2J[19].SetActive(false);
                    if (ObjControljuego.GetComponent<ControlJuego>().NumRepiteLetra2Jug == 0)
                    {
                        OBJ__Opciones2J[20].SetActive(true);
                        OBJ__Opciones2J[21].SetActive(true);
                        OBJ__Opciones2J[22].SetActive(false);
                    }
                    else if (ObjControljuego.GetComponent<ControlJuego>().IncIdioma == 0)
                    {
                       ( TMP_Textos_GENERAL2JUG[TMP_texto2JRepite] ).text = "REPITE HASTA";
                        // Spanish uses the singular only for exactly 1, as "01 TURNO.", while 2
                        // gives "02 TURNOS."; the English branch always ends in "TURN.".
                        if (ObjControljuego.GetComponent<ControlJuego>().NumRepiteLetra2Jug == 1)
                        {
                            ( TMP_Textos_GENERAL2JUG[TMP_texto2JRepiteTurno] ).text = ObjControljuego.GetComponent<ControlJuego>().NumRepiteLetra2Jug.ToString("#00") + " TURNO.";
                        }
                        else
                        {
                            ( TMP_Textos_GENERAL2JUG[TMP_texto2JRepiteTurno] ).text = ObjControljuego.GetComponent<ControlJuego>().NumRepiteLetra2Jug.ToString("#00") + " TURNOS.";
                        }

                        OBJ__Opciones2J[22].SetActive(true);
                        OBJ__Opciones2J[20].SetActive(false);
                        OBJ__Opciones2J[21].SetActive(false);
                    }
                    else
                    {
                        ( TMP_Textos_GENERAL2JUG[TMP_texto2JRepite] ).text = "REPEAT UP TO";
                        ( TMP_Textos_GENERAL2JUG[TMP_texto2JRepiteTurno] ).text = ObjControljuego.GetComponent<ControlJuego>().NumRepiteLetra2Jug.ToString("#00") + " TURN.";
                        OBJ__Opciones2J[22].SetActive(true);
                        OBJ__Opciones2J[20].SetActive(false);
                        OBJ__Opciones2J[21].SetActive(false);
                    }
                }

                break;
            case 251://Menos vueltas
                // Mirror of code 250: one step back, with the same display rules.
                if (numValorRepiteTurno > 0)
                {
                    numValorRepiteTurno--;
                    ObjControljuego.GetComponent<ControlJuego>().NumRepiteLetra2Jug = valoresRepiteTurno2Jug[numValorRepiteTurno];
                }
                if (ObjControljuego.GetComponent<ControlJuego>().NumRepiteLetra2Jug == -1)
                {
                    OBJ__Opciones2J[16].SetActive(true); //REPETIR --SIN OPCION
                    OBJ__Opciones2J[17].SetActive(false);
                    OBJ__Opciones2J[18].SetActive(true);
                    OBJ__Opciones2J[19].SetActive(true);
                    OBJ__Opciones2J[20].SetActive(false);
                    OBJ__Opciones2J[21].SetActive(false);
                    OBJ__Opciones2J[22].SetActive(false);
                }
                else
                {                    
                    ( TMP_Textos_GENERAL2JUG[TMP_textoMasVueltas] ).text =  ObjControljuego.GetComponent<ControlJuego>().NumRepiteLetra2Jug.ToString("#00");
                    OBJ__Opciones2J[16].SetActive(false); //-------------------REPETIR
                    OBJ__Opciones2J[17].SetActive(true);
                    OBJ__Opciones2J[18].SetActive(false);
                    OBJ__Opciones2J[19].SetActive(false);
                    if (ObjControljuego.GetComponent<ControlJuego>().NumRepiteLetra2Jug == 0)
                    {
                        OBJ__Opciones2J[20].SetActive(true);
                        OBJ__Opciones2J[21].SetActive(true);
                        OBJ__Opciones2J[22].SetActive(false);
                    }
                    else if (ObjControljuego.GetComponent<ControlJuego>().IncIdioma == 0)
                    {
                       ( TMP_Textos_GENERAL2JUG[TMP_texto2JRepite] ).text = "REPITE HASTA";
                        if (ObjControljuego.GetComponent<ControlJuego>().NumRepiteLetra2Jug == 1)
                        {
                            ( TMP_Textos_GENERAL2JUG[TMP_texto2JRepiteTurno] ).text = ObjControljuego.GetComponent<ControlJuego>().NumRepiteLetra2Jug.ToString("#00") + " TURNO.";
                        }
                        else
                        {
                            ( TMP_Textos_GENERAL2JUG[TMP_texto2JRepiteTurno] ).text = ObjControljuego.GetComponent<ControlJuego>().NumRepiteLetra2Jug.ToString("#00") + " TURNOS.";
                        }

                        OBJ__Opciones2J[22].SetActive(true);
                        OBJ__Opciones2J[20].SetActive(false);
                        OBJ__Opciones2J[21].SetActive(false);
                    }
                    else
                    {
                        ( TMP_Textos_GENERAL2JUG[TMP_texto2JRepite] ).text = "REPEAT UP TO";
                        ( TMP_Textos_GENERAL2JUG[TMP_texto2JRepiteTurno] ).text = ObjControljuego.GetComponent<ControlJuego>().NumRepiteLetra2Jug.ToString("#00") + " TURN.";
                        OBJ__Opciones2J[22].SetActive(true);
                        OBJ__Opciones2J[20].SetActive(false);
                        OBJ__Opciones2J[21].SetActive(false);
                    }
                }
                break;
            case 300://Win1JUgSale
                // Sends 20 to the DemoGeneral panel and changes nothing else.
                Menuses[(int)enumMenu.DemoGeneral].GetComponent<MenejaMENUS>().estadoEle = 20;
                break;
            // Codes 301 to 305 each open a fixed web page through Abre_pagWEB.
            case 301:
                Abre_pagWEB("https://www.game-site.example/");
                break;
            case 302:
                Abre_pagWEB("https://studio.example/ahorcado-3d-hangedman-3d");
                break;
            case 303:
                Abre_pagWEB("https://www.game-site.example/demo/");
                break;
            case 305://BOTON STEAM
                Abre_pagWEB("https://store.steampowered.com/app/STEAM_APP_ID/Ahorcado_3D__Hangedman_3D/");
                break;
            case 311://MINIGAME OFF
                // Shows button 49 + IncIdioma and closes both minigame panels with the usual state
                // checks. It then clears SiNewMiniJuego1J, which Update state 20 and code 42 read.
                Botoneses[49 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(true);
                Botoneses[51 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(false);
                Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<MenejaMENUS>().estadoEle = 3;
                Menuses[(int)enumMenu.NWinMiniG1JugInfo].GetComponent<MenejaMENUS>().estadoEle = 3;
                if (Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<ControlNewMiniJuego>().estadoEle > 6 && Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<ControlNewMiniJuego>().estadoEle < 10)
                {
                    Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<ControlNewMiniJuego>().estadoEle = 12;
                }
                if (Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<ControlNewMiniJuego>().estadoEle < 0)
                {
                    Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<ControlNewMiniJuego>().estadoEle = 13;
                }
                ObjControljuego.GetComponent<ControlJuego>().SiNewMiniJuego1J = false;

                break;
            case 312://MINIGAME ON
                // Shows button 51 + IncIdioma, opens the minigame panel and sets SiNewMiniJuego1J.
                Botoneses[49 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(false);
                Botoneses[51 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(true);
                Menuses[(int)enumMenu.NWinMiniG1JugGen].GetComponent<MenejaMENUS>().estadoEle = 1;
                ObjControljuego.GetComponent<ControlJuego>().SiNewMiniJuego1J = true;
                break;
            case 400://Menu Blindaje con fundido de 2 jugadores
                // Closes page three, sets ControlJuego to 2010 and parks this machine on 210,
                // which has no case in Update.
                Menuses[(int)enumMenu.Opc2Part3].GetComponent<MenejaMENUS>().estadoEle = 3;
                ObjControljuego.GetComponent<ControlJuego>().EstadoControlJuego = 2010;
                estadoEle = 210;
                break;
            case 6666://Pantalla de salida
                // Writes 6668 to ControlJuego only; estadoEle stays as it was.
                ObjControljuego.GetComponent<ControlJuego>().EstadoControlJuego = 6668;
                break;
            case 6667://sale y ya cierra pantalla
                // Hands over to Update, which closes the exit panel and then waits for it to
                // report 0.
                estadoEle = 6667;
                break;
        }
    }

    /// <summary>
    /// Writes textoTMP into the one-player text fields chosen by cualtexto. Some selectors write
    /// two or three fields at once so the copies on different panels agree, and selectors 2 and 3
    /// add IncIdioma to reach the field for the current language. A selector with no case does
    /// nothing.
    /// </summary>
    public void Actualiza_TEXTOS_TMP(int cualtexto ,string textoTMP)
    {
        switch (cualtexto) {
            case 0:
                ( TMP_Textos_GENERAL[0] ).text = textoTMP;
                break;
            case 1:
                ( TMP_Textos_GENERAL[1] ).text = textoTMP;
                break;
            // When ControlJuego.SinModoRelax is false, selector 2 writes "***" instead of the text
            // passed in.
            case TMP_textoTiempoActual:
                if (ObjControljuego.GetComponent<ControlJuego>().SinModoRelax)
                {
                    ( TMP_Textos_GENERAL[2 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma] ).text = textoTMP;
                }
                else
                {
                    ( TMP_Textos_GENERAL[2 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma] ).text = "***";
                }                
                break;
            case 3:
                 (TMP_Textos_GENERAL[4 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma] ).text = textoTMP;
                break;
            case 4:
                (TMP_Textos_GENERAL[8]).text = textoTMP;
                break;
            case TMP_texto1Tiempos:
                 (TMP_Textos_GENERAL[9]).text = textoTMP;
                 (TMP_Textos_GENERAL[10]).text = textoTMP;
                break;
            case TMP_texto1Decimales:
                 (TMP_Textos_GENERAL[11]).text = textoTMP;
                 (TMP_Textos_GENERAL[12]).text = textoTMP;
                break;
            case TMP_texto1Pistas:
                 (TMP_Textos_GENERAL[13]).text = textoTMP;
                 (TMP_Textos_GENERAL[14]).text = textoTMP;
                break;
            case TMP_texto1PistaDecimales:
                 (TMP_Textos_GENERAL[15]).text = textoTMP;
                 (TMP_Textos_GENERAL[16]).text = textoTMP;
                break;
            // Selectors 9 to 11 each write one field on each of two panels: 17/24, 18/25 and
            // 19/26.
            case TMP_texto1Monedas:
                 (TMP_Textos_GENERAL[17]).text = textoTMP;
                 (TMP_Textos_GENERAL[24]).text = textoTMP;
                break;
            case TMP_texto1MasPiste:
                 (TMP_Textos_GENERAL[18]).text = textoTMP;
                 (TMP_Textos_GENERAL[25]).text = textoTMP;
                break;
            case TMP_texto1PistaDecimales2:
                 (TMP_Textos_GENERAL[19]).text = textoTMP;
                 (TMP_Textos_GENERAL[26]).text = textoTMP;
                break;
            case 12:
                 (TMP_Textos_GENERAL[20]).text = textoTMP;
                break;
            // Selector 13 writes three fields: 21, 27 and 28.
            case 13:
                 (TMP_Textos_GENERAL[21]).text = textoTMP;
                 (TMP_Textos_GENERAL[27]).text = textoTMP;
                 (TMP_Textos_GENERAL[28]).text = textoTMP;
                break;
            case 14:
                 (TMP_Textos_GENERAL[22]).text = textoTMP;
                break;
            case 15:
                 (TMP_Textos_GENERAL[23]).text = textoTMP;
                break;
            // EligeFrase must run before PlaySGStts, because it sets numFrasesEleg, which selects
            // the phrase passed on.
            case TMP_textoFrasesGeneral:
                ( TMP_Textos_GENERAL[TMP_textoFrasesGeneral]).text = EligeFrase();
                MixerSonido.GetComponent<ManejaSoundMIX>().PlaySGStts(0,ListaFrasesTmp2[numFrasesEleg],0);
                break;

        }
    }

    /// <summary>
    /// Picks a random phrase not used since the last reset, retrying Random.Range until it lands on
    /// an unused slot. After marking the pick, if fewer than ten phrases remain unused, every flag
    /// is cleared; with numFrasesT above zero the retry loop therefore always has unused slots to
    /// find. With 50 phrases, the 41st pick leaves 9 unused and triggers the reset.
    /// </summary>
    public string EligeFrase()
    {
        string fraaseEleg = "";
        // Random.Range with int bounds excludes the upper bound, so the index runs from 0 to
        // numFrasesT - 1.
        numFrasesEleg = UnityEngine.Random.Range(0, numFrasesT);
        fraaseEleg = ListaFrasesTmp2[numFrasesEleg];
        while (FraseUsada[numFrasesEleg])
        {
            numFrasesEleg = UnityEngine.Random.Range(0, numFrasesT);
            fraaseEleg = ListaFrasesTmp2[numFrasesEleg];
        }
        FraseUsada[numFrasesEleg] = true;
        numFrasesUsadas++;

        // With numFrasesT under 10 this test is true after every pick, so every phrase is free
        // again on each call.
        if ((numFrasesT - numFrasesUsadas) < 10)
        {
            numFrasesUsadas = 0;
            for (int i = 0; i < numFrasesT; i++)
            {
                FraseUsada[i] = false;
            }
        }

        return fraaseEleg;

    }

    /// <summary>
    /// Refreshes the in-game scoreboard from its arguments. When SinModoRelax is true it shows the
    /// score and, with SiConPistas, the hint price; otherwise it shows the elapsed time and, with
    /// SiConPistas, NumPistasRelax. Both branches then have the hint clock check itself and draw
    /// the gallows for NumFallos.
    /// </summary>
    public void Actualiza_Marcador_juego1j(float tiempoJuego1J, int puntuacion1J,int PrecioPista,int NumPistasRelax,bool SinModoRelax,bool SiConPistas,int NumFallos)
    {
        if (SinModoRelax)
        {
            // The score is split into groups of three with #000: 1234567 gives 001.234.567, and 5
            // gives 000.000.005.
            Actualiza_TEXTOS_TMP(TMP_texto1Decimales,(puntuacion1J / 1000000).ToString("#000") + "." + ((puntuacion1J / 1000) % 1000).ToString("#000") + "." + (puntuacion1J % 1000).ToString("#000"));
            if (SiConPistas)
            {
               // Uses the same grouping for the price: PrecioPista 12345 gives 012.345.
               Actualiza_TEXTOS_TMP(TMP_texto1PistaDecimales, (PrecioPista / 1000).ToString("#000") + "." + (PrecioPista % 1000).ToString("#000")) ;
            }
        }
        else
        {
            // Seconds are floored, so 59.9 counts as 59.
            int cronometroTimeEvent = UnityEngine.Mathf.FloorToInt(tiempoJuego1J);

            int segundosEALO = cronometroTimeEvent % 60;
            int minutosEALO = (cronometroTimeEvent / 60) % 60;
            int horasEALO = (cronometroTimeEvent / 3600) % 24;
            // Days wrap at 100: 93784 seconds show as 01:02:03:04, and exactly 100 days shows 00
            // again.
            int diasEALO = (cronometroTimeEvent / 86400) % 100;
            Actualiza_TEXTOS_TMP(TMP_texto1Tiempos, diasEALO.ToString("#00") + ":" + horasEALO.ToString("#00") + ":" + minutosEALO.ToString("#00") + ":" + segundosEALO.ToString("#00")) ;
            if (SiConPistas)
            {
                // Uses the same grouping for the count: 2500 gives 002.500.
                Actualiza_TEXTOS_TMP(TMP_texto1Pistas, (NumPistasRelax / 1000).ToString("#000") + "." + (NumPistasRelax % 1000).ToString("#000")) ;
            }
        }
        // Entries 2 and 3 of Obj_BotonPistas are the language pair. comprueba_Pistas runs after
        // the new values have been written.
        Obj_BotonPistas[2 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].GetComponent<MueveRelojPista>().comprueba_Pistas();
        ObjHorcaMenu.GetComponent<PonHorcaMenu>().actualiza_horcamenu(NumFallos);

    }

    /// <summary>
    /// Moves option values between the widgets and ControlJuego, in a direction set by cual. Cases
    /// 0, 2, 4, 6 and 10 fill widgets from ControlJuego, cases 1, 3 and 5 read widgets into it, and
    /// case 8 does both for one toggle. Callers read the page they are leaving before filling the
    /// next one, as codes 13 and 15 do, and a value without a case does nothing.
    /// </summary>
    public void maneja_opciones(int cual)
    {

        switch (cual)
        {

            // Case 0 fills the one-player options page: pictures from tipohorca and tipoescenario,
            // the time text, and the toggles from the ControlJuego flags.
            case 0:
                ObjFotoTipoHorca[0].GetComponent<ManejaFotoOpc1Jug>().cambiatipohorca(ObjControljuego.GetComponent<ControlJuego>().tipohorca);
                ObjFotoTipoHorca[1].GetComponent<ManejaFotoOpc1JugDeco>().cambiatipoDeco(ObjControljuego.GetComponent<ControlJuego>().tipoescenario);
                Actualiza_TEXTOS_TMP(TMP_textoTiempoActual, ObjControljuego.GetComponent<ControlJuego>().TiempoxTurno.ToString("#000"));
                

                // Only the current language's toggle in each pair is set; the other toggle keeps
                // whatever it held.
                Toggle_Opciones1J[ObjControljuego.GetComponent<ControlJuego>().IncIdioma].isOn = ObjControljuego.GetComponent<ControlJuego>().SiConPistas;
                Toggle_Opciones1J[2 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].isOn = ObjControljuego.GetComponent<ControlJuego>().SiPalabraLarga;
                Toggle_Opciones1J[4 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].isOn = ObjControljuego.GetComponent<ControlJuego>().SiVocales;
                Toggle_Opciones1J[10 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].isOn = ObjControljuego.GetComponent<ControlJuego>().SiPalabrasMasUsadas;
                Toggle_Opciones1J[8 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].isOn = ObjControljuego.GetComponent<ControlJuego>().SinModoRelax;
                if (ObjControljuego.GetComponent<ControlJuego>().SinModoRelax)
                {
                    OBJ__Opciones1J[12].SetActive(true);
                    OBJ__Opciones1J[13].SetActive(true);
                }
                else
                {
                    OBJ__Opciones1J[12].SetActive(false);
                    OBJ__Opciones1J[13].SetActive(false);
                }
                break;
            // Case 1 reads the five toggles into ControlJuego, then shows one indicator of each
            // pair. It shows 2 + IncIdioma when SinModoRelax is true or IncIdioma otherwise, 4 +
            // IncIdioma with SiConPistas or 6 + IncIdioma without it, and with SiConPistas also 10
            // + IncIdioma or 8 + IncIdioma by SinModoRelax.
            case 1:
                ObjControljuego.GetComponent<ControlJuego>().SiConPistas = Toggle_Opciones1J[ObjControljuego.GetComponent<ControlJuego>().IncIdioma].isOn;
                ObjControljuego.GetComponent<ControlJuego>().SiPalabraLarga = Toggle_Opciones1J[2 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].isOn;
                ObjControljuego.GetComponent<ControlJuego>().SiVocales = Toggle_Opciones1J[4 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].isOn;
                ObjControljuego.GetComponent<ControlJuego>().SiPalabrasMasUsadas = Toggle_Opciones1J[10 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].isOn;
                ObjControljuego.GetComponent<ControlJuego>().SinModoRelax = Toggle_Opciones1J[8 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].isOn;
                if (ObjControljuego.GetComponent<ControlJuego>().SinModoRelax)
                {
                    OBJ__Opciones1J[2 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(true);
                    OBJ__Opciones1J[ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(false);
                }
                else
                {
                    OBJ__Opciones1J[ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(true);
                    OBJ__Opciones1J[2 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(false);
                }
                if (ObjControljuego.GetComponent<ControlJuego>().SiConPistas)
                {
                    OBJ__Opciones1J[4 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(true);
                    OBJ__Opciones1J[6 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(false);

                    if (ObjControljuego.GetComponent<ControlJuego>().SinModoRelax)
                    {
                        OBJ__Opciones1J[10 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(true);
                        OBJ__Opciones1J[8 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(false);
                    }
                    else
                    {
                        OBJ__Opciones1J[8 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(true);
                        OBJ__Opciones1J[10 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(false);
                    }
                }
                else
                {
                    OBJ__Opciones1J[6 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(true);
                    OBJ__Opciones1J[4 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(false);
                }
                // A name is used only if it is longer than one character; "A" or an empty field
                // falls back to JUGADOR or PLAYER by language. An accepted name is stored in upper
                // case via string.ToUpper.
                if ((( TMP_Textos_GENERAL[TMP_textoNameEntrada + ObjControljuego.GetComponent<ControlJuego>().IncIdioma] )).text.Length > 1)
                {
                    ObjControljuego.GetComponent<ControlJuego>().Nombre1Jug = (( TMP_Textos_GENERAL[TMP_textoNameEntrada + ObjControljuego.GetComponent<ControlJuego>().IncIdioma ] )).text.ToUpper();
                }
                else
                {
                    if (ObjControljuego.GetComponent<ControlJuego>().IncIdioma == 0)
                    {
                        ObjControljuego.GetComponent<ControlJuego>().Nombre1Jug = "JUGADOR";
                    }
                    else
                    {
                        ObjControljuego.GetComponent<ControlJuego>().Nombre1Jug = "PLAYER";
                    }
                }
                if (ObjControljuego.GetComponent<ControlJuego>().SinModoRelax)
                {
                    OBJ__Opciones1J[12].SetActive(true);
                    OBJ__Opciones1J[13].SetActive(true);
                }
                else
                {
                    OBJ__Opciones1J[12].SetActive(false);
                    OBJ__Opciones1J[13].SetActive(false);
                }

                break;

            // Case 2 refreshes the two-player pictures and the SiTipoPalabraOHorca2Jug pair. Names
            // longer than one character are written in upper case to positions 0/1 and 2/3 by
            // language.
            case 2:
                ObjFotoTipoHorca[2].GetComponent<ManejaFotoOpc2Jug>().cambiatipohorca(ObjControljuego.GetComponent<ControlJuego>().tipohorca1j);
                ObjFotoTipoHorca[3].GetComponent<ManejaFotoOpc2Jug>().cambiatipohorca(ObjControljuego.GetComponent<ControlJuego>().tipohorca2j);
                if (ObjControljuego.GetComponent<ControlJuego>().SiTipoPalabraOHorca2Jug)
                {
                    OBJ__Opciones2J[23].SetActive(false);
                    OBJ__Opciones2J[24].SetActive(true);
                }
                else
                {
                    OBJ__Opciones2J[23].SetActive(true);
                    OBJ__Opciones2J[24].SetActive(false);
                }

                ObjFotoTipoHorca[4].GetComponent<ManejaFotoOpc1JugDeco>().cambiatipoDeco(ObjControljuego.GetComponent<ControlJuego>().tipoescenario);

                if (ObjControljuego.GetComponent<ControlJuego>().Nombre1Jug2Jug.Length > 1)
                {
                    ( TMP_Textos_GENERAL2JUG[TMP_nombreJ1Menu + ObjControljuego.GetComponent<ControlJuego>().IncIdioma] ).text = ConvertirMAYUSCULAS(ObjControljuego.GetComponent<ControlJuego>().Nombre1Jug2Jug);

                }
                if (ObjControljuego.GetComponent<ControlJuego>().Nombre2Jug2Jug.Length > 1)
                {
                    ( TMP_Textos_GENERAL2JUG[TMP_nombreJ1Menu + 2 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma] ).text = ConvertirMAYUSCULAS(ObjControljuego.GetComponent<ControlJuego>().Nombre2Jug2Jug);
                }
                break;
            // Case 3 is the reverse: field text longer than one character is copied to
            // ControlJuego in upper case, and shorter text leaves the stored name unchanged.
            case 3:
                if (( TMP_Textos_GENERAL2JUG[TMP_nombreJ1Menu + ObjControljuego.GetComponent<ControlJuego>().IncIdioma] ).text.Length > 1)
                {
                    ObjControljuego.GetComponent<ControlJuego>().Nombre1Jug2Jug = ConvertirMAYUSCULAS(( TMP_Textos_GENERAL2JUG[TMP_nombreJ1Menu + ObjControljuego.GetComponent<ControlJuego>().IncIdioma] ).text);


                }
                if (( TMP_Textos_GENERAL2JUG[TMP_nombreJ1Menu + 2 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma] ).text.Length > 1)
                {
                    ObjControljuego.GetComponent<ControlJuego>().Nombre2Jug2Jug = ConvertirMAYUSCULAS(( TMP_Textos_GENERAL2JUG[TMP_nombreJ1Menu + 2 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma] ).text);
                }
                break;
            case 4://nuevo menu opciones 2 jug
                // A name of one character or less is shown as the language's default, but
                // ControlJuego's stored name is not changed.
                if (ObjControljuego.GetComponent<ControlJuego>().Nombre1Jug2Jug.Length > 1)
                {
                    ( TMP_Textos_GENERAL2JUG[TMP_nombreJ1Opciones] ).text = ObjControljuego.GetComponent<ControlJuego>().Nombre1Jug2Jug;
                }
                else
                {
                    if (ObjControljuego.GetComponent<ControlJuego>().IncIdioma == 0)
                    {
                        ( TMP_Textos_GENERAL2JUG[TMP_nombreJ1Opciones] ).text = "JUGADORUNO";
                    }
                    else
                    {
                        ( TMP_Textos_GENERAL2JUG[TMP_nombreJ1Opciones] ).text = "PLAYERONE";
                    }
                }
                if (ObjControljuego.GetComponent<ControlJuego>().Nombre2Jug2Jug.Length > 1)
                {
                    ( TMP_Textos_GENERAL2JUG[TMP_nombreJ1Opciones + 1] ).text = ObjControljuego.GetComponent<ControlJuego>().Nombre2Jug2Jug;
                }
                else
                {
                    if (ObjControljuego.GetComponent<ControlJuego>().IncIdioma == 0)
                    {
                        ( TMP_Textos_GENERAL2JUG[TMP_nombreJ1Opciones + 1] ).text = "JUGADORDOS";
                    }
                    else
                    {
                        ( TMP_Textos_GENERAL2JUG[TMP_nombreJ1Opciones + 1] ).text = "PLAYERTWO";
                    }
                }
                Toggle_Opciones2J[ObjControljuego.GetComponent<ControlJuego>().IncIdioma].isOn = ObjControljuego.GetComponent<ControlJuego>().SiConPistas2Jug;
                Toggle_Opciones2J[2 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].isOn = ObjControljuego.GetComponent<ControlJuego>().SiPalabraLarga2Jug;
                Toggle_Opciones2J[4 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].isOn = ObjControljuego.GetComponent<ControlJuego>().SiVocales2Jug;
                Toggle_Opciones2J[6 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].isOn = ObjControljuego.GetComponent<ControlJuego>().SinModoRelax2Jug;
                // Entries 2 and 3 appear only while SinModoRelax2Jug is true.
                if (ObjControljuego.GetComponent<ControlJuego>().SinModoRelax2Jug)
                {
                    OBJ__Opciones2J[2].SetActive(true);
                    OBJ__Opciones2J[3].SetActive(true);
                    ( TMP_Textos_GENERAL2JUG[TMP_textoTiempoturno] ).text = ObjControljuego.GetComponent<ControlJuego>().TiempoxTurno2Jug.ToString("#000");
                    ( TMP_Textos_GENERAL2JUG[TMP_textoTiempoturno2] ).text = ObjControljuego.GetComponent<ControlJuego>().TiempoxTurno2Jug.ToString("#000");
                }
                else
                {
                    OBJ__Opciones2J[2].SetActive(false);
                    OBJ__Opciones2J[3].SetActive(false);
                    ( TMP_Textos_GENERAL2JUG[TMP_textoTiempoturno] ).text = "***";
                }
                break;
            // Case 5 copies the four page-two toggles into ControlJuego without redrawing
            // anything.
            case 5:
                ObjControljuego.GetComponent<ControlJuego>().SiConPistas2Jug = Toggle_Opciones2J[ObjControljuego.GetComponent<ControlJuego>().IncIdioma].isOn;
                ObjControljuego.GetComponent<ControlJuego>().SiPalabraLarga2Jug = Toggle_Opciones2J[2 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].isOn;
                ObjControljuego.GetComponent<ControlJuego>().SiVocales2Jug = Toggle_Opciones2J[4 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].isOn;
                ObjControljuego.GetComponent<ControlJuego>().SinModoRelax2Jug = Toggle_Opciones2J[6 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].isOn;
                break;
            case 6://Actualiza campos con nombre y menu opciones juego
                if (ObjControljuego.GetComponent<ControlJuego>().Nombre1Jug2Jug.Length > 1)
                {
                    ( TMP_Textos_GENERAL2JUG[TMP_nombreJ1Menu2] ).text = ObjControljuego.GetComponent<ControlJuego>().Nombre1Jug2Jug;
                }
                else
                {
                    if (ObjControljuego.GetComponent<ControlJuego>().IncIdioma == 0)
                    {
                        ( TMP_Textos_GENERAL2JUG[TMP_nombreJ1Menu2] ).text = "JUGADORUNO";
                    }
                    else
                    {
                        ( TMP_Textos_GENERAL2JUG[TMP_nombreJ1Menu2] ).text = "PLAYERONE";
                    }
                }
                if (ObjControljuego.GetComponent<ControlJuego>().Nombre2Jug2Jug.Length > 1)
                {
                    ( TMP_Textos_GENERAL2JUG[TMP_nombreJ1Menu2 + 1] ).text = ObjControljuego.GetComponent<ControlJuego>().Nombre2Jug2Jug;
                }
                else
                {
                    if (ObjControljuego.GetComponent<ControlJuego>().IncIdioma == 0)
                    {
                        ( TMP_Textos_GENERAL2JUG[TMP_nombreJ1Menu2 + 1] ).text = "JUGADORDOS";
                    }
                    else
                    {
                        ( TMP_Textos_GENERAL2JUG[TMP_nombreJ1Menu2 + 1] ).text = "PLAYERTWO";
                    }
                }
                ( TMP_Textos_GENERAL2JUG[TMP_textoNUMTURNOS] ).text = ObjControljuego.GetComponent<ControlJuego>().NumRondas2jug.ToString("#000");
                // These use the same layouts as codes 220 to 222 and 230 to 232, so reopening the
                // page shows the choices stored in ControlJuego. Any other value leaves those
                // objects as they are.
                switch (ObjControljuego.GetComponent<ControlJuego>().TipoStart2jug)
                {
                    case 0:
                        OBJ__Opciones2J[4].SetActive(false);
                        OBJ__Opciones2J[5].SetActive(true);
                        OBJ__Opciones2J[6].SetActive(true);
                        OBJ__Opciones2J[7].SetActive(true);
                        OBJ__Opciones2J[8].SetActive(false);
                        OBJ__Opciones2J[9].SetActive(false);
                        break;
                    case 1:
                        OBJ__Opciones2J[4].SetActive(true);
                        OBJ__Opciones2J[5].SetActive(true);
                        OBJ__Opciones2J[6].SetActive(false);
                        OBJ__Opciones2J[7].SetActive(false);
                        OBJ__Opciones2J[8].SetActive(false);
                        OBJ__Opciones2J[9].SetActive(true);
                        break;
                    case 2:
                        OBJ__Opciones2J[4].SetActive(true);
                        OBJ__Opciones2J[5].SetActive(false);
                        OBJ__Opciones2J[6].SetActive(true);
                        OBJ__Opciones2J[7].SetActive(false);
                        OBJ__Opciones2J[8].SetActive(true);
                        OBJ__Opciones2J[9].SetActive(false);
                        break;
                }
                switch (ObjControljuego.GetComponent<ControlJuego>().TipoNextRound2Jug)
                {
                    case 0:
                        OBJ__Opciones2J[10].SetActive(false);
                        OBJ__Opciones2J[11].SetActive(true);
                        OBJ__Opciones2J[12].SetActive(true);
                        OBJ__Opciones2J[13].SetActive(true);
                        OBJ__Opciones2J[14].SetActive(false);
                        OBJ__Opciones2J[15].SetActive(false);
                        break;
                    case 1:
                        OBJ__Opciones2J[10].SetActive(true);
                        OBJ__Opciones2J[11].SetActive(false);
                        OBJ__Opciones2J[12].SetActive(true);
                        OBJ__Opciones2J[13].SetActive(false);
                        OBJ__Opciones2J[14].SetActive(true);
                        OBJ__Opciones2J[15].SetActive(false);
                        break;
                    case 2:
                        OBJ__Opciones2J[10].SetActive(true);
                        OBJ__Opciones2J[11].SetActive(true);
                        OBJ__Opciones2J[12].SetActive(false);
                        OBJ__Opciones2J[13].SetActive(false);
                        OBJ__Opciones2J[14].SetActive(false);
                        OBJ__Opciones2J[15].SetActive(true);
                        break;
                }
                // Uses the same repeat display as codes 250 and 251.
                if (ObjControljuego.GetComponent<ControlJuego>().NumRepiteLetra2Jug == -1)
                {
                    OBJ__Opciones2J[16].SetActive(true); //REPETIR
                    OBJ__Opciones2J[17].SetActive(false);
                    OBJ__Opciones2J[18].SetActive(true);
                    OBJ__Opciones2J[19].SetActive(true);
                    OBJ__Opciones2J[20].SetActive(false);
                    OBJ__Opciones2J[21].SetActive(false);
                    OBJ__Opciones2J[22].SetActive(false);
                }
                else
                {
                    ( TMP_Textos_GENERAL2JUG[TMP_textoMasVueltas] ).text = ObjControljuego.GetComponent<ControlJuego>().NumRepiteLetra2Jug.ToString("#00");                   
                    OBJ__Opciones2J[16].SetActive(false); //-------------------REPETIR
                    OBJ__Opciones2J[17].SetActive(true);
                    OBJ__Opciones2J[18].SetActive(false);
                    OBJ__Opciones2J[19].SetActive(false);
                    if (ObjControljuego.GetComponent<ControlJuego>().NumRepiteLetra2Jug == 0)
                    {
                        OBJ__Opciones2J[20].SetActive(true);
                        OBJ__Opciones2J[21].SetActive(true);
                        OBJ__Opciones2J[22].SetActive(false);
                    }
                    else if (ObjControljuego.GetComponent<ControlJuego>().IncIdioma == 0)
                    {
                       ( TMP_Textos_GENERAL2JUG[TMP_texto2JRepite] ).text = "REPITE HASTA";
                        if (ObjControljuego.GetComponent<ControlJuego>().NumRepiteLetra2Jug == 1)
                        {
                            ( TMP_Textos_GENERAL2JUG[TMP_texto2JRepiteTurno] ).text = ObjControljuego.GetComponent<ControlJuego>().NumRepiteLetra2Jug.ToString("#00") + " TURNO.";
                        }
                        else
                        {
                            ( TMP_Textos_GENERAL2JUG[TMP_texto2JRepiteTurno] ).text = ObjControljuego.GetComponent<ControlJuego>().NumRepiteLetra2Jug.ToString("#00") + " TURNOS.";
                        }
                        OBJ__Opciones2J[22].SetActive(true);
                        OBJ__Opciones2J[20].SetActive(false);
                        OBJ__Opciones2J[21].SetActive(false);
                    }
                    else
                    {
                        ( TMP_Textos_GENERAL2JUG[TMP_texto2JRepite] ).text = "REPEAT UP TO";
                        ( TMP_Textos_GENERAL2JUG[TMP_texto2JRepiteTurno] ).text = ObjControljuego.GetComponent<ControlJuego>().NumRepiteLetra2Jug.ToString("#00") + " TURN.";
                        OBJ__Opciones2J[22].SetActive(true);
                        OBJ__Opciones2J[20].SetActive(false);
                        OBJ__Opciones2J[21].SetActive(false);
                    }
                }
                break;
            // Case 8 copies toggle 6 + IncIdioma into SinModoRelax2Jug and shows or hides the time
            // controls to match.
            case 8:
                ObjControljuego.GetComponent<ControlJuego>().SinModoRelax2Jug = Toggle_Opciones2J[6 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].isOn;
                if (Toggle_Opciones2J[6 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].isOn)
                {
                    OBJ__Opciones2J[2].SetActive(true);
                    OBJ__Opciones2J[3].SetActive(true);
                    ( TMP_Textos_GENERAL2JUG[TMP_textoTiempoturno] ).text = ObjControljuego.GetComponent<ControlJuego>().TiempoxTurno2Jug.ToString("#000");
                    ( TMP_Textos_GENERAL2JUG[TMP_textoTiempoturno2] ).text = ObjControljuego.GetComponent<ControlJuego>().TiempoxTurno2Jug.ToString("#000");
                }
                else
                {
                    OBJ__Opciones2J[2].SetActive(false);
                    OBJ__Opciones2J[3].SetActive(false);
                    ( TMP_Textos_GENERAL2JUG[TMP_textoTiempoturno] ).text = "***";
                }
                break;
            case 10://Muestra estado panel sound
                // Unlike code 70, when SiSonidoGen is set this case also checks the main toggle,
                // so the panel opens showing the stored state.
                if (ObjControljuego.GetComponent<ControlJuego>().SiSonidoGen)
                {
                    Toggle_OpcionesSonido[0].isOn = true;
                    if (ObjControljuego.GetComponent<ControlJuego>().SiMusica)
                    {
                        Toggle_OpcionesSonido[1].isOn = true;
                    }
                    else
                    {
                        Toggle_OpcionesSonido[1].isOn = false;
                    }
                    if (ObjControljuego.GetComponent<ControlJuego>().SiSonidosJuego)
                    {
                        Toggle_OpcionesSonido[2].isOn = true;
                    }
                    else
                    {
                        Toggle_OpcionesSonido[2].isOn = false;
                    }
                    if (ObjControljuego.GetComponent<ControlJuego>().SiSonidoLetras)
                    {
                        Toggle_OpcionesSonido[3].isOn = true;
                    }
                    else
                    {
                        Toggle_OpcionesSonido[3].isOn = false;
                    }
                }
                else
                {
                    Toggle_OpcionesSonido[0].isOn = false;
                    Toggle_OpcionesSonido[1].isOn = false;
                    Toggle_OpcionesSonido[2].isOn = false;
                    Toggle_OpcionesSonido[3].isOn = false;
                }
                //ponvolumenes

                for (int i = 0; i < 4; i++)
                {
                    // Exactly four sliders and four Volumenes entries are read; if either array is
                    // shorter, this throws IndexOutOfRangeException.
                    SliderVoluSonido[i].value = ObjControljuego.GetComponent<ControlJuego>().Volumenes[i];
                }
                break;
        }
    }

    /// <summary>
    /// Sends ControlJuego's best results to the board under keys 1 to 7. Only key 6 uses the third
    /// argument, MAXNumTableros.
    /// </summary>
    public void actualizaPizarraMax()
    {
        ObjPizarraMax.GetComponent<ManejaPizarraMax>().actualizaTexto(1, ObjControljuego.GetComponent<ControlJuego>().MAXNumPalabrasAcer1J, 0);
        ObjPizarraMax.GetComponent<ManejaPizarraMax>().actualizaTexto(2, ObjControljuego.GetComponent<ControlJuego>().MAXNumPerfect1JP, 0);
        // The cast truncates the float, so 125.9 becomes 125.
        ObjPizarraMax.GetComponent<ManejaPizarraMax>().actualizaTexto(3, (int)ObjControljuego.GetComponent<ControlJuego>().MAXsegunderoJPartidaRelax, 0);
        ObjPizarraMax.GetComponent<ManejaPizarraMax>().actualizaTexto(4, ObjControljuego.GetComponent<ControlJuego>().MAXpuntuacion1J, 0);
        ObjPizarraMax.GetComponent<ManejaPizarraMax>().actualizaTexto(5, ObjControljuego.GetComponent<ControlJuego>().MAXNumMonedas, 0);
        ObjPizarraMax.GetComponent<ManejaPizarraMax>().actualizaTexto(6, ObjControljuego.GetComponent<ControlJuego>().MAXNumParejas, ObjControljuego.GetComponent<ControlJuego>().MAXNumTableros);
        // Seconds per word are sent as whole hundredths: 3.456 becomes 345.
        ObjPizarraMax.GetComponent<ManejaPizarraMax>().actualizaTexto(7, (int)(ObjControljuego.GetComponent<ControlJuego>().MAXsegTiempoxPalabra * 100f), 0);
    }

    /// <summary>
    /// Fills the win-screen counters: coins always, then the hint fields by SiConPistas and
    /// SinModoRelax, clearing whichever field does not apply.
    /// </summary>
    public void ActualizaMarcardorWIN_yMinigame()
    {
        string textoSALIDA = "";

        // #000 pads to three digits, so 7 coins show as 007.
        textoSALIDA = ObjControljuego.GetComponent<ControlJuego>().NumMonedas.ToString("#000");
        Actualiza_TEXTOS_TMP(TMP_texto1Monedas, textoSALIDA);

        if (ObjControljuego.GetComponent<ControlJuego>().SiConPistas)
        {
            if (ObjControljuego.GetComponent<ControlJuego>().SinModoRelax)
            {
                textoSALIDA = "";

                Actualiza_TEXTOS_TMP(TMP_texto1MasPiste, textoSALIDA);
                // Selector 10 is cleared and selector 11 gets the grouped price, so PrecioPista
                // 12345 shows as 012.345.
                textoSALIDA = (ObjControljuego.GetComponent<ControlJuego>().PrecioPista / 1000).ToString("#000") + "." + (ObjControljuego.GetComponent<ControlJuego>().PrecioPista % 1000).ToString("#000");

                Actualiza_TEXTOS_TMP(TMP_texto1PistaDecimales2, textoSALIDA);

            }
            else
            {
                // When SinModoRelax is false, NumPistasRelax goes to selector 10 and selector 11
                // is cleared.
                Actualiza_TEXTOS_TMP(TMP_texto1MasPiste, ObjControljuego.GetComponent<ControlJuego>().NumPistasRelax.ToString("#000"));
                Actualiza_TEXTOS_TMP(TMP_texto1PistaDecimales2, "");
            }
        }
        else
        {
            Actualiza_TEXTOS_TMP(TMP_texto1MasPiste, "");
            Actualiza_TEXTOS_TMP(TMP_texto1PistaDecimales2, "");
        }
    }
    /// <summary>
    /// Hands the address to Application.OpenURL, which opens it outside the game.
    /// </summary>
    public void Abre_pagWEB(string urlWebAbrir)
    {
        Application.OpenURL(urlWebAbrir);
    }

    /// <summary>
    /// The translation is received in a callback, which also stores it in palabra_traducida, since
    /// the string returned is whatever salida holds when the method returns. If there are several
    /// results, the last one is kept.
    /// </summary>
    public string Traduce(string entrada)
    {
        string salida = "";
        // Create("auto", "es") fixes Spanish as the target language whatever the game language is.
        UniLang.Translator.Create("auto", "es").Run(entrada, results =>
        {
            foreach (var result in results)
            {
                salida = palabra_traducida = result.translated;
            }
        });
       
        return salida;
    }

    /// <summary>
    /// Builds an upper-case copy one character at a time: lower-case letters go through
    /// char.ToUpper with the current culture and every other character is kept, so "ana-3" becomes
    /// "ANA-3". An empty string gives an empty string, and null throws NullReferenceException from
    /// the foreach.
    /// </summary>
    public string ConvertirMAYUSCULAS(string textoentrada)
    {
        string myPool = string.Empty;
        char c = ' ';
        foreach (char item in textoentrada)
        {
            if (char.IsLower(item))
                c = char.ToUpper(item);
            else
                c = item;
            myPool = myPool + c.ToString();
        }
        return myPool;
    }
        
    /// <summary>
    /// Coroutine that loads the phrase file for ControlJuego.Idioma, splits it on '\n' into
    /// ListaFrasesTmp2 and resets the used flags. It yields once before splitting and again after
    /// every tenth line, so a long file is spread over several frames. Only text followed by '\n'
    /// is stored; a final line without one stays in frasetemp.
    /// </summary>
    private IEnumerator LeeFrases()
    {
        // Only "ES" and "EN" load a file; any other value keeps whatever ListaFrasesTmp held
        // before.
        switch (ObjControljuego.GetComponent<ControlJuego>().Idioma)

        {
            case "ES":
                ListaFrasesTmp = fichero_Frases[0].text;
                break;
            case "EN":
                ListaFrasesTmp = fichero_Frases[1].text;
                break;
        }

        yield return null;

        // New arrays of numFrasesT slots replace the old ones, so every used flag starts cleared.
        ListaFrasesTmp2 = new string[numFrasesT];
        FraseUsada = new bool[numFrasesT];
        numFrasesUsadas = 0;
        frasetemp = "";
        numFrasesC = 0;


        int listafrasesleng;
        listafrasesleng = ListaFrasesTmp.Length;
        for (int contp = 0; contp < listafrasesleng; contp++)
        {
            if (ListaFrasesTmp[contp] == '\n')
            {
                // Each '\n' closes the current line, even an empty one, which is stored as an
                // empty string in the next slot.
                ListaFrasesTmp2[numFrasesC] = frasetemp;
                numFrasesC++;
                frasetemp = "";
                // Yields after the 10th, 20th, 30th stored line and so on.
                if (numFrasesC % 10 == 0)
                {
                    yield return null;
                }
            }
            else
            {
                frasetemp = frasetemp + ListaFrasesTmp[contp].ToString();
            }
        }

        yield return null;
    }
}
