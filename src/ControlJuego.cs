using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;


public class ControlJuego : MonoBehaviour
{
    /// <summary>
    /// Implicit values count up from Inicial = 0, so MenuPrincipal is 1, JuegoJug1Intro is 2 and so
    /// on. The code casts this enum only for Inicial; every other state appears as a plain number,
    /// so adding a member here does not by itself change which case runs.
    /// </summary>
    private enum enumEstadoCJuego
    {
        Inicial = 0,
        MenuPrincipal,
        JuegoJug1Intro,
        JuegoJug1IntroHold,
        JuegoJug1Principal,
        JuegoJug1WinIntro,
        JuegoJug1WinHold,
        JuegoJug1WinPSalir,
        JuegoJug1WinPSalirHold,
        JuegoJug1ReturnJuegoIntro,
        JuegoJug1RetJuegoHold,
        JuegoJug1PSalirMenuIntro,
        JuegoJug1PSalirMenuHold,
        JuegoJug1PSalirWinMenuI
    }

    /// <summary>
    /// The state Update dispatches on every frame. Besides Update, the methods lee_botonLetraJ,
    /// lee_botonVocal2J, lee_botonLetraJ2J, SumaFallo2jug and SumaFallo also write it to hand a
    /// result back. Several resting states (6, 8, 20, 27, 2007, 6667) do nothing, so the machine
    /// stays in them until a new value is written into this public field.
    /// </summary>
    [Space(10)]
    [Header("EstadoControlJuego")]
    public int EstadoControlJuego;
    //  0== estado inicial

    [Space(10)]
    [Header("Varibles GENERALES")]
    // el modo principal de operacion
    public int ModoJuego;
    // 0 = modo demo
    // 1 = modo juego
    // 2 = modo 2jug

    private bool siEligioIdioma;

    /// <summary>
    /// Game state saved when Escape opens the exit confirmation (6666) and restored by 6669, so
    /// cancelling resumes exactly where play was.
    /// </summary>
    [SerializeField] private int Ultimo_stadoControlJuego;
    /// <summary>
    /// Menu controller state saved alongside it, because 6666 overwrites the menu's estadoEle with
    /// 6666 to show the confirmation.
    /// </summary>
    [SerializeField] private int Ultimo_stadoMenu;

    /// <summary>
    /// Index into ObjEscenarios drawn in Start. Random.Range with int arguments excludes the upper
    /// bound, so the index is valid whenever the array is non-empty.
    /// </summary>
    public int tipoescenario;

    /// <summary>
    /// One hint button per language, indexed by IncIdioma (0 for ES, 1 for EN). Word resets and
    /// UsaPista set its estadoEle back to 0 and make it recheck the available hints.
    /// </summary>
    [SerializeField] private GameObject[] Obj_BotonPistas;
    

    //parametros del modo DEMO
    public bool SimodoDemo;
    /// <summary>
    /// Seconds counted toward the demo limit by the countdown block at the end of Update's game
    /// branch; Mira_Debug can set it back to zero.
    /// </summary>
    public float segunderoDEMO;
    /// <summary>
    /// Demo length in seconds. Start sets it to 60*60*20/20 = 3600, and a name code can cut it to
    /// 30. When TiempoDemo minus the rounded segunderoDEMO drops below zero, the state jumps to
    /// 998.
    /// </summary>
    public int TiempoDemo;
    // tiempo que dura el modo demo

    private bool TMPBandera;

    // valores del modo 1 juagador
    public int puntuacionBase;

    [Space(10)]
    [Header("Variables de UN JUGADOR")]
    //palabras a util en el juego 1jugador
    public int tipohorca;
    /// <summary>
    /// Current one-player word exactly as stored in PalabrasFin0. Letter buttons are matched
    /// against this string character by character.
    /// </summary>
    public string PalabraElegida1;
    /// <summary>
    /// Spanish only: the entry at the same index in PalabrasFin1, used for what is shown on screen.
    /// Revealing copies PalabraElegida2[i] for each matching position i of PalabraElegida1, so both
    /// words must have the same length.
    /// </summary>
    public string PalabraElegida2;
    /// <summary>
    /// Hidden form of PalabraElegida1: a '-' for each unrevealed position and the button letter
    /// where revealed. The word is complete when no '-' is left; for example CASA becomes -A-A
    /// after the A button.
    /// </summary>
    public string PalabraOcultaG;
    /// <summary>
    /// Spanish display twin of PalabraOcultaG, of the same length, filled from PalabraElegida2 at
    /// the revealed positions. In English it stays all dashes and PalabraOcultaG is shown instead.
    /// </summary>
    public string PalabraOcultaG2;
    /// <summary>
    /// Index of the current word in PalabrasFin0 and PalabraUsada.
    /// </summary>
    public int numElegidaPalabra;
    /// <summary>
    /// Seconds allowed per letter in timed mode. It is also the divisor in the score formulas of
    /// lee_botonLetraJ, so it must not be zero.
    /// </summary>
    public int TiempoxTurno;
    /// <summary>
    /// True selects the timed mode: a per-letter countdown that costs a miss when it reaches zero,
    /// points per letter, and hints paid from the score. False selects relax mode: a clock counting
    /// up, no letter points, and a stock of free hints in NumPistasRelax.
    /// </summary>
    public bool SinModoRelax;
    /// <summary>
    /// When true, each new word starts with the letters at StringsLetras indices 0, 4, 8, 14 and 20
    /// revealed through lee_botonVocalJ, which neither scores nor counts misses.
    /// </summary>
    public bool SiVocales;
    /// <summary>
    /// When true, Elige_palabra_dic redraws until the word has at least 9 characters.
    /// </summary>
    public bool SiPalabraLarga;
    public bool SiConPistas;
    /// <summary>
    /// When true, the draw is limited to the first longDic[0] (ES) or longDic[1] (EN) parsed words
    /// instead of the whole list.
    /// </summary>
    public bool SiPalabrasMasUsadas;
    public bool SiTipoPalabraOHorca;
    /// <summary>
    /// Misses on the current word, from 0 to 10; SumaFallo increments it and the tenth miss loses
    /// the word. It also indexes LetrasFallos, where the failed button is recorded before the
    /// increment.
    /// </summary>
    public int numFallos;
    /// <summary>
    /// Seconds left on the letter clock: TiempoxTurno minus the rounded segunderojuego. For
    /// example, 30 - round(12.6) = 17.
    /// </summary>
    public int tiempoJuego1J;
    public int puntuacion1J;
    public int puntuacion1JP;
    /// <summary>
    /// Relax-mode play time. Reiniciavariables(0) resets it for each new game, but it keeps running
    /// from one word to the next within a game.
    /// </summary>
    public float segunderoJPartidaRelax;
    /// <summary>
    /// Time spent on the current word, counted in state 4 in both modes unless paused. State 5
    /// keeps the smallest value in MAXsegTiempoxPalabra.
    /// </summary>
    public float segunderoTiempoxPalabra;

    /// <summary>
    /// Session records, set to 0 in Start and raised by the play code when beaten. Each rise
    /// refreshes the board through actualizaPizarraMax.
    /// </summary>
    public int MAXpuntuacion1J;
    public int MAXNumPalabrasAcer1J;
    public float MAXsegunderoJPartidaRelax;
    public int MAXNumPerfect1JP;
    public int MAXNumMonedas;
    public int MAXNumParejas;
    public int MAXNumTableros;
    /// <summary>
    /// Despite the MAX prefix this holds the fastest word time: it starts at 9999.99 and state 5
    /// lowers it.
    /// </summary>
    public float MAXsegTiempoxPalabra;


    //registro de letras fallidas
    public int[] LetrasFallos;

    /// <summary>
    /// One-player name. An empty name is replaced by JUGADOR or PLAYER depending on Idioma, and
    /// Mira_Debug checks it for codes each time state 2 starts a game.
    /// </summary>
    public string Nombre1Jug;
    /// <summary>
    /// Words solved in the current game, held at 999 at most.
    /// </summary>
    public int NumPalabrasAcer1JPun;
    public int NumPalabrasAcer1JPunP;
    /// <summary>
    /// Words solved with no misses. The G counter is not reset after Start; the P counter is reset
    /// with each new game.
    /// </summary>
    public int NumPerfect1JG;
    public int NumPerfect1JP;
    /// <summary>
    /// Hint cost in timed mode: 1000 at the start of a game, raised by UsaPista after every use.
    /// </summary>
    public int PrecioPista;
    /// <summary>
    /// Free hints in relax mode: 1 at the start of a game, plus one for each solved word up to
    /// 1000.
    /// </summary>
    public int NumPistasRelax;
    /// <summary>
    /// Coins. Each solved word adds 10 minus its misses, so 3 misses give 7, and the total is set
    /// to 999 once it would reach 1000.
    /// </summary>
    public int NumMonedas;
    public bool SiNewMiniJuego1J;
    public int NumParejas;
    public int NumTableros;
    public bool SiMiniJuego1J;
    public bool SinoSalioHorcaMiniG;
    public bool SinoClickoMinijuego;

    [Space(10)]
    [Header("Variables de DOS JUGADORES")]
    //palabras a util en el juego 2jugador
    public string PalabraElegida12Jug;
    public string PalabraElegida22Jug;
    public string PalabraOcultaG_2Jug;
    public string PalabraOcultaG2_2Jug;
    public int numElegidaPalabra2Jug;


    //tipos de juego
    //---modo relax :: (Tiempo por palabra (si se supera se cierra la palabra y son fallos por partes iguales)).
    //               :: (con pistas())
    //               :: (fallos a la hora quieras
    //               :: (maximo10fallosCadaJugador para cerrar la partida)
    //               :: (la palabra se cierra y se resetea si se supera el limite de tiempo )
    //---modo dificil :: (fin de la partida si se acaba el tiempo por palabra)(primer jugador que acaba la palabra antes de que acbaa el tiempo gana el turno)
    //	             :: (fallos minimo 3...... al pasar a la CUENTA ATRAS.)
    //               :: (maximo10fallosCadaJugador para cerrar la partida)
    
    public int NumRondas2jug;    //num de rondas
    public int NumRondaActual;   //ronda actual   
    public int TipoStart2jug;    //quien empieza  ::   aleatorio =2; jugador 0 =0; jugador 2 =1;
    public int TurnoActual2jug;  //turno actual   ::   aleatorio =-1; jugador =0; jugador 2 =1;
    /// <summary>
    /// Set in state 2013; together with TipoNextRound2Jug it decides who opens the next round in
    /// 2081.
    /// </summary>
    public int TurnoInicioRonda2jug; //quien empezo la ronda actual
    public int NumTurnoJ2j;      //num de turnos
    public int NumRepiteLetra2Jug;
    public int TipoNextRound2Jug;    //tipo de siguiente ronda ::     0= sigue el mismo que en la ronda 1...; 1= cambia de jugador para comenzar...; 2= son siempre aletarios los que empiezan
    public int TiempoxTurno2Jug;   //tiempo max. que dura un turno de un jugador.
    /// <summary>
    /// Seconds used in the current turn. It is reset on every correct letter and on each change of
    /// turn, so in timed mode the limit applies to each guess.
    /// </summary>
    public float segunderoTurno2J;
    
    /// <summary>
    /// True gives each turn a TiempoxTurno2Jug countdown and scores letters; false runs a separate
    /// relax clock for each player.
    /// </summary>
    public bool SinModoRelax2Jug;
    public bool SiVocales2Jug;
    public bool SiPalabraLarga2Jug;
    public bool SiConPistas2Jug;
    public bool SiTipoPalabraOHorca2Jug;
    

    /// <summary>
    /// Gallows style for each player, drawn from 0..7 in Start and redrawn until the two differ.
    /// </summary>
    public int tipohorca1j, tipohorca2j;
    /// <summary>
    /// Misses for each player in the two-player game. The first player to reach 10 ends the game
    /// (2050) and loses in 2051.
    /// </summary>
    public int numFallos2J1J, numFallos2J2J;
    /// <summary>
    /// Rounds won by each player, credited in 2081 to whoever completed the word.
    /// </summary>
    public int NumPalabrasAcer1J2J, NumPalabrasAcer2J2J;
    public int tiempoJuego2J1J, tiempoJuego2J2J;
    public int NumPerfect2J1J, NumPerfect2J2J;

    //registro de letras fallidas
    public int[] LetrasFallos2J1J;
    public int[] LetrasFallos2J2J;
    public string Nombre1Jug2Jug, Nombre2Jug2Jug;
    public int puntuacion1J2Jug, puntuacion2J2Jug;
    public float segunderoJPartidaRelax2j1j;
    public float segunderoJPartidaRelax2j2j;
    public int PrecioPista1J2Jug, PrecioPista2J2Jug;
    public int NumPistasRelax1J2Jug, NumPistasRelax2J2Jug;
    public int NumMonedas1J2Jug, NumMonedas2J2Jug;
    /// <summary>
    /// Pot that grows by one with every two-player miss, whether from a wrong letter or a timeout.
    /// </summary>
    public int NumMonedasBoten2Jug;

    /// <summary>
    /// ModoPausa1J stops the state-4 clocks and the letter-clock reset in lee_botonLetraJ; each
    /// reset state clears it.
    /// </summary>
    public bool ModoPausa1J, ModoPausa2J;

