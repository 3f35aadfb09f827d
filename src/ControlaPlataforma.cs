using DG.Tweening;
using UnityEngine;

/// <summary>
/// A state machine driven from Update through estadoEle; other components write the entry states
/// (1, 7, 10, 12, 15, 19, 20, 22, 25, 27, 28, 30, 32, 34, 1000, 1003) and this class advances
/// through the intermediate ones. States it sets but never handles here (6, 9, 11, 14, 24, 29, 33,
/// 1002) make Update idle until another component writes a new value.
/// </summary>
public class ControlaPlataforma : MonoBehaviour
{
    public int estadoEle; // Manejo de los estados
    [SerializeField] private float velocidadPlataforma;
    [SerializeField] private float TiempoDesplPlata;
    [SerializeField] private GameObject MixerSonido;
    // Enlaces para manejar todo el juego
    [SerializeField] private GameObject ManejaTodosMenu;
    [SerializeField] private GameObject ObjControlJuego;
    [SerializeField] private GameObject ObjControlLetras;
    [SerializeField] private GameObject ObjHorcasMenu;
    [SerializeField] private GameObject ObjHorcasJuego1J;
    [SerializeField] private GameObject[] ObjMarcadores;
    [SerializeField] private GameObject ObjGrupoCartelesTodos;
    [SerializeField] private GameObject ObjManejaTizos1;
    private bool SinModoRelax1j; // Indica si estamos jugando sin modo relax de 1 jugador
    Vector3 posicioninicial, posifin;
    private float segundero; // Segundero del temporizador

    private void Awake()
    {
        for (int a = 0; a < ObjMarcadores.Length; a++)
        {
            ObjMarcadores[a].SetActive(true); // Activa todos los menus
        }
        posicioninicial = this.transform.position;
        // The top of the lift is a fixed 200 world units above the start, e.g. a start y of 5
        // gives an end y of 205.
        posifin = new Vector3(posicioninicial.x,posicioninicial.y + 200, posicioninicial.z);
        // Index 15 must hold a ManejaCartelMonedas; ObjMarcadores needs at least 23 entries, since
        // index 22 is read later.
        ObjMarcadores[15].GetComponent<ManejaCartelMonedas>().estadoEle = 2; // Cartel de desconexion del bten del gacha
        ObjGrupoCartelesTodos.SetActive(true);
        ObjManejaTizos1.SetActive(true);
        ObjManejaTizos1.GetComponent<ManejaTTTizos>().estadoEle = 0; // Desconectamos por defecto los tizos de colores
        ObjHorcasJuego1J.SetActive(true);
        // ControlJuego has to be ready before this Awake, because tipohorca is read here.
        ObjHorcasJuego1J.GetComponent<ManejaCHorca1J>().ActivaHorca(ObjControlJuego.GetComponent<ControlJuego>().tipohorca);
        ObjHorcasMenu.SetActive(true);

        // SinModoRelax1j holds SinModoRelax, and every branch below treats true as
        // the mode that shows the time and field score signs.
        SinModoRelax1j = ObjControlJuego.GetComponent<ControlJuego>().SinModoRelax;
        ObjMarcadores[14].SetActive(false); // Apaga el menu inicial que indica que no se puede guardar récord en el servidor público
                                            // Manejamos el cartel según el tipo de record que quuremos mostrar detrás con el estadoEle, inicial
        ObjMarcadores[15].GetComponent<ManejaCartelMonedas>().estadoEle = 2; // Desconectamos el puntero del gacha
        SinModoRelax1j = ObjControlJuego.GetComponent<ControlJuego>().SinModoRelax; // Comprueba si el modo relax está encendido
        ObjManejaTizos1.GetComponent<ManejaTTTizos>().estadoEle = 0; // Desconectamos anidados en luces de colores
    }


    void Start()
    {
        // Taken again because another Awake may have moved the platform since Awake ran; posifin
        // still comes from the Awake position.
        posicioninicial = this.transform.position;
        segundero = 0;
        ObjMarcadores[15].GetComponent<ManejaCartelMonedas>().estadoEle = 2; // Cartel de desconexion del bten del gacha
        ObjGrupoCartelesTodos.SetActive(true);
        ObjManejaTizos1.SetActive(true);
        ObjManejaTizos1.GetComponent<ManejaTTTizos>().estadoEle = 0; // Desconectamos por defecto los tizos de colores
        ObjHorcasJuego1J.SetActive(true);
        ObjHorcasJuego1J.GetComponent<ManejaCHorca1J>().ActivaHorca(ObjControlJuego.GetComponent<ControlJuego>().tipohorca);
        ObjManejaTizos1.GetComponent<ManejaTTTizos>().estadoEle = 0;
        ObjMarcadores[15].GetComponent<ManejaCartelMonedas>().estadoEle = 2;
        // Starting at -1 runs the startup sequence -1, -2 and then 0 over the first frames.
        estadoEle = -1;
        ObjHorcasMenu.SetActive(true);
        SinModoRelax1j = ObjControlJuego.GetComponent<ControlJuego>().SinModoRelax;
        ObjMarcadores[14].SetActive(false); // Apaga el menu inicial que indica que no se puede guardar récord en el servidor público
        // Manejamos el cartel según el tipo de record que quuremos mostrar detrás con el estadoEle, inicial
        ObjMarcadores[15].GetComponent<ManejaCartelMonedas>().estadoEle = 0; // Activa el puntero del gacha
        SinModoRelax1j = ObjControlJuego.GetComponent<ControlJuego>().SinModoRelax; // Comprueba si el modo relax está encendido
        ObjControlLetras.SetActive(true);
        ObjControlLetras.GetComponent<ControlaTLetraV>().estadoEle = 6; // Teclado no disponible

    }