    [Space(10)]
    [Header("Otras variables GENERALES")]
    [SerializeField] private float segunderoG;
    [SerializeField] private int IntsegunderoG;
    /// <summary>
    /// Wait timer, restarted before the timed waits in 2014 (more than 4 s) and 2052 (more than 6
    /// s).
    /// </summary>
    private float segunderoSincro;
    /// <summary>
    /// Next scenery index for the demo-end rotation, wrapping modulo ObjEscenarios.Length.
    /// </summary>
    private int TmpContadorG;
    /// <summary>
    /// numpalabrasDic is the number of words parsed by leepalabras. numpalabrasDicBusq is the
    /// exclusive upper bound of the last word draw, and EligePalabraBotonMinijuego reuses it.
    /// </summary>
    [SerializeField] private int numpalabrasDic, numpalabrasDicBusq;
    /// <summary>
    /// Word text assets: [0] and [1] for ES, read as two character-aligned files, and [2] for EN.
    /// </summary>
    [SerializeField] private TextAsset[] ficheroPalabras;
    [SerializeField] private string[] ListaPalabras;
    /// <summary>
    /// Parsed words, one per accepted line; the letter buttons match against the characters of
    /// these strings.
    /// </summary>
    [SerializeField] public string[] PalabrasFin0;
    /// <summary>
    /// Spanish only: the second file's characters at the same offsets as each word in PalabrasFin0,
    /// used for display.
    /// </summary>
    [SerializeField] public string[] PalabrasFin1;
    /// <summary>
    /// One flag per parsed word, set when the word is drawn. The one-player, two-player and
    /// mini-game draws share these flags, and all of them are cleared when fewer than 500 unused
    /// words remain.
    /// </summary>
    [SerializeField] private bool[] PalabraUsada;
    [SerializeField] private int numPalabrasUsadas;
    /// <summary>
    /// Button letter table: button n matches the first character of StringsLetras[n]. UsaPista
    /// scans entries 0 to 26, so at least 27 are expected.
    /// </summary>
    [SerializeField] private string[] StringsLetras;
    /// <summary>
    /// Raised by leepalabras once the word arrays are filled; state 0 waits for it before moving
    /// on.
    /// </summary>
    [SerializeField] private bool finlecturafichero;
    private string palabratemp;
    private string palabratemp2;
    private bool sisaltapalabra;

    //idiioma
    public string Idioma;
    /// <summary>
    /// 0 for ES and 1 for EN. It selects the hint button and offsets sound ids, for example 9 +
    /// IncIdioma.
    /// </summary>
    public int IncIdioma;
    /// <summary>
    /// Which ListaPalabras entry is parsed: 0 for ES (with entry 1 read alongside it) or 2 for EN.
    /// </summary>
    private int IncFicheIdioma;

    [Space(10)]
    [Header("Variables OBJETOS GENERALES")]
    [SerializeField] private GameObject ObjControlTizos;
    [SerializeField] private GameObject ObjControlMenu;
    [SerializeField] private GameObject ObjCamara;
    /// <summary>
    /// Holds ControlNewMiniJuego, while the similarly named ObjControlMinijuego below holds
    /// ControlaMiniJuego; Reiniciavariables(0) restarts both.
    /// </summary>
    [SerializeField] private GameObject ObjControlMiniJuego;
    /// <summary>
    /// [0] holds the one-player ControlaPlataforma and [1] the two-player ControlaPlataforma02.
    /// Update drives them and polls them through their estadoEle numbers.
    /// </summary>
    [SerializeField] private GameObject[] ObjControlPlataformas;
    [SerializeField] private GameObject ObjControlaLuces;
    [SerializeField] private GameObject ObjManejaLetrasJuego;
    /// <summary>
    /// One letter keyboard per player. Each two-player key event updates both boards with mirrored
    /// codes: 1/2 for a hit and 4/3 for a miss.
    /// </summary>
    [SerializeField] private GameObject[] ObjManejaLetrasJuego2J;
    [SerializeField] private GameObject ObjPolvoFEscenario;
    [SerializeField] private GameObject ObjControlMinijuego;
    [SerializeField] private GameObject[] ObjDebug_varios;
    /// <summary>
    /// Text codes compared by Mira_Debug. Entries 0 to 16 are read, so at least 17 are needed.
    /// </summary>
    [SerializeField] private string[] ObjDebug_TXTcpde;
    /// <summary>
    /// Scenery variants; CambiaEscenario keeps exactly one of them active.
    /// </summary>
    [SerializeField] private GameObject[] ObjEscenarios;
    [SerializeField] private GameObject ObjPerfecto1J;
    [SerializeField] private GameObject ObjOPerfecto_ES;
    /// <summary>
    /// [0] and [1] are hidden when a two-player game starts; [2] and [3] are shown for ES and
    /// hidden for EN.
    /// </summary>
    [SerializeField] private GameObject[] ObjPerfecto1J_2J;

    //ESTADISTICAS
    [SerializeField] private int[] PalabrasXLenght;
    [SerializeField] private int[] PalabrasXLenght2;



    /// <summary>
    /// Set by UsaPista just before it reveals a letter, so the resulting call to lee_botonLetraJ
    /// gives no letter points; that call clears it on the hit.
    /// </summary>
    private bool Nopuntos;

    //variables de uso temporal 
    [Space(10)]
    [Header("Variables GENERALES de uso TEMPORAL")]
    private float segunderojuego;

    public TextMeshProUGUI fpsText;
    /// <summary>
    /// Smoothed frame time for the fps text: each frame moves it 10% of the way toward
    /// Time.deltaTime.
    /// </summary>
    public float mideltaTime;

    //informacion del los tipos de diccionarios
    //0= defecto
    //1= palabras Normales + ESP
    //2= palabras Kouseki + ESP
    //3 = palabras Normales + ENG
    //4 = palabras Kouseki + ENG
    public int[] longDic;
    /// <summary>
    /// [0] is shown at Start; [1] is shown while the exit confirmation is open.
    /// </summary>
    [SerializeField] private GameObject[] ImgLogoIni;
    [SerializeField] private TextMeshProUGUI[] TXT_FPS_DEMO;
    /// <summary>
    /// Every entry is activated in Start.
    /// </summary>
    [SerializeField] private GameObject[] ObjVarios;
    /// <summary>
    /// Word sign, reset with the hidden word's length whenever a one-player word is drawn.
    /// </summary>
    [SerializeField] private GameObject ObjCartelPalabra1J;

    //SONIDO
    //Music
    [Space(10)]
    [Header("Varibles SONIDO")]
    public bool SiSonidoGen;
    public bool SiMusica;
    public bool SiSonidosJuego;
    public bool SiSonidoLetras;
    //Volumenes 0=general 1=mus. 2=fondo 3=sonidos
    public float[] Volumenes;

    [SerializeField] private GameObject ObjRadiocasette;
    [SerializeField] private GameObject MixerSonido;

    /// <summary>
    /// Puts every counter, flag and record at its starting value and shows the starting objects.
    /// The language defaults to ES until Eligeidioma runs, and nothing leaves state 0 until the
    /// word parsing started by that call has finished.
    /// </summary>
    void Start()
    {
        numPalabrasUsadas = 0;
        segunderoJPartidaRelax2j1j = 0;
        segunderoJPartidaRelax2j2j = 0;

        siEligioIdioma = false;

        segunderoSincro = 0;

        //SONIDO
        SiMusica = true;
        SiSonidoGen = true;
        SiSonidosJuego = true;
        SiSonidoLetras = true;

        //lo primero es escoger idioma
        Idioma = "ES";

        //estado inicial
        EstadoControlJuego = (int)enumEstadoCJuego.Inicial;

        //el modo principal
        ModoJuego = 0;




        //SETUP PARA LAS ULTIMAS PRUEBAS ANTES DE SU PUBLICACION---------------------------
        for (int icnt=0;icnt < ObjVarios.Length; icnt++)
        {
            ObjVarios[icnt].SetActive(true);
            
        }
        ImgLogoIni[0].SetActive(true);
        ImgLogoIni[1].SetActive(false);
        ObjCamara.SetActive(true);
        ObjPerfecto1J.SetActive(false);
        ObjPerfecto1J_2J[0].SetActive(false);
        ObjPerfecto1J_2J[1].SetActive(false);

        SimodoDemo = true;
        ObjControlPlataformas[0].SetActive(true);
        ObjControlPlataformas[1].SetActive(true);
        
        ObjRadiocasette.SetActive(true);




        MixerSonido.GetComponent<ManejaSoundMIX>().ActualizaVolumenes(4);
        MixerSonido.GetComponent<ManejaSoundMIX>().estadoEle = 3;
        QualitySettings.vSyncCount = 0;  // VSync must be disabled
        // Unity applies targetFrameRate only while vSyncCount is 0, which is why vSync is set to 0
        // first.
        Application.targetFrameRate = 60;


        TmpContadorG = 0;

        segunderoDEMO = 0;
        // Integer arithmetic: 60*60*20 = 72000, and 72000/20 = 3600 seconds of demo time.
        TiempoDemo = 60 * 60 * 20/20;
        puntuacionBase = 1000;
        // Random.Range with int arguments excludes the maximum, so the styles are 0..7.
        tipohorca = Random.Range(0, 8);
        puntuacion1J = 0;
        MAXpuntuacion1J = 0;
        MAXNumPerfect1JP = 0;
        MAXNumMonedas = 0;
        MAXNumParejas = 0;
        MAXNumTableros = 0;
        MAXNumPalabrasAcer1J = 0;
        MAXsegunderoJPartidaRelax = 0;

        SiConPistas = true;
        PrecioPista = 1000;
        NumPistasRelax = 1;

        NumMonedas = 0;
        NumParejas = 0;
        NumTableros = 0;

        Nopuntos = false;

        NumPalabrasAcer1JPun = 0;
        MAXNumPalabrasAcer1J = 0;
        SinModoRelax = false;
        SiVocales = true;
        SiPalabraLarga = true;
        SiPalabrasMasUsadas = true;
        SiMiniJuego1J = false;
        SiNewMiniJuego1J = false;

        SinoSalioHorcaMiniG = true;
        SiTipoPalabraOHorca = true;

        SinoClickoMinijuego = true;
        TiempoxTurno = 30;
        tiempoJuego1J = TiempoxTurno;
        segunderoTiempoxPalabra = 0;                    
        MAXsegTiempoxPalabra = 9999.99f;         


        //Modo 2Jugadores----------------------------------------------
        Nombre1Jug = "JUGADOR";
        SinModoRelax2Jug = false;
        SiVocales2Jug = false;
        SiPalabraLarga2Jug = true;
        SiConPistas2Jug = false;
        SiTipoPalabraOHorca = true;
        NumRondas2jug = 3;             //(3, es como al mejor a tres)
        TipoStart2jug = 2;             // 0= turno de jugador 0, quien acierte la ultima ronda; 1=juagdor 1, quien acierte la primera ronda; 2=aleatorio...
        TipoNextRound2Jug = 0;         //0=si falla el edro de jugador se le cede el turno al contrario; 1=le da un turno mas de regalo...
        NumRepiteLetra2Jug = -1;   //en este caso no se repite la letra en el turno que se pague mientras no hayan todas en el tablero, -1=nunca se repie la letra...
        NumRondaActual = 0;
        NumTurnoJ2j = 0;
        TiempoxTurno2Jug = 30;
        tipohorca1j = Random.Range(0, 8);
        tipohorca2j = Random.Range(0, 8);
        
        segunderoTurno2J = 0;
        // Redraw until the two players have different gallows styles.
        while (tipohorca1j == tipohorca2j)
        {
            tipohorca2j = Random.Range(0, 8);
            
        }

        numFallos2J1J = 0;
        numFallos2J2J = 0;

        //Metodo para el escenario
        NumPerfect1JG = 0;
        NumPerfect1JP = 0;

        // Random scenery at startup; CambiaEscenario shows it and hides the others.
        tipoescenario = Random.Range(0, ObjEscenarios.Length);
        CambiaEscenario(tipoescenario);
        segunderojuego = 0;
        segunderoG = 0;
        IntsegunderoG = 0;
        segunderoJPartidaRelax = 0;
        MAXsegunderoJPartidaRelax = 0;
        TMPBandera = true;
        ModoPausa1J = false;
        numFallos = 0;
        ObjDebug_varios[0].SetActive(false);
        ObjDebug_varios[1].SetActive(false);


        Nombre1Jug2Jug = "";
        Nombre2Jug2Jug = "";
    }

    /// <summary>
    /// Runs once per frame. The four exit-overlay states take the else branch. Every other state
    /// takes the game branch, which handles Escape, the fps readout, the global clock, one step of
    /// the state switch and the demo countdown, in that order.
    /// </summary>
    void Update()
    {
        // While the overlay is up (6666-6669) nothing in the game branch runs, so clocks and the
        // demo countdown stop, and a second Escape cannot overwrite the saved state.
        if (EstadoControlJuego != 6666 && EstadoControlJuego != 6667 && EstadoControlJuego != 6668 &&
           EstadoControlJuego != 6669)
        {
            // Escape is accepted only after a language has been chosen. The current state is saved
            // so that 6669 can restore it.
            if (Input.GetKeyUp(KeyCode.Escape) && siEligioIdioma)
            {
                Ultimo_stadoControlJuego = EstadoControlJuego;
                EstadoControlJuego = 6666;
            }

            // Exponential average. At 60 fps from a start of 0, the first frame gives 0.1 * 0.0167
            // = 0.00167, which shows as 600 fps; the value approaches 0.0167 (60 fps) within a few
            // dozen frames.
            mideltaTime += ((Time.deltaTime - mideltaTime) * 0.1f);
            float fps = 1.0f / mideltaTime;

            TXT_FPS_DEMO[0].text = Mathf.Ceil(fps).ToString("#00") + " fps.";


            segunderoG += Time.deltaTime;  // este es valido para todo el programa ya que se usa solo para el modo demo...
            // Rounded whole seconds; for example 89.6 becomes 90. States 1 and 999 test this value
            // with modulo.
            IntsegunderoG = Mathf.RoundToInt(segunderoG);
            switch (EstadoControlJuego)
            {
                case (int)enumEstadoCJuego.Inicial: //estado incial ,cuando el tipo de escenario cambia de lo normal, enciende luces y demas cosas 
                    // The menu appears only once leepalabras has filled the word arrays; a blank
                    // player name gets the default for the current language.
                    if (finlecturafichero)
                    {
                        ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().estadoEle = 4;
                        if (Nombre1Jug == "")
                        {
                            if (Idioma == "ES")
                            {
                                Nombre1Jug = "JUGADOR";
                            }
                            else
                            {
                                Nombre1Jug = "PLAYER";
                            }
                        }
                        ObjCamara.GetComponent<CamaraControl>().EstadoCam = 0;
                        ObjControlPlataformas[1].GetComponent<ControlaPlataforma02>().estadoEle = -1;
                        EstadoControlJuego = 1;
                    }
                    break;
                case 1:

                    //parpadeo del mensaje de DEMO------------------------------------
                    ObjControlaLuces.GetComponent<ManejaLuces>().EstadoEle = 24;
                    // TMPBandera goes false on a 90-second mark and true again one second later.
                    // State 999 reuses the same flag as its own one-shot latch.
                    if (IntsegunderoG % 90 == 0 && TMPBandera)
                    {
                        TMPBandera = false;
                    }
                    if (IntsegunderoG % 90 == 1)
                    {
                        TMPBandera = true;
                    }

                    break;

                // Starts a one-player game. The name is checked for codes first, then
                // Reiniciavariables(0) draws the word and resets the score and counters. The
                // platform, camera, lights and mixer are started, and state 3 waits for the
                // platform.
                case 2:
                    
                    Mira_Debug();
                    Reiniciavariables(0);
                    ObjControlaLuces.GetComponent<ManejaLuces>().EstadoEle = 27;

                    ObjControlPlataformas[0].GetComponent<ControlaPlataforma>().estadoEle = 1;
                    ObjCamara.GetComponent<CamaraControl>().EstadoCam = 1;
                    ObjCamara.GetComponent<CamaraControl>().VelocidadCam = 0.8f;
                    MixerSonido.GetComponent<ManejaSoundMIX>().estadoEle = 1;
                    ObjControlaLuces.GetComponent<ManejaLuces>().EstadoEle = 25;
                    ObjControlaLuces.GetComponent<ManejaLuces>().EstadoEle = 0;



                    // Refreshes the scoreboard once with the reset values; state 4 repeats this
                    // every frame.
                    ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().Actualiza_Marcador_juego1j(segunderoJPartidaRelax,
                                                                                                  puntuacion1J,
                                                                                                  PrecioPista,
                                                                                                  NumPistasRelax,
                                                                                                  SinModoRelax,
                                                                                                  SiConPistas,
                                                                                                  numFallos);
                    ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().actualizaPizarraMax();
                    EstadoControlJuego = 3;

                    break;

                case 3://estado incial, cuando termina las plataformas, el maneja letras a parecido:: listo para recibir..
                    ObjControlaLuces.GetComponent<ManejaLuces>().EstadoEle = 0;
                    // The platform reports 5 when its intro ends, and play starts in state 4.
                    if (ObjControlPlataformas[0].GetComponent<ControlaPlataforma>().estadoEle == 5)
                    {
                        EstadoControlJuego = 4;
                    }
                    break;

                case 4:// aqui hay dos modos dependiendo de si es modo relax o modo normal...
                       //modo relax2 tiempo....
                    if (!SinModoRelax)
                    {
                        // Relax mode: the play clock counts up unless paused and pushes a new
                        // record to the board as soon as the old one is passed.
                        if(!ModoPausa1J)
                        {
                            segunderoTiempoxPalabra += Time.deltaTime;
                            segunderoJPartidaRelax += Time.deltaTime;
                        }
                        if (segunderoJPartidaRelax > MAXsegunderoJPartidaRelax)
                        {
                            MAXsegunderoJPartidaRelax = segunderoJPartidaRelax;
                            ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().actualizaPizarraMax();
                        }
                    }
                    else
                    {
                        // Timed mode: the letter clock counts down from TiempoxTurno; for example
                        // 30 - round(29.6) = 0 ends it.
                        if (!ModoPausa1J)
                        {
                            segunderoTiempoxPalabra += Time.deltaTime;
                            segunderojuego += Time.deltaTime;
                            tiempoJuego1J = TiempoxTurno - Mathf.RoundToInt(segunderojuego);
                        }
                    }

                    // At zero the clock restarts and the timeout is booked as a miss, storing 27
                    // in LetrasFallos instead of a button number; UsaPista's button scan runs from
                    // 0 to 26.
                    if (SinModoRelax && tiempoJuego1J == 0)
                    {
                        MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(1);
                        segunderojuego = 0;
                        tiempoJuego1J = TiempoxTurno - Mathf.RoundToInt(segunderojuego);
                        LetrasFallos[numFallos] = 27;

                        SumaFallo();
                    }

                    ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().Actualiza_Marcador_juego1j(segunderoJPartidaRelax,
                                                                                                  puntuacion1J,
                                                                                                  PrecioPista,
                                                                                                  NumPistasRelax,
                                                                                                  SinModoRelax,
                                                                                                  SiConPistas,
                                                                                                  numFallos);
                    ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().actualizaPizarraMax();
                    break;

                // Entered from lee_botonLetraJ when the word is complete. The fastest word time is
                // kept, the solved word is shown in the display form for the language, and the
                // state then rests at 6, which has no case.
                case 5:
                    if (MAXsegTiempoxPalabra > segunderoTiempoxPalabra)
                    {
                        MAXsegTiempoxPalabra = segunderoTiempoxPalabra;
                    }

                    MixerSonido.GetComponent<ManejaSoundMIX>().PlaySGStts(20, "", NumPalabrasAcer1JPun);
                    ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().estadoEle = 20;
                    ObjCamara.GetComponent<CamaraControl>().EstadoCam = 3;
                    ObjControlPlataformas[0].GetComponent<ControlaPlataforma>().estadoEle = 7;
                    if (Idioma == "ES")
                    {
                        PalabraOcultaG2 = PalabraElegida2;
                        ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().Actualiza_TEXTOS_TMP(12, PalabraOcultaG2);
                    }
                    else
                    {
                        ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().Actualiza_TEXTOS_TMP(12, PalabraOcultaG);
                    }
                    EstadoControlJuego = 6;
                    break;

                // Hands the view to camera state 5 and platform state 10, then rests at 8, which
                // has no case.
                case 7:
                    ObjCamara.GetComponent<CamaraControl>().EstadoCam = 5;
                    ObjCamara.GetComponent<CamaraControl>().VelocidadCam = 0.6f;

                    ObjControlPlataformas[0].GetComponent<ControlaPlataforma>().estadoEle = 10;

                    EstadoControlJuego = 8;
                    break;

                case 9: // cuando se pulsa el boton de  salir cuando gana una palabra
                    ModoPausa1J = false;
                    ObjCamara.GetComponent<CamaraControl>().EstadoCam = 1;
                    ObjCamara.GetComponent<CamaraControl>().VelocidadCam = 0.6f;

                    ObjControlPlataformas[0].GetComponent<ControlaPlataforma>().estadoEle = 12;

                    EstadoControlJuego = 10;
                    break;

                // Returns to play (state 4) once the platform reports 14.
                case 10:
                    if (ObjControlPlataformas[0].GetComponent<ControlaPlataforma>().estadoEle == 14)
                    {
                        ModoPausa1J = false;
                        EstadoControlJuego = 4;
                    }
                    break;

                case 11: //RESET
                    // Draws a fresh word and resets the game, sends the platform to 15, and waits
                    // in 12 for it to report 0 before returning to the initial state.
                    Reiniciavariables(0);
                    ObjControlaLuces.GetComponent<ManejaLuces>().EstadoEle = 24;

                    ObjCamara.GetComponent<CamaraControl>().EstadoCam = -1;
                    ObjCamara.GetComponent<CamaraControl>().VelocidadCam = 0.3f;

                    ObjControlPlataformas[0].GetComponent<ControlaPlataforma>().estadoEle = 15;
                    ModoPausa1J = false;
                    EstadoControlJuego = 12;
                    break;

                case 12: //casi final de un juego
                    if (ObjControlPlataformas[0].GetComponent<ControlaPlataforma>().estadoEle == 0)
                    {
                        MixerSonido.GetComponent<ManejaSoundMIX>().estadoEle = 3;
                        EstadoControlJuego = (int)enumEstadoCJuego.Inicial;
                    }
                    break;

                case 13: //PERDER
                    // Same path as 11, but stops sound 3 first and sends the platform to 20.
                    MixerSonido.GetComponent<ManejaSoundMIX>().StopSonido(3);
                    Reiniciavariables(0);
                    ObjControlaLuces.GetComponent<ManejaLuces>().EstadoEle = 24;

                    ObjCamara.GetComponent<CamaraControl>().EstadoCam = -1;
                    ObjCamara.GetComponent<CamaraControl>().VelocidadCam = 0.3f;

                    ObjControlPlataformas[0].GetComponent<ControlaPlataforma>().estadoEle = 20;
                    ModoPausa1J = false;
                    EstadoControlJuego = 12;
                    break;

                case 14: //cuando se pulsa el boton de  salir pierdes
                    MixerSonido.GetComponent<ManejaSoundMIX>().StopSonido(3);
                    ObjCamara.GetComponent<CamaraControl>().EstadoCam = 1;
                    ObjCamara.GetComponent<CamaraControl>().VelocidadCam = 0.6f;

                    ObjControlPlataformas[0].GetComponent<ControlaPlataforma>().estadoEle = 22;
                    // State 15 waits for platform state 24 and then enters 16.
                    EstadoControlJuego = 15;
                    break;

                case 15:
                    if (ObjControlPlataformas[0].GetComponent<ControlaPlataforma>().estadoEle == 24)
                    {
                        EstadoControlJuego = 16;
                    }
                    break;

                case 16: //entra en el juego de la horca... Estado inicial de juego mini, solo entra en este estado
                         //si se esta en modo relax y se pasa el tiempo, crea el juego y lanza la plataforma...
                    ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().estadoEle = 10;
                    // Type 1 draws a new word and clears the misses and the letter clock but keeps
                    // the score, coins and hints, so the game goes on. Then 17 waits for platform
                    // state 6, and 18 resumes play in 4.
                    Reiniciavariables(1);
                    ObjControlPlataformas[0].GetComponent<ControlaPlataforma>().estadoEle = 25;
                    ObjControlaLuces.GetComponent<ManejaLuces>().EstadoEle = 0;



                    EstadoControlJuego = 17;
                    break;

                case 17: // espera a que se marchen las plataformas, y actua sobre los gestores
                    if (ObjControlPlataformas[0].GetComponent<ControlaPlataforma>().estadoEle == 6)
                    {
                        EstadoControlJuego = 18;
                    }
                    break;

                case 18:
                    EstadoControlJuego = 4;
                    break;

                case 19: //LANZA UNA NUEVA PALABRA
                    // Reached from SumaFallo on the tenth miss. Shows the full word in the current
                    // language, plays the matching sound and rests in 20 until 21 or 121 is
                    // written.
                    if (Idioma == "ES")
                    {
                        ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().Actualiza_TEXTOS_TMP(4, PalabraElegida2);
                        MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(17);
                    }
                    else
                    {
                        ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().Actualiza_TEXTOS_TMP(4, PalabraElegida1);
                        MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(18);
                    }

                    ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().estadoEle = 30;
                    ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().actualizaPizarraMax();

                    ObjPolvoFEscenario.SetActive(true);
                    ObjControlaLuces.GetComponent<ManejaLuces>().EstadoEle = 26;
                    PalabraOcultaG = PalabraElegida1;

                    if (Idioma == "ES")
                    {
                        PalabraOcultaG2 = PalabraElegida2;
                        ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().Actualiza_TEXTOS_TMP(3, PalabraOcultaG2);
                    }
                    else
                    {
                        ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().Actualiza_TEXTOS_TMP(3, PalabraOcultaG);
                    }

                    ObjCamara.GetComponent<CamaraControl>().EstadoCam = 7;
                    ObjCamara.GetComponent<CamaraControl>().VelocidadCam = 0.6f;
                    ObjControlPlataformas[0].GetComponent<ControlaPlataforma>().estadoEle = 28;
                    MixerSonido.GetComponent<ManejaSoundMIX>().estadoEle = 4;
                    EstadoControlJuego = 20;
                    break;

                case 21: //resetea para la nueva palabra
                    // Ends the one-player game: the reset runs, then 22 waits for platform state 0
                    // and returns to the initial state.
                    MixerSonido.GetComponent<ManejaSoundMIX>().StopSonido(4);
                    Reiniciavariables(0);
                    ObjControlaLuces.GetComponent<ManejaLuces>().EstadoEle = 27;

                    ObjCamara.GetComponent<CamaraControl>().EstadoCam = -1;
                    ObjCamara.GetComponent<CamaraControl>().VelocidadCam = 0.3f;

                    ModoPausa1J = false;
                    ObjControlPlataformas[0].GetComponent<ControlaPlataforma>().estadoEle = 30;
                    EstadoControlJuego = 22;

                    break;

                case 121: //pierdes la palabra
                    // Resets like 21 but goes straight to 2, which calls Reiniciavariables(0)
                    // again, so a second word is drawn and both are marked as used.
                    MixerSonido.GetComponent<ManejaSoundMIX>().StopSonido(4);
                    Reiniciavariables(0);
                    ObjControlaLuces.GetComponent<ManejaLuces>().EstadoEle = 27;

                    ObjCamara.GetComponent<CamaraControl>().EstadoCam = -1;
                    ObjCamara.GetComponent<CamaraControl>().VelocidadCam = 0.3f;

                    ModoPausa1J = false;
                    ObjControlPlataformas[0].GetComponent<ControlaPlataforma>().estadoEle = 30;
                    EstadoControlJuego = 2;
                    break;

                case 20: //momento de jugar
                    break;

                case 22: //final de juego1J
                    if (ObjControlPlataformas[0].GetComponent<ControlaPlataforma>().estadoEle == 0)
                    {
                        MixerSonido.GetComponent<ManejaSoundMIX>().estadoEle = 3;
                        EstadoControlJuego = (int)enumEstadoCJuego.Inicial;
                    }
                    break;

                case 23:
                    EstadoControlJuego = 6;
                    break;

                // 26 moves the camera to view 300 and rests in 27, which has no case; 28 resets
                // the camera and returns to the initial state.
                case 26:
                    EstadoControlJuego = 27;
                    ObjCamara.GetComponent<CamaraControl>().EstadoCam = 300;
                    break;

                case 28:
                    ObjCamara.GetComponent<CamaraControl>().EstadoCam = -1;
                    EstadoControlJuego = (int)enumEstadoCJuego.Inicial;
                    break;

                // Enters the two-player board. 2001 waits for platform 0 to report 1002, then
                // starts platform 1 and the menu at 200. 2005 waits for platform 1 state 3, 2006
                // waits for menu state 202, and 2007 rests.
                case 2000:

                    ObjCamara.GetComponent<CamaraControl>().EstadoCam = 100;
                    ObjControlaLuces.GetComponent<ManejaLuces>().EstadoEle = 30;
                    ObjControlPlataformas[0].GetComponent<ControlaPlataforma>().estadoEle = 1000;
                    ModoJuego = 1;
                    EstadoControlJuego = 2001;
                    break;

                case 2001:
                    //espera a que se desplace la plataforma del jugador 1
                    if (ObjControlPlataformas[0].GetComponent<ControlaPlataforma>().estadoEle == 1002)
                    {
                        ObjControlPlataformas[1].GetComponent<ControlaPlataforma02>().estadoEle = 1;
                        ObjCamara.GetComponent<CamaraControl>().EstadoCam = 19;
                        ObjCamara.GetComponent<CamaraControl>().VelocidadCam = 0.7f;
                        ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().estadoEle = 200;
                        EstadoControlJuego = 2005;
                    }
                    break;

                case 2002: //juego dos jugadores

                    // Leaves the two-player board. 2003 waits for platform 1 to report 0 and 2004
                    // for platform 0 to report 0; then the menu goes to 6 and the game returns to
                    // state 1.
                    ObjCamara.GetComponent<CamaraControl>().EstadoCam = 100;
                    ObjControlaLuces.GetComponent<ManejaLuces>().EstadoEle = 31;
                    ObjControlPlataformas[1].GetComponent<ControlaPlataforma02>().estadoEle = 4;
                    EstadoControlJuego = 2003;
                    ModoJuego = 0;
                    break;

                case 2003: //espera a que bajen las plataformas
                    if (ObjControlPlataformas[1].GetComponent<ControlaPlataforma02>().estadoEle == 0)
                    {

                        ObjControlPlataformas[0].GetComponent<ControlaPlataforma>().estadoEle = 1003;
                        ObjCamara.GetComponent<CamaraControl>().EstadoCam = -1;
                        EstadoControlJuego = 2004;
                    }
                    break;

                case 2004:
                    if (ObjControlPlataformas[0].GetComponent<ControlaPlataforma>().estadoEle == 0)
                    {
                        ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().estadoEle = 6;
                        EstadoControlJuego = 1;
                    }
                    break;

                case 2005:

                    if (ObjControlPlataformas[1].GetComponent<ControlaPlataforma02>().estadoEle == 3)
                    {

                        ObjControlaLuces.GetComponent<ManejaLuces>().EstadoEle = 32;
                        EstadoControlJuego = 2006;
                    }

                    break;

                case 2006:
                    //el juego 2 jugadores
                    if (ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().estadoEle == 202)
                    {
                        ObjControlPlataformas[1].GetComponent<ControlaPlataforma02>().estadoEle = 20;
                        EstadoControlJuego = 2007;
                    }
                    break;

                case 2007:
                    //espera a que termine la plataforma del rondatipo
                    break;

                case 2010: //nuevo juego 2 jugadores....
                    // Reiniciavariables(2) clears all two-player totals and draws the first word;
                    // 2011 then waits for platform 1 to pass state 12.
                    Reiniciavariables(2);
                    MixerSonido.GetComponent<ManejaSoundMIX>().estadoEle = 1;
                    ObjControlPlataformas[1].GetComponent<ControlaPlataforma02>().estadoEle = 10;
                    ObjCamara.GetComponent<CamaraControl>().EstadoCam = 200;
                    EstadoControlJuego = 2011;
                    break;

                case 2011:
                    //espera a que caigan las letras...
                    if (ObjControlPlataformas[1].GetComponent<ControlaPlataforma02>().estadoEle > 12)
                    {
                        // TipoStart2jug 2 moves the camera to the roulette view (201), and 2012
                        // moves on as soon as TurnoActual2jug is not -1. Values 0 and 1 set the
                        // starting player directly.
                        if (TipoStart2jug == 2)
                        {
                            ObjCamara.GetComponent<CamaraControl>().EstadoCam = 201;
                            EstadoControlJuego = 2012;
                        }
                        else
                        {
                            TurnoActual2jug = TipoStart2jug;
                            EstadoControlJuego = 2013;
                        }
                    }
                    break;

                case 2012:
                    if (TurnoActual2jug != -1)
                    {
                        EstadoControlJuego = 2013;
                    }
                    break;

                case 2013:
                    //espera a que termine la plataforma para hacer la panoramica
                    if (ObjControlPlataformas[1].GetComponent<ControlaPlataforma02>().estadoEle > 12)
                    {
                        // Camera view 400 + 2 * player: 400 for player 0 and 402 for player 1. The
                        // round's opener is stored and the sync timer restarted for the 4-second
                        // wait in 2014.
                        ObjCamara.GetComponent<CamaraControl>().EstadoCam = 400 + (TurnoActual2jug * 2);
                        ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().estadoEle = 300;
                        TurnoInicioRonda2jug = TurnoActual2jug;
                        segunderoSincro = 0;
                        EstadoControlJuego = 2014;
                    }
                    break;

                case 2014:
                    //espera a que terime la panoramica y lanza plataforma del jugador para que el texto es del 1 es del 2 y demas
                    segunderoSincro += Time.deltaTime;
                    if (segunderoSincro > 4)
                    {
                        ObjControlPlataformas[1].GetComponent<ControlaPlataforma02>().estadoEle = 16;
                        ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().estadoEle = 302;
                        EstadoControlJuego = 2015;
                    }

                    break;

                case 2015:
                    //espera a que termine la plataforma y gira la camara hacia el texto de del jugador correspondiente
                    if (ObjControlPlataformas[1].GetComponent<ControlaPlataforma02>().estadoEle == 40)
                    {
                        // Platform 1 state 21 + player (21 or 22) brings in that player's gallows.
                        ObjCamara.GetComponent<CamaraControl>().EstadoCam = 500;
                        ObjControlPlataformas[1].GetComponent<ControlaPlataforma02>().estadoEle = 21 + TurnoActual2jug;

                        EstadoControlJuego = 2016;
                    }

                    break;

                case 2016:
                    //espera un instae y lanza la plataforma del juego 2 jugadores
                    ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().estadoEle = 400;
                    EstadoControlJuego = 2017;
                    break;

                case 2017:
                    //aqui es donde  se cuenta el tiempo en caso de que este activo y donde se ven los marcadores...
                    if (SinModoRelax2Jug)
                    {
                        segunderoTurno2J += Time.deltaTime;
                        // The cast truncates toward zero, so the miss fires only once the
                        // remainder reaches -1: with 30 s, at 30.5 s (int)(-0.5) = 0, and the miss
                        // comes just after 31 s. SumaFallo2jug then moves the state to 2020 or
                        // 2050, so it fires once per turn.
                        if ((int)(TiempoxTurno2Jug - segunderoTurno2J) < 0)
                        {
                            SumaFallo2jug(TurnoActual2jug, -1, 1);
                        }
                        else
                        {
                            ObjControlPlataformas[1].GetComponent<ControlaPlataforma02>().actualiza_MarcadorTiempo2j((int)(TiempoxTurno2Jug - segunderoTurno2J), TurnoActual2jug);
                        }
                    }
                    else
                    {
                        // Relax mode: only the active player's clock runs.
                        if (TurnoActual2jug == 0)
                        {
                            segunderoJPartidaRelax2j1j += Time.deltaTime;
                            ObjControlPlataformas[1].GetComponent<ControlaPlataforma02>().actualiza_Marcador2jug(1, "", TurnoActual2jug, segunderoJPartidaRelax2j1j);
                        }
                        else
                        {
                            segunderoJPartidaRelax2j2j += Time.deltaTime;
                            ObjControlPlataformas[1].GetComponent<ControlaPlataforma02>().actualiza_Marcador2jug(1, "", TurnoActual2jug, segunderoJPartidaRelax2j2j);
                        }
                    }
                    break;

                case 2020:
                    //juego dos jugadores el jugador no la acierta y el turno da paso al siguiente
                    ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().estadoEle = 410;
                    // Platform 1 state 31 + player starts that player's miss sequence; 2021 waits
                    // for the menu banner to report 413.
                    ObjControlPlataformas[1].GetComponent<ControlaPlataforma02>().estadoEle = 31 + TurnoActual2jug;
                    EstadoControlJuego = 2021;
                    break;

                case 2021:
                    if (ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().estadoEle == 413)
                    {
                        ObjControlPlataformas[1].GetComponent<ControlaPlataforma02>().estadoEle = 34;

                        // The camera turns to the other player: 400 + (1 - player) * 2, so a miss
                        // by player 0 gives 402.
                        ObjCamara.GetComponent<CamaraControl>().EstadoCam = 400 + ((1 - TurnoActual2jug) * 2);
                        EstadoControlJuego = 2022;
                    }
                    break;

                case 2022:
                    // The turn passes to the other player with a fresh turn clock; as after 2015,
                    // the camera and the gallows go to that player and 2016 shows the letters.
                    TurnoActual2jug = 1 - TurnoActual2jug;
                    NumTurnoJ2j++;
                    segunderoTurno2J = 0;
                    ObjCamara.GetComponent<CamaraControl>().EstadoCam = 500;
                    ObjControlPlataformas[1].GetComponent<ControlaPlataforma02>().estadoEle = 21 + TurnoActual2jug;
                    EstadoControlJuego = 2016;
                    break;

                case 2050: // galardon final, desde la fintura
                    ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().estadoEle = 410;
                    ObjControlPlataformas[1].GetComponent<ControlaPlataforma02>().estadoEle = 31 + TurnoActual2jug;
                    EstadoControlJuego = 2051;
                    break;

                case 2051:
                    // After the banner the winner goes to TurnoActual2jug and the board shows that
                    // player's win and loss signs. Ten misses lose; otherwise more words solved
                    // win, and fewer misses break a tie.
                    if (ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().estadoEle == 413)
                    {
                        // For example, words 1-1 and misses 4-4 give 0, so a full tie goes to
                        // player 0. Words 1-2 with player 1 under 10 misses give 1.
                        TurnoActual2jug = (numFallos2J1J == 10 || (numFallos2J2J < 10 && (NumPalabrasAcer2J2J > NumPalabrasAcer1J2J || (NumPalabrasAcer2J2J == NumPalabrasAcer1J2J && numFallos2J2J < numFallos2J1J)))) ? 1 : 0;
                        ObjControlPlataformas[1].GetComponent<ControlaPlataforma02>().estadoEle = 37;
                        segunderoSincro = 0;
                        EstadoControlJuego = 2052;
                    }
                    break;

                case 2052:
                    //espera con los carteles y sale del tablero como el boton de volver (2002)
                    segunderoSincro += Time.deltaTime;
                    // After 6 seconds the mixer returns to state 3, and 2002 leaves the board.
                    if (segunderoSincro > 6)
                    {
                        MixerSonido.GetComponent<ManejaSoundMIX>().estadoEle = 3;
                        EstadoControlJuego = 2002;
                    }
                    break;

                case 2070:
                    //acierto: sigue el mismo jugador
                    EstadoControlJuego = 2017;
                    break;

                // Word completed: shows the banner (410), and 2081 waits for it to report 413.
                case 2080:
                    ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().estadoEle = 410;
                    EstadoControlJuego = 2081;
                    break;

                case 2081:
                    // The solved word wins the round for the current player. While rounds remain
                    // a new word comes in (Reiniciavariables(3)) with a new turn, and
                    // TipoNextRound2Jug picks who starts it: 0 this round's starter, 1 the other
                    // one, 2 the roulette (board state 36 instead of 14); then 2012 goes on as at
                    // the start.
                    if (ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().estadoEle == 413)
                    {
                        // Credits the current player: player 0 adds 1 to the first total, player 1
                        // to the second. With NumRondas2jug 3, the third completed word makes
                        // NumRondaActual 3 and goes to the final award in 2051.
                        NumPalabrasAcer1J2J += 1 - TurnoActual2jug;
                        NumPalabrasAcer2J2J += TurnoActual2jug;
                        NumRondaActual++;
                        if (NumRondaActual < NumRondas2jug)
                        {
                            Reiniciavariables(3);
                            NumTurnoJ2j++;
                            // (opener + TipoNextRound2Jug) % 2. Opener 1 with rule 1 gives 0, and
                            // rule 0 keeps the opener; rule 2 also gives the opener, but that
                            // value is replaced by -1 below.
                            TurnoActual2jug = (TurnoInicioRonda2jug + TipoNextRound2Jug) % 2;
                            ObjControlPlataformas[1].GetComponent<ControlaPlataforma02>().estadoEle = 14;
                            if (TipoNextRound2Jug == 2)
                            {
                                TurnoActual2jug = -1;
                                ObjControlPlataformas[1].GetComponent<ControlaPlataforma02>().estadoEle = 36;
                                ObjCamara.GetComponent<CamaraControl>().EstadoCam = 201;
                            }
                            EstadoControlJuego = 2012;
                        }
                        else
                        {
                            EstadoControlJuego = 2051;
                        }
                    }
                    break;

                case 998: //fin del tiempo del modo demo
                    // Shows the words solved and the last word, sends the camera, platform and
                    // mixer to their end-of-demo states, and moves on to 999.
                    ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().Actualiza_TEXTOS_TMP(14, NumPalabrasAcer1JPun.ToString("#000"));
                    ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().actualizaPizarraMax();
                    if (Idioma == "ES")
                    {
                        ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().Actualiza_TEXTOS_TMP(15, PalabraElegida2);
                    }
                    else
                    {
                        ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().Actualiza_TEXTOS_TMP(15, PalabraElegida1);
                    }
                    ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().estadoEle = 900;
                    ObjCamara.GetComponent<CamaraControl>().EstadoCam = 9;
                    ObjCamara.GetComponent<CamaraControl>().VelocidadCam = 0.9f;
                    ObjControlPlataformas[0].GetComponent<ControlaPlataforma>().estadoEle = 32;


                    ObjPolvoFEscenario.SetActive(true);
                    TmpContadorG = 0;
                    MixerSonido.GetComponent<ManejaSoundMIX>().estadoEle = 3;
                    EstadoControlJuego = 999;

                    break;




                case 999: //continua el tiempo del modo demo
                    IntsegunderoG = Mathf.RoundToInt(segunderoG);
                    // Every 20 rounded seconds, switches to the next scenery with the dust effect
                    // on. The flag makes this fire once per mark; it is re-armed, with the dust
                    // switched off, once the remainder is above 1.
                    if (IntsegunderoG % 20 == 0 && TMPBandera)
                    {
                        ObjPolvoFEscenario.SetActive(true);
                        CambiaEscenario(TmpContadorG);
                        TmpContadorG = (TmpContadorG + 1) % (ObjEscenarios.Length);
                        TMPBandera = false;
                    }
                    if (IntsegunderoG % 20 > 1)
                    {
                        TMPBandera = true;
                        ObjPolvoFEscenario.SetActive(false);
                    }

                    break;
            }


            // The demo countdown runs in every state above 0 except 998, 999 and the 6666 that
            // Escape has just set, so it keeps counting through menus and both game modes. Once
            // the remaining seconds drop below zero, the game jumps to the demo-end state.
            if (EstadoControlJuego > 0 && EstadoControlJuego != 998 && EstadoControlJuego != 999 && EstadoControlJuego != 6666)
            {
                segunderoDEMO += Time.deltaTime;
                // Remaining seconds are shown as mm:ss; for example 3599 gives 59:59 and 61 gives
                // 01:01. The first value below zero (-1) jumps to 998.
                int rest = TiempoDemo - Mathf.RoundToInt(segunderoDEMO);

                if (rest > -1)
                {
                    ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().Actualiza_TEXTOS_TMP(13, (rest / 60).ToString("#00") + ":" + (rest % 60).ToString("#00"));
                }
                else
                {
                    EstadoControlJuego = 998;
                }
            }
        }
        else//ESTADOS DE LA VENTANA "CONFIRMAR SALIR DEL JUEGO"
        {
            switch (EstadoControlJuego)
            {
                // Shows the confirmation: saves the menu's state, switches the menu to 6666, and
                // rests in 6667 until 6668 (quit) or 6669 (cancel) is written.
                case 6666:
                    ImgLogoIni[1].SetActive(true);
                    Ultimo_stadoMenu = ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().estadoEle;
                    ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().estadoEle = 6666;
                    EstadoControlJuego = 6667;
                    break;
                case 6668:
                    Application.Quit();
                    break;

                // Cancel: hides the confirmation and restores the menu and game states saved on
                // entry.
                case 6669:
                    ImgLogoIni[1].SetActive(false);
                    ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().estadoEle = Ultimo_stadoMenu;
                    EstadoControlJuego = Ultimo_stadoControlJuego;
                    ImgLogoIni[1].SetActive(false);
                    break;
            }//switch (EstadoControlJuego)

        }
    }