    // Update is called once per frame
    void Update()
    {
        // Read every frame so that a change of mode in ControlJuego reaches every state without a
        // restart.
        SinModoRelax1j = ObjControlJuego.GetComponent<ControlJuego>().SinModoRelax; // Comprueba si el modo relax está encendido
        switch (estadoEle)
        {
            case -1:
                // Subiendo el ascensor en la primera entrada
                ObjManejaTizos1.GetComponent<ManejaTTTizos>().estadoEle = 0; // Desconectamos anidados en luces de colores
                ObjMarcadores[15].GetComponent<ManejaCartelMonedas>().estadoEle = 2;
                // Split over two frames so that the lights and the gacha sign get their states
                // before every scoreboard is activated in -2.
                estadoEle = -2;
                break;
            case -2:
                // Activating them again undoes any SetActive(false) from earlier states, including
                // index 14 and the board at 13 or 3 and 6.
                for (int a = 0; a < ObjMarcadores.Length; a++)
                {
                    ObjMarcadores[a].SetActive(true); // Activa todos los menus
                }
                estadoEle = 0;
                break;


            case 1:
                // Se activo el agarre de las letras, llevamos todo el ambiente a partida normal
                SinModoRelax1j = ObjControlJuego.GetComponent<ControlJuego>().SinModoRelax; // Comprueba si el modo relax está encendido
                if (SinModoRelax1j == false)
                {
                    // Está en modo relax
                    ObjMarcadores[13].SetActive(true); // Activa el cartel de puntuación en pizarra
                    ObjMarcadores[3].SetActive(false); // Desconecta el cartel de puntuación en campo
                    ObjMarcadores[6].SetActive(false); // Desconecta el cartel de tiempo
                }
                else
                {
                    // No está en modo relax
                    ObjMarcadores[13].SetActive(false); // Desactiva el cartel de puntuación en pizarra
                    ObjMarcadores[3].SetActive(true); // Activa el cartel de puntuación en campo
                    ObjMarcadores[6].SetActive(true); // Activa el cartel de tiempo
                }
                ObjMarcadores[8].GetComponent<MueveTuberia>().estadoEle = 2;  // Muestra las tuberías
                // Sound 6 plays once on entering play; the other effects pick 7 or 8, since
                // Random.Range with ints leaves out the upper bound.
                MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(6);
                ObjControlLetras.GetComponent<ControlaTLetraV>().estadoEle = 1;  // Muestra las letras
                ObjHorcasMenu.GetComponent<ManejaHorcaMenu>().estadoEle = 2;
                ObjMarcadores[0].GetComponent<ControlaPuertaM>().estadoEle = 2;  // Abre las puertas
                ObjMarcadores[1].GetComponent<ControlaPuertaM>().estadoEle = 2;
                ObjManejaTizos1.GetComponent<ManejaTTTizos>().estadoEle = 2; // Hacemos parpadear los tizos de color azul
                MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(7 + Random.Range(0, 2));
                // The next state only waits for both doors to reach 3; the other signs are started
                // without waiting.
                estadoEle = 2;
                break;
            case 2:
                if ((ObjMarcadores[0].GetComponent<ControlaPuertaM>().estadoEle == 3) && (ObjMarcadores[1].GetComponent<ControlaPuertaM>().estadoEle == 3))
                {
                    estadoEle = 3;
                }
                break;

            case 3:
                // Encendemos el juego
                if (SinModoRelax1j == false)
                {
                    // Estamos en modo relax
                    ObjMarcadores[13].GetComponent<MueveCartelPuntuacion>().estadoEle = 2;  // Cartel de puntuación en pizarra
                }
                else
                {
                    // No estamos en modo relax
                    ObjMarcadores[6].GetComponent<MueveCartelTiempo>().estadoEle = 2; // Cartel de tiempo
                    ObjMarcadores[3].GetComponent<MueveCartelPuntuacion>().estadoEle = 2;  // Cartel de puntuación en campo
                }
                ObjMarcadores[4].GetComponent<MueveMFallosLetras>().estadoEle = 2;  // Apagador de fallos en letras
                ObjMarcadores[5].GetComponent<MueveCartelNPalabras>().estadoEle = 2; // Letrero de número de palabras que queremos adivinar
                ObjMarcadores[16].GetComponent<MueveCartelNPalabras>().estadoEle = 2; // Letrero de las letras que quedan
                ObjMarcadores[9].GetComponent<ManejaMarcadorNombre1J>().EstadoEle = 2;  // Marcador del nombre
                ObjMarcadores[2].GetComponent<ManejaMarcaFallos>().estadoEle = 2; // Marcador de las sangres de los fallos
                ObjMarcadores[7].GetComponent<ManejaCartelPalabraO>().estadoEle = 2; // Letrero de fondo de palabra a adivinar
                // EstadoEle 1 reloads the word timer without starting it; states 12 and 25 use the
                // same value.
                ObjMarcadores[20].GetComponent<MueveCTiempoPalabra>().EstadoEle = 1; // Recarga el tiempo de palabra sin arrancarlo
                ObjHorcasJuego1J.GetComponent<ManejaCHorca1J>().estadoEle = 2;  // Activa el juego de la horca
                MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(7 + Random.Range(0, 2));
                estadoEle = 4;
                break;
            case 4:
                // The timed branch also waits for the time sign, because only in that mode was it
                // started in state 3.
                if (SinModoRelax1j == false)
                {
                    // Está en modo relax
                    if ((ObjMarcadores[2].GetComponent<ManejaMarcaFallos>().estadoEle == 4) && (ObjMarcadores[5].GetComponent<MueveCartelNPalabras>().estadoEle == 3)
                        && (ObjMarcadores[16].GetComponent<MueveCartelNPalabras>().estadoEle == 3) && (ObjMarcadores[7].GetComponent<ManejaCartelPalabraO>().estadoEle == 3))
                    {
                        estadoEle = 5;
                        // Sent 2 again, on top of state 3, once every sign has settled.
                        ObjHorcasJuego1J.GetComponent<ManejaCHorca1J>().estadoEle = 2;
                    }
                }
                else
                {
                    // Sin modo relax
                    if ((ObjMarcadores[2].GetComponent<ManejaMarcaFallos>().estadoEle == 4) && (ObjMarcadores[5].GetComponent<MueveCartelNPalabras>().estadoEle == 3)
                        && (ObjMarcadores[16].GetComponent<MueveCartelNPalabras>().estadoEle == 3) && (ObjMarcadores[6].GetComponent<MueveCartelTiempo>().estadoEle == 3)
                        && (ObjMarcadores[7].GetComponent<ManejaCartelPalabraO>().estadoEle == 3))
                    {
                        estadoEle = 5;
                        ObjHorcasJuego1J.GetComponent<ManejaCHorca1J>().estadoEle = 2;
                    }
                }
                break;
            case 5:
                // Se cerraron los menus de fondo que salieron, cerramos las tuberías
                if (ObjControlLetras.GetComponent<ControlaTLetraV>().estadoEle == 3)
                {
                    // The pipes are hidden only after the letters report 3, so the letters stay
                    // visible while the pipes close.
                    ObjMarcadores[8].GetComponent<MueveTuberia>().estadoEle = 5;
                    estadoEle = 6;
                }
                break;

            // Terminamos el juego ganando partida
            case 7:
                // HEMOS GANADO
                ObjManejaTizos1.GetComponent<ManejaTTTizos>().estadoEle = 4;  // Iniciamos el parpadeo de los tizos de colores
                // The win path stops at 9, so another component has to start the next phase by
                // writing 20 or 32.
                ObjMarcadores[18].GetComponent<ManejaCofre>().estadoEle = 1;  // Abrimos el cofre en movimiento
                ObjMarcadores[10].GetComponent<MueveCartelWin1J>().EstadoEle = 2; // Activa el letrero de haber ganado partida
                ObjMarcadores[21].GetComponent<PonLetrasWin1J>().PonPalabraWin1J(ObjControlJuego.GetComponent<ControlJuego>().PalabraElegida1);   // Mete la palabra en el sitio correspondiente
                if (SinModoRelax1j == true)
                {
                    ObjMarcadores[6].GetComponent<MueveCartelTiempo>().estadoEle = 4;  // Detenemos el cartel de tiempo
                }
                // 10 tells the failed-letters sign that the game ended in a win; state 22 also
                // reads that sign's 12 and writes 13.
                ObjMarcadores[4].GetComponent<MueveMFallosLetras>().estadoEle = 10;
                ObjMarcadores[15].GetComponent<ManejaCartelMonedas>().estadoEle = 4;   // Puntero del gacha conectado
                MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(7 + Random.Range(0, 2));
                ObjMarcadores[17].GetComponent<ManejaRadioCassete1>().EstadoEle = 1;  // Activa la música de ganar
                estadoEle = 9;
                break;
            case 35:
                // It waits for the gacha sign to report 1 once the lever has been released, and
                // then returns to the win rest state 9.
                if (ObjMarcadores[15].GetComponent<ManejaCartelMonedas>().estadoEle == 1)
                {
                    estadoEle = 9;  // Hemos parado de tirar de la palanca
                }
                break;
            case 10:
                // The pause hides the time and failed-letters signs only in the mode that shows
                // the time sign, and state 12 puts them back in that same mode.
                if (SinModoRelax1j == true)
                {
                    ObjMarcadores[6].GetComponent<MueveCartelTiempo>().estadoEle = 4;  // Detenemos el cartel de tiempo
                    ObjMarcadores[4].GetComponent<MueveMFallosLetras>().estadoEle = 4; // Desconecta letras de fallos
                }
                ObjMarcadores[12].GetComponent<MueveCartelPausa>().estadoEle = 2; // Mostramos cartel de pausa
                ObjMarcadores[7].GetComponent<ManejaCartelPalabraO>().estadoEle = 4; // Apagamos el cartel de fondo
                ObjMarcadores[20].GetComponent<MueveCTiempoPalabra>().EstadoEle = 4; // Manejamos el temporizador de palabra
                MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(7 + Random.Range(0, 2));
                estadoEle = 11;
                break;
            case 12:
                if (SinModoRelax1j == true)
                {
                    ObjMarcadores[6].GetComponent<MueveCartelTiempo>().estadoEle = 2;  // Añadimos el cartel de tiempo
                    ObjMarcadores[4].GetComponent<MueveMFallosLetras>().estadoEle = 2; // Añadimos letras de fallos
                }
                ObjMarcadores[12].GetComponent<MueveCartelPausa>().estadoEle = 4; // Quitamos cartel de pausa
                ObjMarcadores[7].GetComponent<ManejaCartelPalabraO>().estadoEle = 2; // Añadimos el cartel de fondo
                ObjMarcadores[20].GetComponent<MueveCTiempoPalabra>().EstadoEle = 1; // Manejamos el temporizador de palabra
                MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(7 + Random.Range(0, 2));
                estadoEle = 13;
                break;
            case 13:
                if (SinModoRelax1j == false)
                {
                    // The failed-letters sign is checked in both modes, but only the timed branch
                    // of state 12 turned it back on.
                    if ((ObjMarcadores[4].GetComponent<MueveMFallosLetras>().estadoEle == 3) && (ObjMarcadores[7].GetComponent<ManejaCartelPalabraO>().estadoEle == 3))
                    {
                        estadoEle = 14; // Devolución al modo juego normal
                    }
                }
                else
                {
                    if ((ObjMarcadores[4].GetComponent<MueveMFallosLetras>().estadoEle == 3) && (ObjMarcadores[6].GetComponent<MueveCartelTiempo>().estadoEle == 3)
                        && (ObjMarcadores[7].GetComponent<ManejaCartelPalabraO>().estadoEle == 3))
                    {
                        estadoEle = 14; // Devolución al modo juego normal
                    }
                }
                break;
            case 15:
                // Hemos pedido que salga de la partida en la cuarta posición
                ObjMarcadores[15].GetComponent<ManejaCartelMonedas>().estadoEle = 2;  // Suelta la tirada
                // Desconectamos el menú de tizos, menú de horcas, las tuberías y el menú de pausa
                ObjManejaTizos1.GetComponent<ManejaTTTizos>().estadoEle = 6;
                ObjHorcasMenu.GetComponent<ManejaHorcaMenu>().estadoEle = 0;
                ObjMarcadores[8].GetComponent<MueveTuberia>().estadoEle = 5;
                ObjMarcadores[12].GetComponent<MueveCartelPausa>().estadoEle = 4; // Quitamos cartel de pausa
                if (SinModoRelax1j == false)
                {
                    ObjMarcadores[13].GetComponent<MueveCartelPuntuacion>().estadoEle = 5; // Cerramos el cartel de puntuación max en pizarra
                }
                else
                {
                    ObjMarcadores[3].GetComponent<MueveCartelPuntuacion>().estadoEle = 5; // Eliminamos cartel de puntuador en campo
                    ObjMarcadores[6].GetComponent<MueveCartelTiempo>().estadoEle = 4;  // Detenemos el cartel de tiempo
                    // In timed mode the failed-letters sign gets 4 twice in the same frame; the
                    // second write is the one that is kept.
                    ObjMarcadores[4].GetComponent<MueveMFallosLetras>().estadoEle = 4; // Desconecta letras de fallos
                }
                ObjHorcasJuego1J.GetComponent<ManejaCHorca1J>().estadoEle = 4;  // Cierra la horca y los marcadores
                ObjMarcadores[4].GetComponent<MueveMFallosLetras>().estadoEle = 4; // Reiniciamos los contadores de fallos
                ObjMarcadores[5].GetComponent<MueveCartelNPalabras>().estadoEle = 4; // Elimina el cartel de n palabras
                ObjMarcadores[16].GetComponent<MueveCartelNPalabras>().estadoEle = 4; // Elimina el cartel de n letras
                ObjMarcadores[9].GetComponent<ManejaMarcadorNombre1J>().EstadoEle = 5;  // Elimina el marcador de nombre
                ObjMarcadores[2].GetComponent<ManejaMarcaFallos>().estadoEle = 5; // Elimina el marcador de fallos
                ObjMarcadores[7].GetComponent<ManejaCartelPalabraO>().estadoEle = 4; // Elimina el cartel de palabra fondo
                ObjMarcadores[20].GetComponent<MueveCTiempoPalabra>().EstadoEle = 4; // Elimina el tiempo de las palabras
                MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(7 + Random.Range(0, 2));
                estadoEle = 16;
                break;
            case 16:
                // Waits for the gallows and the failures marker to both report 1, the values they
                // reach once closed.
                if ((ObjHorcasJuego1J.GetComponent<ManejaCHorca1J>().estadoEle == 1) && (ObjMarcadores[2].GetComponent<ManejaMarcaFallos>().estadoEle == 1))
                {
                    estadoEle = 17;
                }
                break;
            case 17:
                // Ya están todos los menus cerrados del juego
                ObjControlLetras.GetComponent<ControlaTLetraV>().estadoEle = 4;  // Esconde las letras
                ObjMarcadores[0].GetComponent<ControlaPuertaM>().estadoEle = 4;  // Cierra las puertas
                ObjMarcadores[1].GetComponent<ControlaPuertaM>().estadoEle = 4;
                estadoEle = 18;
                break;
            case 18:
                // Todo ha acabado
                estadoEle = 0;
                break;




                // Terminamos el juego perdiendo partida por tiempo
            case 19:
                // Hemos acabado el tiempo para colgado por tiempo
                ObjMarcadores[4].GetComponent<MueveMFallosLetras>().estadoEle = 5; // Cerramos los fallos
                ObjMarcadores[7].GetComponent<ManejaCartelPalabraO>().estadoEle = 5;  // Cerramos la palabra
                // Unlike the other loss paths, this one jumps straight to 0 without waiting for
                // the gallows animation.
                ObjHorcasJuego1J.GetComponent<ManejaCHorca1J>().estadoEle = 0;  // Ahorcamos al personaje en la horca
                ObjMarcadores[15].GetComponent<ManejaCartelMonedas>().estadoEle = 2;  // Suelta la tirada
                estadoEle = 0;
                break;

            // Terminamos el juego perdiendo la partida por horca
            case 20:
                // Hemos acabado el tiempo para colgado por tiempo
                ObjMarcadores[17].GetComponent<ManejaRadioCassete1>().EstadoEle = 10; // Desconectamos la música de el juego
                ObjMarcadores[18].GetComponent<ManejaCofre>().estadoEle = 4;
                ObjMarcadores[15].GetComponent<ManejaCartelMonedas>().estadoEle = 2;  // Suelta la tirada
                // 7 here and 8 in state 22 are the two light states for the end after a win.
                ObjManejaTizos1.GetComponent<ManejaTTTizos>().estadoEle = 7;  // Apagamos las luces de fondo y encendemos la de ganar
                ObjHorcasMenu.GetComponent<ManejaHorcaMenu>().estadoEle = 0;  // Apagamos el menú que salio tras haber ganado
                ObjMarcadores[8].GetComponent<MueveTuberia>().estadoEle = 5; // La tubería se desactiva
                ObjMarcadores[10].GetComponent<MueveCartelWin1J>().EstadoEle = 4; // Cerramos el letrero de haber ganado partida
                ObjMarcadores[21].GetComponent<PonLetrasWin1J>().QuitaPalabraWin1J();   // Quitamos la palabra del letrero
                if (SinModoRelax1j == false)
                {
                    ObjMarcadores[13].GetComponent<MueveCartelPuntuacion>().estadoEle = 5; // Cerramos el cartel de puntuación max en pizarra
                }
                else
                {
                    ObjMarcadores[3].GetComponent<MueveCartelPuntuacion>().estadoEle = 5; // Eliminamos cartel de puntuador en campo
                    ObjMarcadores[6].GetComponent<MueveCartelTiempo>().estadoEle = 4;  // Detenemos el cartel de tiempo
                }
                ObjHorcasJuego1J.GetComponent<ManejaCHorca1J>().estadoEle = 4;  // Cierra la horca y los marcadores
                ObjMarcadores[4].GetComponent<MueveMFallosLetras>().estadoEle = 4; // Reiniciamos los contadores de fallos
                ObjMarcadores[5].GetComponent<MueveCartelNPalabras>().estadoEle = 4; // Elimina el cartel de n palabras
                ObjMarcadores[16].GetComponent<MueveCartelNPalabras>().estadoEle = 4; // Elimina el cartel de n letras
                ObjMarcadores[9].GetComponent<ManejaMarcadorNombre1J>().EstadoEle = 5;  // Elimina el marcador de nombre
                ObjMarcadores[2].GetComponent<ManejaMarcaFallos>().estadoEle = 5; // Elimina el marcador de fallos
                ObjMarcadores[7].GetComponent<ManejaCartelPalabraO>().estadoEle = 4; // Elimina el cartel de palabra fondo
                ObjMarcadores[20].GetComponent<MueveCTiempoPalabra>().EstadoEle = 4; // Elimina el tiempo de las palabras
                MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(7 + Random.Range(0, 2));
                estadoEle = 21;
                break;
            case 21:
                if ((ObjHorcasJuego1J.GetComponent<ManejaCHorca1J>().estadoEle == 1) && (ObjMarcadores[2].GetComponent<ManejaMarcaFallos>().estadoEle == 1))
                {
                    estadoEle = 17;
                }
                break;
            case 22:
                // Terminamos el juego perdiendo partida por letras
                ObjMarcadores[7].GetComponent<ManejaCartelPalabraO>().estadoEle = 4;  // Cerramos la palabra
                ObjMarcadores[20].GetComponent<MueveCTiempoPalabra>().EstadoEle = 4; // Elimina el tiempo de las palabras
                ObjMarcadores[18].GetComponent<ManejaCofre>().estadoEle = 4; // Cofre cerrado
                ObjMarcadores[17].GetComponent<ManejaRadioCassete1>().EstadoEle = 10; // Desconectamos la música de el juego
                ObjManejaTizos1.GetComponent<ManejaTTTizos>().estadoEle = 8;  // Apagamos las luces de fondo y encendemos la de ganar
                ObjHorcasJuego1J.GetComponent<ManejaCHorca1J>().estadoEle = 4;  // Cierra la horca y los marcadores
                ObjMarcadores[10].GetComponent<MueveCartelWin1J>().EstadoEle = 4; // Cerramos el letrero de haber ganado partida
                ObjMarcadores[21].GetComponent<PonLetrasWin1J>().QuitaPalabraWin1J();   // Quitamos la palabra del letrero
                // 12 on the failed-letters sign means the seventh failure was already shown; any
                // other value means a game is still running and gets 13.
                if (ObjMarcadores[4].GetComponent<MueveMFallosLetras>().estadoEle == 12)
                {
                    ObjMarcadores[4].GetComponent<MueveMFallosLetras>().estadoEle = 4;  // Mostramos letrero de 7 fallos  
                }
                else { ObjMarcadores[4].GetComponent<MueveMFallosLetras>().estadoEle = 13; } // En caso de que aun estemos en partida
                ObjMarcadores[15].GetComponent<ManejaCartelMonedas>().estadoEle = 2;   // Puntero del gacha desconectado
                MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(7 + Random.Range(0, 2));
                estadoEle = 23;
                break;
            case 23:
                // 24 is not handled here, so once the gallows reports 0 and the sign reports 5,
                // the machine stays put until another component writes a new state.
                if ((ObjHorcasJuego1J.GetComponent<ManejaCHorca1J>().estadoEle == 0) && (ObjMarcadores[4].GetComponent<MueveMFallosLetras>().estadoEle == 5))
                {
                    estadoEle = 24;
                }
                break;

            // Terminamos el juego perdiendo partida por intentos
            case 25:
                // Hemos acabado el tiempo para colgado por tiempo
                if (SinModoRelax1j == true)
                {
                    ObjMarcadores[6].GetComponent<MueveCartelTiempo>().estadoEle = 2; // Encendemos el cartel de tiempo
                }
                ObjMarcadores[2].GetComponent<ManejaMarcaFallos>().estadoEle = 2; // Encendemos el contador de fallos
                ObjMarcadores[4].GetComponent<MueveMFallosLetras>().estadoEle = 2; // Encendemos letras de fallos
                ObjMarcadores[7].GetComponent<ManejaCartelPalabraO>().estadoEle = 2;  // Encendemos la palabra
                ObjMarcadores[20].GetComponent<MueveCTiempoPalabra>().EstadoEle = 1; // Recarga el tiempo de las palabras
                // After the gallows reports 3, state 26 returns the machine to 6, where other
                // components take over.
                ObjHorcasJuego1J.GetComponent<ManejaCHorca1J>().estadoEle = 2; // El personaje se ahorca lentamente
                MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(7 + Random.Range(0, 2));
                estadoEle = 26;
                break;
            case 26:
                if (ObjHorcasJuego1J.GetComponent<ManejaCHorca1J>().estadoEle == 3)
                {
                    estadoEle = 6;
                }
                break;
            case 27:
                // Hemos acabado los intentos para colgado por tiempo
                ObjMarcadores[4].GetComponent<MueveMFallosLetras>().estadoEle = 5; // Cerramos los fallos
                ObjMarcadores[7].GetComponent<ManejaCartelPalabraO>().estadoEle = 5;  // Cerramos la palabra
                ObjHorcasJuego1J.GetComponent<ManejaCHorca1J>().estadoEle = 0;  // Ahorcamos al personaje en la horca
                // Shares the wait in state 26 with 25, so both paths finish when the gallows
                // reports 3.
                estadoEle = 26;
                break;

            // Terminamos el juego perdiendo
            case 28:
                // HEMOS PERDIDO LA PARTIDA
                ObjMarcadores[15].GetComponent<ManejaCartelMonedas>().estadoEle = 7; // Pulsador apagado de suministrar
                ObjManejaTizos1.GetComponent<ManejaTTTizos>().estadoEle = 9;  // Iniciamos el parpadeo de los tizos de colores
                ObjMarcadores[22].GetComponent<PonLetrasLost1J>().PonPalabraLost1J(ObjControlJuego.GetComponent<ControlJuego>().PalabraElegida1);
                ObjMarcadores[11].GetComponent<MueveCartelLost1J>().EstadoEle = 2; // Activa el letrero de haber perdido partida
                MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(7 + Random.Range(0, 2));
                ObjMarcadores[17].GetComponent<ManejaRadioCassete1>().EstadoEle = 3;  // Activa la música de perder partida
                estadoEle = 29;
                break;
            case 30:
                ObjMarcadores[17].GetComponent<ManejaRadioCassete1>().EstadoEle = 10; // Desconectamos la música de el juego
                ObjMarcadores[15].GetComponent<ManejaCartelMonedas>().estadoEle = 9; // Pulsador de gacha variando a perdido
                ObjManejaTizos1.GetComponent<ManejaTTTizos>().estadoEle = 10;  // Apagamos las luces de fondo
                ObjHorcasMenu.GetComponent<ManejaHorcaMenu>().estadoEle = 0;  // Apagamos el menú de horcas
                ObjHorcasJuego1J.GetComponent<ManejaCHorca1J>().estadoEle = 4;  // Cierra la horca y los marcadores
                ObjMarcadores[22].GetComponent<PonLetrasLost1J>().QuitaPalabraLost1J();
                ObjMarcadores[11].GetComponent<MueveCartelLost1J>().EstadoEle = 4; // Cerramos letrero perder partida  
                ObjMarcadores[4].GetComponent<MueveMFallosLetras>().estadoEle = 4; // Reiniciamos los contadores de fallos
                ObjMarcadores[2].GetComponent<ManejaMarcaFallos>().estadoEle = 5; // Elimina el marcador de fallos
                ObjMarcadores[7].GetComponent<ManejaCartelPalabraO>().estadoEle = 4; // Elimina el cartel de palabra fondo
                ObjMarcadores[20].GetComponent<MueveCTiempoPalabra>().EstadoEle = 4; // Elimina el tiempo de las palabras
                ObjMarcadores[5].GetComponent<MueveCartelNPalabras>().estadoEle = 4; // Elimina el cartel de n palabras
                ObjMarcadores[16].GetComponent<MueveCartelNPalabras>().estadoEle = 4; // Elimina el cartel de n letras
                if (SinModoRelax1j == false)
                {
                    ObjMarcadores[13].GetComponent<MueveCartelPuntuacion>().estadoEle = 5; // Cerramos el cartel de puntuación max en pizarra
                }
                else
                {
                    ObjMarcadores[3].GetComponent<MueveCartelPuntuacion>().estadoEle = 5; // Eliminamos cartel de puntuador en campo
                    ObjMarcadores[6].GetComponent<MueveCartelTiempo>().estadoEle = 4;  // Detenemos el cartel de tiempo
                }
                ObjMarcadores[9].GetComponent<ManejaMarcadorNombre1J>().EstadoEle = 5;  // Elimina el marcador de nombre
                MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(7 + Random.Range(0, 2));
                estadoEle = 31;
                break;
            case 31:
                if ((ObjHorcasJuego1J.GetComponent<ManejaCHorca1J>().estadoEle == 1) && (ObjMarcadores[2].GetComponent<ManejaMarcaFallos>().estadoEle == 1))
                {
                    estadoEle = 17;
                }
                break;
            case 32:
                // Hemos pedido que salga de la partida
                ObjManejaTizos1.GetComponent<ManejaTTTizos>().estadoEle = 12;  // Apagamos las luces de etapas y de fondo
                ObjHorcasJuego1J.GetComponent<ManejaCHorca1J>().estadoEle = 4;  // Cierra la horca y los marcadores
                ObjMarcadores[22].GetComponent<PonLetrasLost1J>().QuitaPalabraLost1J(); // Quitamos la palabra del letrero de perder partida
                ObjMarcadores[11].GetComponent<MueveCartelLost1J>().EstadoEle = 4; // Cerramos letrero perder partida  
                ObjMarcadores[10].GetComponent<MueveCartelWin1J>().EstadoEle = 4; // Cerramos letrero de hemos ganado
                ObjMarcadores[21].GetComponent<PonLetrasWin1J>().QuitaPalabraWin1J(); // Quitamos las letras
                ObjMarcadores[12].GetComponent<MueveCartelPausa>().estadoEle = 4; // Quitamos cartel de pausa
                ObjMarcadores[4].GetComponent<MueveMFallosLetras>().estadoEle = 4; // Reiniciamos los contadores de fallos
                ObjMarcadores[2].GetComponent<ManejaMarcaFallos>().estadoEle = 5; // Elimina el marcador de fallos
                ObjMarcadores[7].GetComponent<ManejaCartelPalabraO>().estadoEle = 4; // Elimina el cartel de palabra fondo
                ObjMarcadores[20].GetComponent<MueveCTiempoPalabra>().EstadoEle = 4; // Elimina el tiempo de las palabras
                ObjMarcadores[5].GetComponent<MueveCartelNPalabras>().estadoEle = 4; // Elimina el cartel de n palabras
                ObjMarcadores[16].GetComponent<MueveCartelNPalabras>().estadoEle = 4; // Elimina el cartel de n letras
                ObjMarcadores[15].GetComponent<ManejaCartelMonedas>().estadoEle = 2;  // Suelta la tirada
                ObjMarcadores[8].GetComponent<MueveTuberia>().estadoEle = 5;  // Escondemos las tuberías
                ObjHorcasMenu.GetComponent<ManejaHorcaMenu>().estadoEle = 0;
                // This is the only place index 14 is turned back on; Awake, Start and state -2
                // change it again.
                ObjMarcadores[14].SetActive(true); // Enciende el menu inicial que indica que no se puede guardar récord en el servidor público
                ObjMarcadores[3].GetComponent<MueveCartelPuntuacion>().estadoEle = 5; // Eliminamos cartel de puntuador en campo
                ObjMarcadores[6].GetComponent<MueveCartelTiempo>().estadoEle = 4;  // Detenemos el cartel de tiempo
                ObjMarcadores[13].GetComponent<MueveCartelPuntuacion>().estadoEle = 5; // Cerramos el cartel de puntuación max en pizarra
                ObjMarcadores[9].GetComponent<ManejaMarcadorNombre1J>().EstadoEle = 5;  // Elimina el marcador de nombre
                ObjControlLetras.GetComponent<ControlaTLetraV>().estadoEle = 4;  // Esconde las letras
                MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(7 + Random.Range(0, 2));
                estadoEle = 33;
                break;
            case 34:
                ObjMarcadores[15].GetComponent<ManejaCartelMonedas>().estadoEle = 2;   // Pulsador inerte
                // Going to -1 runs the startup sequence once more, including the reactivation of
                // every scoreboard in -2.
                estadoEle = -1; break;






            // FUNCIONES COMUNES DEL JUEGO - SUBE EL TECLADO
            // Hace bajar la grúa del gacha
            case 1000:
                ObjManejaTizos1.GetComponent<ManejaTTTizos>().estadoEle = 14;  // Dejamos los tizos quietos
                // The keyboard is held at 5 while the lift goes up; 1003 sets it to 6 when the
                // lift returns with no selection.
                ObjControlLetras.GetComponent<ControlaTLetraV>().estadoEle = 5;  // Detiene el alfabeto por unos segundos
                ObjHorcasMenu.GetComponent<ManejaHorcaMenu>().estadoEle = 2;

                // Each pair of != tests on the same door is true for any value, so this condition
                // always holds and both doors are always sent state 4.
                if ((ObjMarcadores[0].GetComponent<ControlaPuertaM>().estadoEle != 1) || (ObjMarcadores[0].GetComponent<ControlaPuertaM>().estadoEle != 0)
                    || (ObjMarcadores[1].GetComponent<ControlaPuertaM>().estadoEle != 1) || (ObjMarcadores[1].GetComponent<ControlaPuertaM>().estadoEle != 0))
                {
                    ObjMarcadores[0].GetComponent<ControlaPuertaM>().estadoEle = 4;  // Cierra las puertas
                    ObjMarcadores[1].GetComponent<ControlaPuertaM>().estadoEle = 4;
                }
                estadoEle = 999;
                break;
            case 999:
                // Waits until both doors report 0 or 1 before the platform moves; leaving this
                // check out would let the lift start moving with the doors still open.
                if ((ObjMarcadores[0].GetComponent<ControlaPuertaM>().estadoEle == 1 || ObjMarcadores[0].GetComponent<ControlaPuertaM>().estadoEle == 0)
                    && (ObjMarcadores[1].GetComponent<ControlaPuertaM>().estadoEle == 1 || ObjMarcadores[1].GetComponent<ControlaPuertaM>().estadoEle == 0))
                {
                    // Las puertas están cerradas, movemos el ascensor
                    this.transform.DOMove(posifin, TiempoDesplPlata); // La plataforma asciende
                    segundero = 0;
                    estadoEle = 1001;
                }
                break;
            case 1001:
                // Moviendo el ascensor
                segundero += Time.deltaTime;
                // Strict > means at least one frame past the tween duration, e.g. with
                // TiempoDesplPlata = 2 and 60 fps, about 121 frames.
                if (segundero > TiempoDesplPlata)
                {
                    // 1002 is not handled here; whoever picks the result moves the state on, or
                    // writes 1003 to send the lift back.
                    estadoEle = 1002;
                }
                break;
            case 1003:
                // Volviendo el ascensor sin selección, volvemos al arranque
                ObjControlLetras.GetComponent<ControlaTLetraV>().estadoEle = 6;  // Teclado no disponible
                ObjHorcasMenu.GetComponent<ManejaHorcaMenu>().estadoEle = 0;
                // Moves back to posicioninicial as recorded in Start, not in Awake, so any move
                // between the two changes the return point.
                this.transform.DOMove(posicioninicial, TiempoDesplPlata); // La plataforma vuelve a su posición inicial
                segundero = 0;
                estadoEle = 1004;
                break;

            case 1004:
                // Volviendo el ascensor sin selección
                segundero += Time.deltaTime;
                // Reaching state 0 here puts the coloured lights back to 0, the same default used
                // at startup.
                if (segundero > TiempoDesplPlata)
                {
                    estadoEle = 0;
                    ObjManejaTizos1.GetComponent<ManejaTTTizos>().estadoEle = 0;
                }
                break;


            //FINALE
            case 0:
                break;
        }
    }
}