    //reinicia las variables de forma global
    public void Reiniciavariables(int tipo)
    {
        // Type 0 starts a one-player game, with a new word and every game counter reset. Type 1
        // gives a new word within the same game. Type 2 starts a two-player game and falls through
        // to type 3, which gives the word for the next round. Any other value does nothing.
        switch (tipo)
        {
            case 0:
                //Elige la palabra
                Elige_palabra_dic(0);
                // Order matters here: the word must be drawn before the dashes are built from its
                // length, and the dashes must exist before lee_botonVocalJ reveals letters into
                // them.
                ObjManejaLetrasJuego.GetComponent<ManejaBotonesLetras>().reiniciaBotonesLetras();
                ObjControlMinijuego.GetComponent<ControlaMiniJuego>().Reinicia_juego();
                ObjPerfecto1J.SetActive(false);

                ObjPolvoFEscenario.SetActive(false);

                puntuacionBase = 1000;
                puntuacion1J = 0;
                NumPalabrasAcer1JPun = 0;
                PrecioPista = 1000;
                NumPistasRelax = 1;
                segunderoTiempoxPalabra = 0;

                Nopuntos = false;
                NumPerfect1JP = 0;
                NumMonedas = 0;
                NumParejas = 0;
                NumTableros = 0;


                PalabraOcultaG = "";
                PalabraOcultaG2 = "";
                // One dash per character, so a 9-letter word gives ---------; both hidden strings
                // keep the word's length.
                for (int icnt = 0; icnt < PalabraElegida1.Length; icnt++)
                {
                    PalabraOcultaG += "-";
                    PalabraOcultaG2 += "-";
                }

                numFallos = 0;
                // Marks all ten miss slots as empty with -1, so LetrasFallos needs at least 10
                // entries.
                for (int icnt = 0; icnt < 10; icnt++)
                {
                    LetrasFallos[icnt] = -1;
                }

                if (SiVocales)
                {
                    lee_botonVocalJ(0);
                    lee_botonVocalJ(4);
                    lee_botonVocalJ(8);
                    lee_botonVocalJ(14);
                    lee_botonVocalJ(20);
                    ObjManejaLetrasJuego.GetComponent<ManejaBotonesLetras>().reiniciaBotonesVocales();
                }

                //reset tiempo
                segunderojuego = 0;
                tiempoJuego1J = TiempoxTurno - Mathf.RoundToInt(segunderojuego);

                //reset tiempo
                segunderoJPartidaRelax = 0;

                ObjControlPlataformas[0].GetComponent<ControlaPlataforma>().estadoEle = 27;
                
                SinoSalioHorcaMiniG = true;
                SinoClickoMinijuego = true;
                ObjControlMiniJuego.GetComponent<ControlNewMiniJuego>().ReiniciaMinigame();
                ObjControlMiniJuego.GetComponent<ControlNewMiniJuego>().estadoEle = 1;

                if (Nombre1Jug == "")
                {
                    if (Idioma == "ES")
                    {
                        Nombre1Jug = "JUGADOR";
                    }
                    else
                    {
                        Nombre1Jug = "PLAYER";
                    }
                }

                ModoPausa1J = false;

                // The hint button for the current language is reset and rechecked against the new
                // counts.
                Obj_BotonPistas[IncIdioma].GetComponent<MueveRelojPista>().estadoEle = 0;
                Obj_BotonPistas[IncIdioma].GetComponent<MueveRelojPista>().comprueba_Pistas();

                // Pushes the hidden word, with any vowels already revealed, in the display form
                // for the language.
                ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().Actualiza_TEXTOS_TMP(3, Idioma == "ES" ? PalabraOcultaG2 : PalabraOcultaG);

                ObjCartelPalabra1J.GetComponent<ManejaCartelPalabraO>().ReseteaCartel(PalabraOcultaG.Length);

                break;

            case 1:
                // Same word reset as type 0, but the score, coins, hints, perfect count and relax
                // clock are kept.
                ObjManejaLetrasJuego.GetComponent<ManejaBotonesLetras>().reiniciaBotonesLetras();
                //Elige la palabra
                Elige_palabra_dic(0); //0=para 1 jugador; 1= para 2 jugadores...
                PalabraOcultaG = "";
                PalabraOcultaG2 = "";
                for (int icnt = 0; icnt < PalabraElegida1.Length; icnt++)
                {
                    PalabraOcultaG += "-";
                    PalabraOcultaG2 += "-";
                }

                segunderoTiempoxPalabra = 0;
                numFallos = 0;
                for (int icnt = 0; icnt < 10; icnt++)
                {
                    LetrasFallos[icnt] = -1;
                }

                SinoSalioHorcaMiniG = true;
                SinoClickoMinijuego = true;
                Nopuntos = false;
                //reset tiempo de jeugo...
                segunderojuego = 0;
                tiempoJuego1J = TiempoxTurno - Mathf.RoundToInt(segunderojuego);


                ObjControlPlataformas[0].GetComponent<ControlaPlataforma>().estadoEle = 19;

                if (SiVocales)
                {
                    lee_botonVocalJ(0);
                    lee_botonVocalJ(4);
                    lee_botonVocalJ(8);
                    lee_botonVocalJ(14);
                    lee_botonVocalJ(20);

                    ObjManejaLetrasJuego.GetComponent<ManejaBotonesLetras>().reiniciaBotonesVocales();
                }

                ObjPerfecto1J.SetActive(false);
                ModoPausa1J = false;

                Obj_BotonPistas[IncIdioma].GetComponent<MueveRelojPista>().estadoEle = 0;
                Obj_BotonPistas[IncIdioma].GetComponent<MueveRelojPista>().comprueba_Pistas();


                ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().Actualiza_TEXTOS_TMP(3, Idioma == "ES" ? PalabraOcultaG2 : PalabraOcultaG);

                ObjCartelPalabra1J.GetComponent<ManejaCartelPalabraO>().ReseteaCartel(PalabraOcultaG.Length);


                break;

            case 2:
                //juego 2 jugadores
                ObjManejaLetrasJuego2J[0].GetComponent<ManejaBotonesLetras>().reiniciaBotonesLetras();
                ObjManejaLetrasJuego2J[1].GetComponent<ManejaBotonesLetras>().reiniciaBotonesLetras();
                ObjPerfecto1J_2J[0].SetActive(false);
                ObjPerfecto1J_2J[1].SetActive(false);
                // Clears both players' totals, the pot, the round and turn counters and both
                // clocks before the shared word setup in case 3.
                numFallos2J1J = 0;
                numFallos2J2J = 0;
                NumPalabrasAcer1J2J = 0;
                NumPalabrasAcer2J2J = 0;
                tiempoJuego2J1J = 0;
                tiempoJuego2J2J = 0;
                NumPerfect2J1J = 0;
                NumPerfect2J2J = 0;
                puntuacion1J2Jug = 0;
                puntuacion2J2Jug = 0;
                PrecioPista1J2Jug = 1000;
                PrecioPista2J2Jug = 1000;
                NumPistasRelax1J2Jug = 1;
                NumPistasRelax2J2Jug = 1;
                NumMonedas1J2Jug = 0;
                NumMonedas2J2Jug = 0;
                NumMonedasBoten2Jug = 0;
                NumRondaActual = 0;
                NumTurnoJ2j = 0;
                segunderoTurno2J = 0;
                segunderoJPartidaRelax2j1j = 0;
                segunderoJPartidaRelax2j2j = 0;
                goto case 3;

            // Type 3 starts a new round of the same two-player game: letters and word only.
            case 3:
                ObjManejaLetrasJuego2J[0].GetComponent<ManejaBotonesLetras>().reiniciaBotonesLetras();
                ObjManejaLetrasJuego2J[1].GetComponent<ManejaBotonesLetras>().reiniciaBotonesLetras();
                //Elige la palabra
                Elige_palabra_dic(1); //0=para 1 jugador; 1= para 2 jugadores...
                PalabraOcultaG_2Jug = "";
                PalabraOcultaG2_2Jug = "";
                for (int icnt = 0; icnt < PalabraElegida12Jug.Length; icnt++)
                {
                    PalabraOcultaG_2Jug += "-";
                    PalabraOcultaG2_2Jug += "-";
                }

                if (SiVocales2Jug)
                {
                    lee_botonVocal2J(0);
                    lee_botonVocal2J(4);
                    lee_botonVocal2J(8);
                    lee_botonVocal2J(14);
                    lee_botonVocal2J(20);
                    ObjManejaLetrasJuego2J[0].GetComponent<ManejaBotonesLetras>().reiniciaBotonesVocales();
                    ObjManejaLetrasJuego2J[1].GetComponent<ManejaBotonesLetras>().reiniciaBotonesVocales();

                    //fix por estar en idioma inglés
                    ObjControlPlataformas[1].GetComponent<ControlaPlataforma02>().actualiza_Marcador2jug(0, PalabraOcultaG_2Jug, 0, 0);
                }




                break;
        }
    }

    //funcion para cargar el idioma seleccionado desde el boton asociado
    public void Eligeidioma(int cual)
    {
        // Selects the language and starts parsing its word files. Any value other than 0 or 1
        // keeps the current Idioma but still marks a language as chosen and parses again. The
        // coroutine is started by its name as a string, so renaming leepalabras breaks this call
        // without a compile error.
        siEligioIdioma = true;
        switch (cual)
        {
            case 0:
                Idioma = "ES";
                IncIdioma = 0;
                Nombre1Jug = "JUGADOR";
                ObjOPerfecto_ES.SetActive(true);
                ObjPerfecto1J_2J[2].SetActive(true);
                ObjPerfecto1J_2J[3].SetActive(true);
                break;
            case 1:
                Idioma = "EN";
                IncIdioma = 1;                
                Nombre1Jug = "PLAYER";
                ObjOPerfecto_ES.SetActive(false);
                ObjPerfecto1J_2J[2].SetActive(false);
                ObjPerfecto1J_2J[3].SetActive(false);
                break;
        }
        StartCoroutine("leepalabras");
    }

    //lee boton de vocal
    public void lee_botonVocalJ(int cualb)
    {

        // Reveals every position where PalabraElegida1 holds the first character of
        // StringsLetras[cualb], copies the display character from PalabraElegida2 in Spanish, and
        // shows the result. Unlike lee_botonLetraJ, it plays no sound, scores nothing and books no
        // miss.
        int codlee = 0;
        int temp = cualb;
        char[] tmpcadena = PalabraOcultaG.ToCharArray();
        char[] tmpcadena2 = PalabraOcultaG2.ToCharArray();
        for (int icnt = 0; icnt < PalabraElegida1.Length; icnt++)
        {
            // For example, PalabraElegida1 CASA with the button for A turns ---- into -A-A.
            if (PalabraElegida1[icnt] == StringsLetras[temp][0])
            {
                tmpcadena[icnt] = StringsLetras[temp][0];
                if (Idioma == "ES")
                {
                    tmpcadena2[icnt] = PalabraElegida2[icnt];
                }
                codlee++;
            }
        }

        PalabraOcultaG = new string(tmpcadena);
        if (Idioma == "ES")
        {
            PalabraOcultaG2 = new string(tmpcadena2);
            ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().Actualiza_TEXTOS_TMP(3, PalabraOcultaG2);
        }
        else
        {
            ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().Actualiza_TEXTOS_TMP(3, PalabraOcultaG);
        }
    }

    //lee boton de letra del juego 1 jugador
    public void lee_botonLetraJ(int cualb)
    {

        // Handles one letter button in the one-player game. It reveals the matches, then either
        // scores and checks for completion or books a miss, and finally restarts the letter clock.
        // A completed word sets state 5 for Update; the tenth miss, through SumaFallo, sets 19.
        MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonidoLetras(cualb);

        int codlee = 0;
        int temp = cualb;
        char[] tmpcadena = PalabraOcultaG.ToCharArray();
        char[] tmpcadena2 = PalabraOcultaG2.ToCharArray();
        for (int icnt = 0; icnt < PalabraElegida1.Length; icnt++)
        {
            if (PalabraElegida1[icnt] == StringsLetras[temp][0])
            {
                tmpcadena[icnt] = StringsLetras[temp][0];
                if (Idioma == "ES")
                {
                    tmpcadena2[icnt] = PalabraElegida2[icnt];
                }
                codlee++;
            }
        }

        PalabraOcultaG = new string(tmpcadena);
        if (Idioma == "ES")
        {
            PalabraOcultaG2 = new string(tmpcadena2);
            ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().Actualiza_TEXTOS_TMP(3, PalabraOcultaG2);
        }
        else
        {
            ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().Actualiza_TEXTOS_TMP(3, PalabraOcultaG);
        }



        // codlee is the number of positions this press revealed.
        if (codlee > 0)
        {
            //SONIDOS----------------------------------------------
            MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(2);//ACIERTAS


            //acerta...
            ObjManejaLetrasJuego.GetComponent<ManejaBotonesLetras>().procesabotonletra(cualb, true);
            ObjControlTizos.GetComponent<ManejaTTTizos>().estadoEle = 31;
            // A reveal made by a hint scores nothing and clears the flag; otherwise only timed
            // mode scores letters.
            if (Nopuntos)
            {
                Nopuntos = false;
            }
            else
            {
                if (SinModoRelax)
                {
                    // Points are the base for each revealed position plus a time bonus, in integer
                    // arithmetic. For example, 2 positions with 15 of 30 seconds left give 2000 +
                    // 15*77/30 = 2000 + 38 = 2038.
                    puntuacion1J += (puntuacionBase * codlee) + ((tiempoJuego1J * 77 / TiempoxTurno));
                    if (puntuacion1J > MAXpuntuacion1J)
                    {
                        MAXpuntuacion1J = puntuacion1J;
                        ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().actualizaPizarraMax();
                    }
                }
            }


            //validando palabra
            int codval = 0;
            // The word is complete when no '-' is left.
            for (int icnt = 0; icnt < PalabraOcultaG.Length; icnt++)
            {
                if (PalabraOcultaG[icnt] == '-')
                {
                    codval++;
                }
            }
            if (codval == 0)
            {
                // Coin cap: 995 coins plus 7 would reach 1002, so the total is set to 999.
                if (NumMonedas + (10 - numFallos) < 1000)
                {
                    NumMonedas += (10 - numFallos);
                }
                else
                {
                    NumMonedas = 999;
                }
                if (NumMonedas > MAXNumMonedas)
                {
                    MAXNumMonedas = NumMonedas;
                    ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().actualizaPizarraMax();
                }


                // No misses on this word: counts a perfect, plays the language's perfect sound (9
                // or 10) and shows the perfect sign.
                if (numFallos == 0)
                {
                    NumPerfect1JG++;
                    NumPerfect1JP++;
                    if (NumPerfect1JP > MAXNumPerfect1JP)
                    {
                        MAXNumPerfect1JP = NumPerfect1JP;
                        ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().actualizaPizarraMax();
                    }

                    //SONIDO
                    //aqui revisamos del idioma
                    MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(9 + IncIdioma);
                    ObjPerfecto1J.SetActive(true);
                }

                // Update picks up the win in state 5 on its next frame; the rest of this branch
                // still runs first.
                EstadoControlJuego = 5;

                if (SinModoRelax)
                {
                    // Word bonus in timed mode: (15 - length) * (base / TiempoxTurno). A 9-letter
                    // word with 1000 and 30 gives 6 * 33 = 198, and words longer than 15
                    // characters make the bonus negative.
                    puntuacion1J += (15 - PalabraOcultaG.Length) * (puntuacionBase / TiempoxTurno);
                    if (puntuacion1J > MAXpuntuacion1J)
                    {
                        MAXpuntuacion1J = puntuacion1J;
                        ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().actualizaPizarraMax();
                    }
                }

                if (NumPistasRelax < 1000)
                {
                    NumPistasRelax++;
                }

                //SONIDO
                MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(3); //gane

                if (NumPalabrasAcer1JPun < 999)
                {
                    NumPalabrasAcer1JPun++;
                }
                if (NumPalabrasAcer1JPun > MAXNumPalabrasAcer1J)
                {
                    MAXNumPalabrasAcer1J = NumPalabrasAcer1JPun;
                    ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().actualizaPizarraMax();
                }
            }


            if (Idioma == "ES")
            {
                ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().Actualiza_TEXTOS_TMP(3, PalabraOcultaG2);
            }
            else
            {
                ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().Actualiza_TEXTOS_TMP(3, PalabraOcultaG);
            }

            ObjCamara.GetComponent<CamaraControl>().EstadoCam = 21;

        }
        else
        {
            //No acierta ...
            ObjManejaLetrasJuego.GetComponent<ManejaBotonesLetras>().procesabotonletra(cualb, false);
            // The button is recorded at the current miss index before SumaFallo increments it, so
            // LetrasFallos[0..9] lists the misses in order.
            LetrasFallos[numFallos] = cualb;//necesito un indice para letras que fallan...
            SumaFallo();

        }//if(codlee) acierta..


        //restea el contador del tiempo//aqui tambien lo restea el genero de plataforma
        if (SinModoRelax && !ModoPausa1J)
        {
            // In timed mode every press, hit or miss, restarts the letter clock unless the game is
            // paused.
            segunderojuego = 0;
            tiempoJuego1J = TiempoxTurno - Mathf.RoundToInt(segunderojuego);
        }
    }//lee_botonLetraJ(


    //lee las vocales y envia a la plataforma
    public void lee_botonVocal2J(int cualb)
    {
        // Two-player vowel reveal into PalabraOcultaG_2Jug and its Spanish display twin, with no
        // scoring or miss. If no '-' is left afterwards, the round counts as won by setting 2080.
        int codlee = 0;
        int temp = cualb;
        char[] tmpcadena = PalabraOcultaG_2Jug.ToCharArray();
        char[] tmpcadena2 = PalabraOcultaG2_2Jug.ToCharArray();
        for (int icnt = 0; icnt < PalabraElegida12Jug.Length; icnt++)
        {
            if (PalabraElegida12Jug[icnt] == StringsLetras[temp][0])
            {
                tmpcadena[icnt] = StringsLetras[temp][0];
                if (Idioma == "ES")
                {
                    tmpcadena2[icnt] = PalabraElegida22Jug[icnt];
                }
                codlee++;
            }
        }

        PalabraOcultaG_2Jug = new string(tmpcadena);
        if (Idioma == "ES")
        {
            PalabraOcultaG2_2Jug = new string(tmpcadena2);
        }

        //fin de juego 2 jugadores

        int codtest = 0;
        for (int icnt = 0; icnt < PalabraOcultaG_2Jug.Length; icnt++)
        {
            if (PalabraOcultaG_2Jug[icnt] == '-')
            {
                codtest++;
            }
        }
        if (codtest == 0)
        {
            EstadoControlJuego = 2080;
        }
    }

    //lee boton de letra del juego 2 jugadores
    public void lee_botonLetraJ2J(int cualb)
    {
        // cualb encodes the player in its hundreds: 100-199 for player 0 and 200-299 for player 1.
        // For example, 203 is letter 3 for player 1.
        char[] tmpcadena = PalabraOcultaG_2Jug.ToCharArray();
        char[] tmpcadena2 = PalabraOcultaG2_2Jug.ToCharArray();
        int cualbotonreal = 0;
        int tipojugador = -1;
        if (cualb > 99 && cualb < 200)
        {
            cualbotonreal = cualb - 100;
            tipojugador = 0;
        }
        // A code outside both ranges leaves tipojugador at -1 and cualbotonreal at 0. It matches
        // nothing below and goes to SumaFallo2jug, which books any player other than 0 as the
        // second player.
        if (cualb > 199 && cualb < 300)
        {
            cualbotonreal = cualb - 200;
            tipojugador = 1;
        }

        //SONIDO
        MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonidoLetras(cualbotonreal);

        int codlee = 0;
        // Only button indices 0..26 are matched against the word.
        if (cualbotonreal > -1 && cualbotonreal < 27)
        {
            for (int icnt = 0; icnt < PalabraElegida12Jug.Length; icnt++)
            {
                if (PalabraElegida12Jug[icnt] == StringsLetras[cualbotonreal][0])
                {
                    tmpcadena[icnt] = StringsLetras[cualbotonreal][0];
                    if (Idioma == "ES")
                    {
                        tmpcadena2[icnt] = PalabraElegida22Jug[icnt];
                    }
                    codlee++;
                    // Each revealed position also gets a board letter: character code 209 maps to
                    // marker 26, and A-Z map to 0-25 (code minus 65). Other characters get no
                    // marker.
                    if(PalabraElegida12Jug[icnt]== 209)
                    {
                        ObjControlPlataformas[1].GetComponent<ControlaPlataforma02>().CreaLetraMarcadorPalabra(icnt, 26);
                    }
                    else if (PalabraElegida12Jug[icnt] >= 'A' && PalabraElegida12Jug[icnt] <= 'Z')
                    {
                        ObjControlPlataformas[1].GetComponent<ControlaPlataforma02>().CreaLetraMarcadorPalabra(icnt, PalabraElegida12Jug[icnt] - 65);
                    }
                }
            }

            PalabraOcultaG_2Jug = new string(tmpcadena);
            if (Idioma == "ES")
            {
                PalabraOcultaG2_2Jug = new string(tmpcadena2);
            }
        }

        if (codlee > 0)
        {
            //SeActualizaMarcador// tipojugador ::   acierta= 0  acierta = 1


            if (tipojugador == 0)
            {
                // Each board gets a code for whose board it is: 1 on the guesser's own board and 2
                // on the other.
                ObjManejaLetrasJuego2J[0].GetComponent<ManejaBotonesLetras>().procesabotonletra2J(cualbotonreal, 1);
                ObjManejaLetrasJuego2J[1].GetComponent<ManejaBotonesLetras>().procesabotonletra2J(cualbotonreal, 2);
                if (SinModoRelax2Jug)
                {
                    // Timed score for each revealed position is the base plus 7 for each whole
                    // second left. For example, 30 - 7.6 truncates to 22, so two positions give
                    // (1000 + 154) * 2 = 2308.
                    puntuacion1J2Jug += (puntuacionBase + ((int)(TiempoxTurno2Jug - segunderoTurno2J) * 7)) * codlee;
                    ObjControlPlataformas[1].GetComponent<ControlaPlataforma02>().actualiza_Marcador2jug(5, "",
                                                                                                         0,
                                                                                                         puntuacion1J2Jug);
                }
            }
            else
            {
                ObjManejaLetrasJuego2J[0].GetComponent<ManejaBotonesLetras>().procesabotonletra2J(cualbotonreal, 2);
                ObjManejaLetrasJuego2J[1].GetComponent<ManejaBotonesLetras>().procesabotonletra2J(cualbotonreal, 1);
                if (SinModoRelax2Jug)
                {
                    puntuacion2J2Jug += (puntuacionBase + ((int)(TiempoxTurno2Jug - segunderoTurno2J) * 7)) * codlee;
                    ObjControlPlataformas[1].GetComponent<ControlaPlataforma02>().actualiza_Marcador2jug(5, "",
                                                                                                           1,
                                                                                                           puntuacion2J2Jug);
                }
            }

            ObjControlPlataformas[1].GetComponent<ControlaPlataforma02>().ActualizaStrPalabraOculta(PalabraOcultaG_2Jug);
            ObjControlPlataformas[1].GetComponent<ControlaPlataforma02>().MarcaMarcadorLetras(PalabraOcultaG_2Jug);
            // A hit restarts the turn clock. A completed word goes to 2080; otherwise 2070 returns
            // the same player to play.
            segunderoTurno2J = 0;



            //fin de juego 2 jugadores

            int codtest = 0;
            for (int icnt = 0; icnt < PalabraOcultaG_2Jug.Length; icnt++)
            {
                if (PalabraOcultaG_2Jug[icnt] == '-')
                {
                    codtest++;
                }
            }
            if (codtest == 0)
            {
                EstadoControlJuego = 2080;
            }
            else
            {
                EstadoControlJuego = 2070;
            }
        }
        else
        {
            //no acierta de nada

            //actualiza marcador de fallos
            //por letra que falla...
            SumaFallo2jug(tipojugador, cualbotonreal, 0);



        }//codlee>0....
    }

    //ACTUALIZA FALLO EN 2 JUGADORES...
    public void SumaFallo2jug(int cualjugador, int cualletrajug2, int tipoF)
    {
        // tipoF 0 is a wrong letter: both boards are marked, with 4 on the guesser's own board and
        // 3 on the other. Any other value is a timeout with no letter. Every miss adds one to the
        // pot. The tenth miss of either player ends the game in 2050; any other miss passes the
        // turn in 2020.
        if (tipoF == 0)
        {
            if (cualjugador == 0)
            {
                numFallos2J1J++;
                ObjManejaLetrasJuego2J[0].GetComponent<ManejaBotonesLetras>().procesabotonletra2J(cualletrajug2, 4);
                ObjManejaLetrasJuego2J[1].GetComponent<ManejaBotonesLetras>().procesabotonletra2J(cualletrajug2, 3);
                ObjControlPlataformas[1].GetComponent<ControlaPlataforma02>().actualiza_Marcador2jug(2, "", numFallos2J1J, cualletrajug2);
            }
            else
            {
                numFallos2J2J++;
                ObjManejaLetrasJuego2J[0].GetComponent<ManejaBotonesLetras>().procesabotonletra2J(cualletrajug2, 3);
                ObjManejaLetrasJuego2J[1].GetComponent<ManejaBotonesLetras>().procesabotonletra2J(cualletrajug2, 4);
                ObjControlPlataformas[1].GetComponent<ControlaPlataforma02>().actualiza_Marcador2jug(3, "", numFallos2J2J, cualletrajug2);
            }
        }
        else
        {
            //este caso es por tiempo
            if (cualjugador == 0)
            {
                numFallos2J1J++;
                ObjControlPlataformas[1].GetComponent<ControlaPlataforma02>().actualiza_Marcador2jug(2, "", numFallos2J1J, -1);
            }
            else
            {
                numFallos2J2J++;
                ObjControlPlataformas[1].GetComponent<ControlaPlataforma02>().actualiza_Marcador2jug(3, "", numFallos2J2J, -1);
            }
        }

        NumMonedasBoten2Jug++;
        ObjControlPlataformas[1].GetComponent<ControlaPlataforma02>().actualiza_Marcador2jug(4, "", NumMonedasBoten2Jug, 0);

        //fin de juego 2 jugadores
        if (numFallos2J1J == 10 || numFallos2J2J == 10)
        {
            EstadoControlJuego = 2050; //general fin del juego

        }
        else
        {
            EstadoControlJuego = 2020;
        }
    }

    //respuesta si se pulsa button_fallo del juego 1 jugador
    public void SumaFallo()
    {
        // Books a one-player miss. Calls with numFallos 0..8 mark the chalk board and increment
        // it; the call at 8, the ninth miss, also plays the language's warning sound (11 or 12).
        // The call at 9 makes it 10, plays the loss sound and sets 19, which reveals the word.
        MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(1);
        ObjCamara.GetComponent<CamaraControl>().EstadoCam = 23;
        if (numFallos > 8)
        {
            MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(4);
            numFallos++;
            EstadoControlJuego = 19;
        }
        else
        {
            ObjControlTizos.GetComponent<ManejaTTTizos>().estadoEle = 30;
            if (numFallos == 8)
            {
                if (Idioma == "ES")
                {
                    MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(11);
                }
                else
                {
                    MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(12);
                }
            }


            numFallos++;
        }
    }

    //respuesta cuando se usa una pista
    public void UsaPista()
    {
        // Spends a hint. In relax mode it takes one from NumPistasRelax; in timed mode it takes
        // the price from the score, never going below 0, and restarts the letter clock.
        if (!SinModoRelax)
        {
            if (NumPistasRelax > 0)
            {
                NumPistasRelax--;
            }
        }
        else
        {
            if (puntuacion1J - PrecioPista >= 0)
            {
                puntuacion1J -= PrecioPista;
            }
            else
            {
                puntuacion1J = 0;
            }

            // The price rises by 50 plus 15 for each full 100 points left. For example, 5000 -
            // 1000 = 4000 leaves 40 hundreds, so the price becomes 1000 + 50 + 600 = 1650.
            PrecioPista += 50 + ((puntuacion1J / 100) * 15);
            if (puntuacion1J > MAXpuntuacion1J)
            {
                MAXpuntuacion1J = puntuacion1J;
                ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().actualizaPizarraMax();
            }
            segunderojuego = 0;
            tiempoJuego1J = TiempoxTurno - Mathf.RoundToInt(segunderojuego);
        } //si acierta la letra el genero de plataforma resetea.....


        //busca la letra para gastarla
        bool busca = true;
        // Draws random positions until one is still hidden, so at least one '-' must be left in
        // PalabraOcultaG.
        int numaleatorio = Mathf.RoundToInt(Random.Range(0, PalabraOcultaG.Length));
        char[] tmpcadena = PalabraOcultaG.ToCharArray();
        while (busca)
        {
            if (tmpcadena[numaleatorio] != '-')
            {
                numaleatorio = Mathf.RoundToInt(Random.Range(0, PalabraOcultaG.Length));
            }
            else
            {
                busca = false;
            }
        }
        //ya tenemos la letra tenemos que convertirla en ord int
        Nopuntos = true;//SI SE USA UNA PISTA, NO SE SUMAN PUNTOS AL JUAGDOR EN CUESTION DE LETRAS....
        // The chosen position's letter is mapped back to its button index and passed through
        // lee_botonLetraJ. Every occurrence is revealed and a hint can complete the word, but no
        // letter points are given because Nopuntos was set just before.
        char[] cadenaPO = PalabraElegida1.ToCharArray();
        for (int icnt = 0; icnt < 27; icnt++)
        {
            if (StringsLetras[icnt][0] == cadenaPO[numaleatorio])
            {
                lee_botonLetraJ(icnt); //icnt es el indice de la letra del panel
            }
        }

        //actualizar el texto donde va la palabra


        if (Idioma == "ES")
        {
            ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().Actualiza_TEXTOS_TMP(3, PalabraOcultaG2);
        }
        else
        {
            ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().Actualiza_TEXTOS_TMP(3, PalabraOcultaG);
        }

        ObjControlTizos.GetComponent<ManejaTTTizos>().estadoEle = 31;
        Obj_BotonPistas[IncIdioma].GetComponent<MueveRelojPista>().estadoEle = 0;
        Obj_BotonPistas[IncIdioma].GetComponent<MueveRelojPista>().comprueba_Pistas();

        ObjCamara.GetComponent<CamaraControl>().EstadoCam = 21;
    }

    //pasa a mayusculas
    public string ConvertirMAYUSCULAS(string textoentrada)
    {
        // Builds an upper-case copy one character at a time with char.ToUpper in the current
        // culture; for example Casa gives CASA. Characters that are not lower case are copied
        // unchanged.
        string tmpString = string.Empty;
        char tempc = ' ';
        for (int i = 0; i < textoentrada.Length; i++)
        {
            char token = textoentrada[i];

            if (char.IsLower(token))
            {
                tempc = char.ToUpper(token);
            }
            else
            {
                tempc = token;
            }

            tmpString = tmpString + tempc.ToString();
        }
        return tmpString;
    }

    //debug del nombre del jugador si escribimos ciertos codigos pasan cosas
    public void Mira_Debug()
    {
        // Compares the player name without its last character against the configured codes, so a
        // name ABCD is tested as ABC. A match can reset or shorten the demo clock, show or hide
        // the two ObjDebug_varios objects, switch to scenery 0..8 (codes 6..14), or reload the
        // scene named Principal.
        string tmp = "";
        for (int icnt = 0; icnt < Nombre1Jug.Length - 1; icnt++)
        {
            tmp += Nombre1Jug[icnt].ToString();
        }
        if (tmp == ObjDebug_TXTcpde[0])
        {
            segunderoDEMO = 0;//anula el tiempo con el modo demo...
        }
        if (tmp == ObjDebug_TXTcpde[1])
        {
            TiempoDemo = 30;//a 30 segundos el tiempo con el modo demo...
            segunderoDEMO = 0;
        }
        if (tmp == ObjDebug_TXTcpde[2])
        {
            ObjDebug_varios[0].SetActive(true);
        }
        if (tmp == ObjDebug_TXTcpde[3])
        {
            ObjDebug_varios[0].SetActive(false);
        }
        if (tmp == ObjDebug_TXTcpde[4])
        {
            ObjDebug_varios[1].SetActive(true);
        }
        if (tmp == ObjDebug_TXTcpde[5])
        {
            ObjDebug_varios[1].SetActive(false);
        }
        for (int icnt = 0; icnt < 9; icnt++)
        {
            if (tmp == ObjDebug_TXTcpde[6 + icnt])
            {
                CambiaEscenario(icnt);
            }
        }
        if (tmp == ObjDebug_TXTcpde[15])//SALTA DEL LOGO DE LA INTRO
        {
            segunderoDEMO = 0;
        }
        if (tmp == ObjDebug_TXTcpde[16])//CUANDO SALTA DEL LOGO DE LA INTRO ADEMAS MANDE A SALIR
        {
            SceneManager.LoadScene("Principal");
        }
    }

    public void CambiaEscenario(int cual)
    {
        // Hides every scenery and shows the one at cual; an index outside the array leaves the
        // scenery unchanged.
        bool sicambio = true;
        if (cual < ObjEscenarios.Length && cual > -1)
        {
            if (sicambio)
            {
                //apaga todo...
                for (int icnt = 0; icnt < ObjEscenarios.Length; icnt++)
                {
                    ObjEscenarios[icnt].SetActive(false);
                }
                ObjEscenarios[cual].SetActive(true);
            }
            else
            {
                ObjEscenarios[0].SetActive(true);
            }
        }
    }

    //elige una palabra aleatoria del diccionario
    //0=para 1 jugador
    //1=para 2 jugadores
    public void Elige_palabra_dic(int tipo)
    {
        // Draws a random unused word into the one-player (tipo 0) or two-player (tipo 1) fields.
        // The range starts at 0 and ends at longDic[0] (ES) or longDic[1] (EN) for the most-used
        // pool, extended by longDic[2] or longDic[3] for the full list, so the reduced pool is the
        // first words of the parsed file.
        switch (tipo)
        {
            case 0: //aleatorio en el idioma... ENG o ESP
                if (Idioma == "ES")
                {
                    if (SiPalabrasMasUsadas)
                    {
                        numpalabrasDicBusq = longDic[0];
                    }
                    else
                    {
                        numpalabrasDicBusq = longDic[0] + longDic[2];
                    }
                }
                else
                {
                    if (SiPalabrasMasUsadas)
                    {
                        numpalabrasDicBusq = longDic[1];
                    }
                    else
                    {
                        numpalabrasDicBusq = longDic[1] + longDic[3];
                    }
                }



                numElegidaPalabra = Random.Range(0, numpalabrasDicBusq);
                PalabraElegida1 = PalabrasFin0[numElegidaPalabra];
                if (Idioma == "ES")
                {
                    PalabraElegida2 = PalabrasFin1[numElegidaPalabra];
                }



                if (SiPalabraLarga)
                {
                    // Redraws until the word is unused and, with SiPalabraLarga, has at least 9
                    // characters. The first draw is tested too, and the loop keeps going until
                    // such a word comes up.
                    while (PalabraUsada[numElegidaPalabra] || PalabraElegida1.Length < 9)
                    {
                        numElegidaPalabra = Random.Range(0, numpalabrasDicBusq);
                        PalabraElegida1 = PalabrasFin0[numElegidaPalabra];
                        if (Idioma == "ES")
                        {
                            PalabraElegida2 = PalabrasFin1[numElegidaPalabra];
                        }
                    }
                }
                else
                {
                    while (PalabraUsada[numElegidaPalabra])
                    {
                        numElegidaPalabra = Random.Range(0, numpalabrasDicBusq);
                        PalabraElegida1 = PalabrasFin0[numElegidaPalabra];
                        if (Idioma == "ES")
                        {
                            PalabraElegida2 = PalabrasFin1[numElegidaPalabra];
                        }
                    }
                }


                // Marks the pick as used. With a range of 10000, once 9501 picks have been
                // counted, 10000 - 9501 = 499 < 500 and every flag is cleared. The count is shared
                // with the two-player and mini-game draws.
                PalabraUsada[numElegidaPalabra] = true;
                numPalabrasUsadas++;
                if ((numpalabrasDicBusq - numPalabrasUsadas) < 500) //si solo quedan 500 palabras resetea
                {
                    numPalabrasUsadas = 0;
                    for (int icnt = 0; icnt < PalabraUsada.Length; icnt++)
                    {
                        PalabraUsada[icnt] = false;
                    }
                }
                break;

            case 1://tipo para juego 2 jugadores
                if (Idioma == "ES")
                {
                    if (SiPalabrasMasUsadas)
                    {
                        numpalabrasDicBusq = longDic[0];
                    }
                    else
                    {
                        numpalabrasDicBusq = longDic[0] + longDic[2];
                    }
                }
                else
                {
                    if (SiPalabrasMasUsadas)
                    {
                        numpalabrasDicBusq = longDic[1];
                    }
                    else
                    {
                        numpalabrasDicBusq = longDic[1] + longDic[3];
                    }
                }

                numElegidaPalabra2Jug = Random.Range(0, numpalabrasDicBusq);
                PalabraElegida12Jug = PalabrasFin0[numElegidaPalabra2Jug];
                if (Idioma == "ES")
                {
                    PalabraElegida22Jug = PalabrasFin1[numElegidaPalabra2Jug];
                }
                if (SiPalabraLarga2Jug)
                {
                    // Same rules as the one-player draw; each rejected word is written to the
                    // Unity log.
                    while ((PalabraElegida12Jug.Length < 9) || PalabraUsada[numElegidaPalabra2Jug])
                    {
                        Debug.Log("R PALABRA: " + PalabraElegida12Jug + " + N.: " + numElegidaPalabra2Jug.ToString());
                        numElegidaPalabra2Jug = Random.Range(0, numpalabrasDicBusq);
                        PalabraElegida12Jug = PalabrasFin0[numElegidaPalabra2Jug];
                        if (Idioma == "ES")
                        {
                            PalabraElegida22Jug = PalabrasFin1[numElegidaPalabra2Jug];
                        }
                    }
                }
                else
                {
                    while (PalabraUsada[numElegidaPalabra2Jug])
                    {
                        numElegidaPalabra2Jug = Random.Range(0, numpalabrasDicBusq);
                        PalabraElegida12Jug = PalabrasFin0[numElegidaPalabra2Jug];
                        if (Idioma == "ES")
                        {
                            PalabraElegida22Jug = PalabrasFin1[numElegidaPalabra2Jug];
                        }
                    }
                }
                PalabraUsada[numElegidaPalabra2Jug] = true;
                numPalabrasUsadas++;
                if ((numpalabrasDicBusq - numPalabrasUsadas) < 500)//si solo quedan 500 palabras resetea
                {
                    numPalabrasUsadas = 0;
                    for (int icnt = 0; icnt < PalabraUsada.Length; icnt++)
                    {
                        PalabraUsada[icnt] = false;
                    }
                }
                break;
        }//switch
    }

    //elige palabra para el juego del minijuego...
    public string EligePalabraBotonMinijuego()
    {
        // Draws an unused word of at most 8 characters for the mini-game, using the
        // numpalabrasDicBusq left by the last Elige_palabra_dic call. It returns the Spanish
        // display form when Idioma is ES, marks the pick as used, and counts toward the same reset
        // as the other draws.
        string tmpRetorno = "";

        int numElegida = Random.Range(0, numpalabrasDicBusq);
        tmpRetorno = PalabrasFin0[numElegida];

        while (tmpRetorno.Length > 8 || PalabraUsada[numElegida])
        {
            numElegida = Random.Range(0, numpalabrasDicBusq);
            tmpRetorno = PalabrasFin0[numElegida];
        }
        if (Idioma == "ES")
        {
            tmpRetorno = PalabrasFin1[numElegida];
        }


        PalabraUsada[numElegida] = true;
        numPalabrasUsadas++;
        if ((numpalabrasDicBusq - numPalabrasUsadas) < 500) //si solo quedan 500 palabras resetea
        {
            numPalabrasUsadas = 0;
            for (int icnt = 0; icnt < PalabraUsada.Length; icnt++)
            {
                PalabraUsada[icnt] = false;
            }
        }

        return tmpRetorno;
    }



    /// <summary>
    /// Coroutine that parses the selected language's word files into PalabrasFin0 (and PalabrasFin1
    /// for ES), yielding every 256 words to show progress. It then sizes PalabraUsada and raises
    /// finlecturafichero.
    /// </summary>
    IEnumerator leepalabras()
    {
        palabratemp = "";
        sisaltapalabra = true;
        numpalabrasDic = 0;
        finlecturafichero = false;
        //lee para que idioma se va leer
        switch (Idioma)
        {
            // ES reads two files that must line up character by character: the first gives the
            // matched word and the second the displayed one at the same offsets.
            case "ES":
                ListaPalabras[0] = ficheroPalabras[0].text;
                ListaPalabras[1] = ficheroPalabras[1].text;
                IncFicheIdioma = 0;

                break;
            case "EN":
                ListaPalabras[2] = ficheroPalabras[2].text;
                IncFicheIdioma = 2;
                break;
        }
        // Pauses for one frame after loading the raw text.
        yield return null;

        if (Idioma == "ES")
        {
            numpalabrasDic = longDic[0] + longDic[2];
        }
        else
        {
            numpalabrasDic = longDic[1] + longDic[3];
        }


        // The word arrays are sized from longDic, the most-used words and the rest, so each file
        // must not hold more accepted lines than that count.
        PalabrasFin0 = new string[numpalabrasDic];
        if (Idioma == "ES")
        {
            PalabrasFin1 = new string[numpalabrasDic];
        }

        palabratemp = "";
        palabratemp2 = "";
        numpalabrasDic = 0;
        sisaltapalabra = true;
        // Lines end at '\n' only. Any other character, a carriage return included, stays in the
        // word, and a last line with no trailing '\n' is not stored.
        int listapalabraleng = ListaPalabras[IncFicheIdioma].Length;
        for (int contp = 0; contp < listapalabraleng; contp++)
        {
            if (ListaPalabras[IncFicheIdioma][contp] == '\n')
            {
                // A line is stored only if it had no space, hyphen or apostrophe; lines that have
                // one are skipped whole, so a two-word entry is dropped.
                if (sisaltapalabra)
                {
                    PalabrasFin0[numpalabrasDic] = palabratemp;
                    if (Idioma == "ES")
                    {
                        PalabrasFin1[numpalabrasDic] = palabratemp2;
                    }
                    //ESTADISTICA
                    PalabrasXLenght[PalabrasFin0[numpalabrasDic].Length]++;
                    numpalabrasDic++;
                    // Every 256 stored words, a random word of at most 8 characters and a count
                    // such as 00256 / 10000 are shown, and the coroutine yields a frame so the
                    // parse spreads over several frames.
                    if (numpalabrasDic % 256 == 0)
                    {
                        int numa = 0;
                        numa = Random.Range(0, numpalabrasDic);
                        while (PalabrasFin0[numa].Length > 8)
                        {
                            numa = Random.Range(0, numpalabrasDic);
                        }
                        if (Idioma == "ES")
                        {
                            ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().Actualiza_TEXTOS_TMP(0, PalabrasFin0[numa]);
                            ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().Actualiza_TEXTOS_TMP(1, numpalabrasDic.ToString("00000") + " / " + (longDic[0] + longDic[2]).ToString("00000"));
                        }
                        else
                        {
                            ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().Actualiza_TEXTOS_TMP(0, PalabrasFin0[numa]);
                            ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().Actualiza_TEXTOS_TMP(1, numpalabrasDic.ToString("00000") + " / " + (longDic[1] + longDic[3]).ToString("00000"));
                        }

                        yield return null;
                    }
                }
                palabratemp = "";
                palabratemp2 = "";
                sisaltapalabra = true;
            }
            else if (ListaPalabras[IncFicheIdioma][contp] == ' ')
            {
                sisaltapalabra = false;
            }
            else if (ListaPalabras[IncFicheIdioma][contp] == '-')
            {
                sisaltapalabra = false;
            }
            else if (ListaPalabras[IncFicheIdioma][contp] == '\'')
            {
                sisaltapalabra = false;
            }
            else
            {

                palabratemp += ListaPalabras[IncFicheIdioma][contp].ToString();
                if (Idioma == "ES")
                {
                    // For ES, the character at the same offset in the second file is appended, so
                    // that file must be at least as long as the first.
                    palabratemp2 += ListaPalabras[IncFicheIdioma + 1][contp].ToString();
                }
            }
        }


        if (Idioma == "ES")
        {
            ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().Actualiza_TEXTOS_TMP(0, PalabrasFin1[Random.Range(0, numpalabrasDic)]);
            ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().Actualiza_TEXTOS_TMP(1, numpalabrasDic.ToString("00000") + " / " + (longDic[0] + longDic[2]).ToString("00000"));
        }
        else
        {
            ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().Actualiza_TEXTOS_TMP(0, PalabrasFin0[Random.Range(0, numpalabrasDic)]);
            ObjControlMenu.GetComponent<CONTROLAtodosMENUS>().Actualiza_TEXTOS_TMP(1, numpalabrasDic.ToString("00000") + " / " + (longDic[1] + longDic[3]).ToString("00000"));
        }

        // One used-flag per stored word. finlecturafichero is raised only after this, so state 0
        // waits until the arrays are ready.
        PalabraUsada = new bool[numpalabrasDic];



        finlecturafichero = true;
        yield return null;
    }//IEnumerator leepalabras()





}// class ControlJuego : MonoBehaviour
