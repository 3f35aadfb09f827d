using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// State machine for the pairs minigame: eight tiles hold four word pairs and one tile is the gap.
/// Update drives each state once per frame, and BotonPulsado moves the state only while it is 2
/// (first pick) or 4 (second pick).
/// </summary>
public class ControlNewMiniJuego : MonoBehaviour
{
    //  estadoEle = -1 -> PULSADA CASILLA VACIA, MARCAMOS CASILLAS Y HORCA
    //  estadoEle = -2 -> ESPERANDO ANTES DE RECALCULAR POR CASILLA VACIA
    //  estadoEle = -3 -> SACAMOS RECALCULO POR CASILLA VACIA
    //  estadoEle = -4 -> ESPERANDO RECALCULO Y REINICIO TOTAL DE MARCADORES
    //  estadoEle = 0 -> ESPERANDO JUGAR 
    //  estadoEle = 1 -> TIEMPO PARA CAMBIAR IDIOMA DE MINIJUEGO 
    //  estadoEle = 2 -> CAMBIADO IDIOMA DE MINIJUEGO, RESTAURADO Y COLOCANDO MINIJUEGO DESDE CERO....
    //  estadoEle = 3 -> MOSTRANDO MINIJUEGO, ESPERANDO QUE ABRAS LETRAS...
    //  estadoEle = 4 -> EN BUCLE, ESPERANDO QUE ABRAS 2 LETRAS...
    //  estadoEle = 5 -> COMPROBANDO HAS ACERTADO O NO...
    //  estadoEle = 6 -> HAS ACERTADO, NO RECALCULES Y VETE HACIA OTRA TABLEROS.....
    //  estadoEle = 7 -> HAS FALLADO
    //  estadoEle = 8 -> PANTALLA DE RECALCULO FUERA DE SCENA...
    //  estadoEle = 9 -> FIN, llamar control scena , fuera cortinilla y volver a 2 
    //  estadoEle = 10 -> HA ACERTADO ESPERAR ANTES DE RECALCULAR..
    //  estado ele = 11 > NO HA ACERTADO - ESPERAR ANTES DE RECALCULAR...
    //  estadoEle = 12 > LLEGAS DESDE EL CONTROL DE ESCENA Y LANZAS EL MINIJUEGO
    //  estadoEle = 13 > HEMOS ACERTADO PERO NO SE HA LLENADO EL TABLERO.. SEGUIMOS HACIENDO COSITAS..
    //  estadoEle = 14 > No era acertada pero temrina igualosepreparaRECALC
    public int estadoEle;
     
    [SerializeField]
    private GameObject objControlJuego;
    [SerializeField]
    private GameObject MixerSonido;

    [SerializeField]
    private GameObject ObjPizarraMax;

    [SerializeField]
    private GameObject ObjRecalculando;   //  OBJETO QUE PIDE EL RECALCULO AL LLEGAR UN TURNO O CAMBIO DE ESTADO
    [SerializeField]
    private GameObject ObjMenuRecalculando;   //  OBJETO QUE PIDE EL RECALCULO AL LLEGAR UN TURNO O CAMBIO DE ESTADO

    [SerializeField]
    private GameObject ObjConfetti;

    [SerializeField]
    private GameObject[] ObjMiniHorcas;

    [SerializeField]
    private GameObject[] ObjBotones;  //  ARRAY DE LOS BOTONES DEL MINIJUEGO

    [SerializeField]
    private TextMeshProUGUI[] textosMarcador;
       
    [SerializeField]
    private string[] palabrasBotones;  //  EN QUé BOTON VAN LAS IMAGENES

    [SerializeField]
    private int[] valorBoton;  //  EN QUé BOTON VAN LAS IMAGENES

    [SerializeField]
    private int[] estadoBoton;  //  EN QUé BOTON VAN LAS IMAGENES
    
    [SerializeField]
    private int tipoIdioma;  //  DEFINE EL ARRAY DE PALAVRAS A USAR..

    [SerializeField]
    private int botonPulsado;  //  SE PONE EL ÚLTIMO PULSADO

    [SerializeField]
    private float numPulsaciones;  //  SE PONE EL ÚLTIMO PULSADO

    [SerializeField]
    private int[] valorBotonP;  //  ARRAY CON LOS DOS ELEMENTOS PULSADOS
    
    [SerializeField]
    private float [] TiempoEsperaBoton;
        
    private int valorTrapaso;  //  VALOR TEMPORAL PARA MEZCLAR CASILLAS
    private int valorRnd1;     //  
    private int valorRnd2;     //  VALORES ALEATORIOS PARA CASILLAS

    private float segundero;

    // --------------------------------------------------------------------------     
    // INICIALIZACIÓN DEL JUEGO
    private void Start()
    {
        palabrasBotones = new string[4];  // 4 palabras que se posicionan elementos IGUALES en el mini AHORCADO
        // Indices 0..7 hold pair ids 0..3 twice each, and index 8 starts as -1 for the gap.
        // ReiniciaMinigame fills it, and MezclaCasillas then moves the values around.
        valorBoton = new int[9];     //  9 valores que se mueven y son 4 parezas y 1 hueco ( 4 + 4 +1 = 9 )
        // 1 marks a tile already matched. State 6 counts these, and eight of them means the board
        // is complete.
        estadoBoton = new int[9];     //  ESTADO DE 0 NO RESTO 1 (- 1 ACIERTO ) VIENE DE 
        // Holds the tile indices of the first and second pick. -1 means no pick yet.
        valorBotonP = new int [2];
        valorBotonP[0] = -1;       //  VALORES ARRAY DE PULSACIÓN A VACIO...
        valorBotonP[1] = -1;       //  VALORES ARRAY DE PULSACIÓN A VACIO...

        botonPulsado = -1;         //  ÚLTIMO BOTÓN PULSADO, EL -1 NO EXISTE -> VACIO...
                
        //  inicializamos botones y estado botones....
        for (int i = 0; i < ObjBotones.Length; i++)
        {
            ObjBotones[i].GetComponent<ManejaBotonNewMiniGame>().estadoEle = 1;  //  BOTON ARRANCA EN +
            estadoBoton[i] = 0;   //  TODOS LAS CASILLAS A NO_RESTO
        }

        //  dejamos todos los mini horcas para cuadrados, porque ya estan activados..
        for ( int i = 0; i < ObjMiniHorcas.Length;i++)
        {
            ObjMiniHorcas[i].SetActive(true);
            ObjMiniHorcas[i].GetComponent<MueveNewMiniHorca1J>().estadoEle = 5; //  ELIMINAMOS MARCO MINIHORCA con 02fade ( 2 3 4 5 )            
        }

        textosMarcador[0].text = "0";    // NUMPAREJAS A 0   
        textosMarcador[1].text = "0";    // NUMTABLEROS A 0
        textosMarcador[2].text = "0";    // NUMPULSACIONES A 0

        estadoEle = 0;
        segundero = 0.0f;
        ObjConfetti.SetActive(false);            
        numPulsaciones = 0f;
    }

    // --------------------------------------------------------------------------
    // UPDATE (FUNCIONAMIENTO DEL PROGRAMA)
    private void Update()
    {
        switch (estadoEle)
        {
            // A press on the gap lands here from any state. The whole board shows the gap-error
            // look, and the current gallows plays its animation.
            case -1:  //  PULSADA CASILLA VACIA - MARCAMOS CASILLAS Y HORCA
                for (int i = 0; i < ObjBotones.Length; i++)
                {
                    if (valorBoton[i] == -1)
                    {
                        ObjBotones[i].GetComponent<ManejaBotonNewMiniGame>().estadoEle = 11;  //  CASILLA VACIA
                    }
                    else
                    {
                        ObjBotones[i].GetComponent<ManejaBotonNewMiniGame>().estadoEle = 17;  //  RESTO DE CASILLAS
                    }
                }

                // tipohorca indexes ObjMiniHorcas directly, so it must stay below that array's
                // length.
                ObjMiniHorcas[objControlJuego.GetComponent<ControlJuego>().tipohorca].GetComponent<MueveNewMiniHorca1J>().estadoEle = 1;
                segundero = 0f;
                estadoEle = -2;
                break;

            case -2:  //  ESPERAMOS ANTES DE SACAR EL RECALCULO
                segundero += Time.deltaTime;
                if (segundero > TiempoEsperaBoton[0])
                {
                    estadoEle = -3;
                }
                break;

            case -3:  //  SACAMOS MENU RECALCULANDO
                MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(14);  //  SONIDO RECALCULANDO 
                GetComponent<MenejaMENUS>().estadoEle = 3;
                ObjMenuRecalculando.GetComponent<MenejaMENUS>().estadoEle = 1;
                ObjRecalculando.GetComponent<MueveRecalculando>().estadoEle = 1;
                segundero = 0f;
                // The gallows shown for the gap error is faded back before the recalculating
                // screen runs, and any confetti of a won board goes too.
                ObjMiniHorcas[objControlJuego.GetComponent<ControlJuego>().tipohorca].GetComponent<MueveNewMiniHorca1J>().estadoEle = 5;
                ObjConfetti.SetActive(false);
                estadoEle = -4;
                break;

            case -4:  //  ESPERAMOS RECALCULO Y REINICIAMOS TODOS LOS MARCADORES
                segundero += Time.deltaTime;
                // After the recalculating screen, all scores go back to zero. Only the best scores
                // on the max board survive a gap press.
                if (segundero > TiempoEsperaBoton[1])
                {
                    numPulsaciones = 0f;
                    objControlJuego.GetComponent<ControlJuego>().NumParejas = 0;
                    objControlJuego.GetComponent<ControlJuego>().NumTableros = 0;
                    textosMarcador[0].text = objControlJuego.GetComponent<ControlJuego>().NumParejas.ToString();
                    textosMarcador[1].text = objControlJuego.GetComponent<ControlJuego>().NumTableros.ToString();
                    textosMarcador[2].text = "0";
                    ReiniciaMinigame();

                    GetComponent<MenejaMENUS>().estadoEle = 1;
                    ObjMenuRecalculando.GetComponent<MenejaMENUS>().estadoEle = 3;
                    ObjRecalculando.GetComponent<MueveRecalculando>().estadoEle = 0;
                    // State 2 is the idle wait for a first pick. Nothing in the switch handles 2;
                    // it only ends when BotonPulsado is called.
                    estadoEle = 2;
                }
                break;

            case 0:  //  esperando jugar - sin empezar
            break;

            case 1:  //  caso 1: TIEMPO PARA CAMBIO DE IDIOMA..
                // Changing the language redeals the board, so new words are picked in the new
                // language.
                CambiaIdioma(objControlJuego.GetComponent<ControlJuego>().IncIdioma);  //  MODIFICAMOS VALORES y PALABRAS PARA BOTONES Y CAMBIO IDIOMA
                ReiniciaMinigame();

                estadoEle = 2;    //  terminado de ajustar, disponeos para poner minijuego.... ( CONTROL DE ESCENA )                
                break;

            // Entered after the first pick. Every button's look is set once, and then the state
            // waits in 4 for the second pick.
            case 3:  //  estamos esperando que pulses una letra..

                for (int i = 0; i < ObjBotones.Length; i++)
                {
                    if (botonPulsado == i)
                    {
                        ObjBotones[i].GetComponent<ManejaBotonNewMiniGame>().estadoEle = 5;  //  EL 5 Pulsado UN 1RO
                    }
                    else
                    {
                        if (estadoBoton[i] == 1)
                        {
                            ObjBotones[i].GetComponent<ManejaBotonNewMiniGame>().estadoEle = 9;  //  EN CASO DE YA ACERTADO EL 9 ya acertada SIN CLICK                            
                        } 
                        else
                        {
                            ObjBotones[i].GetComponent<ManejaBotonNewMiniGame>().estadoEle = 3;  //  RESTO DE BOTONES ASIGNACION Sin Pulso..
                        }
                    }
                }

                estadoEle = 4;    //  Ahora esperaremos segunda letra...
                break;

            case 5:  //  corroboramos si FUE ACIERTO O FALLO TIRAMOS EL EL SIGUIENTE MINIGAME...
                
                segundero = 0f;
                // The two tiles match when they hold the same pair id. Both indices are real
                // tiles, because gap presses never reach here.
                if (valorBoton[valorBotonP[0]] == valorBoton[valorBotonP[1]])
                {
                    //  ACERTADO SON IGUALES
                    MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(2);  //  CosaCorrecta
                    objControlJuego.GetComponent<ControlJuego>().NumParejas++;

                    // The record only goes up when it is strictly beaten.
                    if (objControlJuego.GetComponent<ControlJuego>().NumParejas > objControlJuego.GetComponent<ControlJuego>().MAXNumParejas)
                    {
                        //  PIZARRA QUE MARCA EL MÁXIMO DE PUNTAJE...
                        objControlJuego.GetComponent<ControlJuego>().MAXNumParejas = objControlJuego.GetComponent<ControlJuego>().NumParejas;
                        ObjPizarraMax.GetComponent<ManejaPizarraMax>().actualizaTexto(6, objControlJuego.GetComponent<ControlJuego>().MAXNumParejas, objControlJuego.GetComponent<ControlJuego>().MAXNumTableros);
                    }

                    textosMarcador[0].text = objControlJuego.GetComponent<ControlJuego>().NumParejas.ToString();

                    //  VOY A LIMPIAR...
                    estadoBoton[valorBotonP[0]] = 1;  //  PONER COMO YA ACERTADA
                    estadoBoton[valorBotonP[1]] = 1;  //  PONER COMO YA ACERTADA

                    for (int i = 0; i < ObjBotones.Length; i++)
                    {
                        if (estadoBoton[i] == 1)
                        {
                            ObjBotones[i].GetComponent<ManejaBotonNewMiniGame>().estadoEle = 9;  //  EN CASO DE YA ACERTADO EL 9 ya acertada SIN CLICK                            
                        }
                        else
                        {
                            ObjBotones[i].GetComponent<ManejaBotonNewMiniGame>().estadoEle = 13; //  EN CASO DE ACERTADO ESPECIAL ALARMA 
                        }
                    }

                    estadoEle = 6;    //  Controlaremos en dos segundos...
                }
                else
                {
                    //  FALLO SON DIFERENTES, CRISIS
                    MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(1);  //  CosaIncorrecta                                           

                    //  VOY A CORREGIR, FALLO ALGO..y DEVOLVEMOS LAS IMAGENES ( menos la que falla fijo )
                    //  REVISAMOS TODOS LOS BOTONES
                    for (int i = 0; i < ObjBotones.Length; i++)
                    {
                        if (estadoBoton[i] == 1)
                        {
                            ObjBotones[i].GetComponent<ManejaBotonNewMiniGame>().estadoEle = 9;  //  MANTENEMOS ACERTADO SIN CLICK                            
                        }
                        else
                        {
                            // Only the two picked tiles pulse as a miss. The other unmatched tiles
                            // get the normal miss look.
                            if (valorBotonP[0] == i || valorBotonP[1] == i)  //  ESTOS SEGUN LA VALORACIÓN LE TOCA PODEMOS VER QUE NOS ESTOY ERRORES..
                            {
                                ObjBotones[i].GetComponent<ManejaBotonNewMiniGame>().estadoEle = 15;   //  15 fallado zoom in... palpitacion
                            }
                            else
                            {
                                ObjBotones[i].GetComponent<ManejaBotonNewMiniGame>().estadoEle = 7;   //  resto casillas
                            }
                        }
                    }

                    segundero = 0f;
                    estadoEle = 10;   //  esperaremos esto mientras cambia..
                }
                break;

            case 6:  //  ACERTADO SON IGUALES - esperamos 2 segundos y ya seguimos..

                //  contamos os acertados y si son 8 hemos ganado
                int contadotBotonAcier=0;
                for (int i = 0; i < ObjBotones.Length; i++)
                   if(estadoBoton[i] == 1) contadotBotonAcier++;
                

                // Four pairs give eight matched tiles, which means the board is won. The gap tile
                // can never be marked, so eight is the maximum.
                if (contadotBotonAcier == 8)  //  GANAMOS!!!!
                {
                    MixerSonido.GetComponent<ManejaSoundMIX>().PlaySGStts(12, "", objControlJuego.GetComponent<ControlJuego>().NumTableros);

                    ObjConfetti.SetActive(true);    //  LOS FAMOSOS CONFETTIS, juego acertado y acabado A CELEBRAR!!!

                    // This picks a sound by language: 9 plus tipoIdioma, so it is 9 or 10 for the
                    // two languages.
                    MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(9 + tipoIdioma);   //  sonido de alarma y cosauahh !
                    MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(13);   //  CONFETTI 

                    // NumParejas is left alone here, so the pair count keeps going across boards.
                    // It is only cleared in states -4 and 13.
                    objControlJuego.GetComponent<ControlJuego>().NumTableros++;
                    textosMarcador[1].text = objControlJuego.GetComponent<ControlJuego>().NumTableros.ToString();

                    //  PIZARRA MAXIMO...
                    if (objControlJuego.GetComponent<ControlJuego>().MAXNumTableros <= objControlJuego.GetComponent<ControlJuego>().NumTableros)
                    {
                        objControlJuego.GetComponent<ControlJuego>().MAXNumTableros = objControlJuego.GetComponent<ControlJuego>().NumTableros;
                        ObjPizarraMax.GetComponent<ManejaPizarraMax>().actualizaTexto(6, objControlJuego.GetComponent<ControlJuego>().MAXNumParejas, objControlJuego.GetComponent<ControlJuego>().MAXNumTableros);
                    }

                    segundero = 0f;
                    estadoEle = 7;    //  ESPERAR 3 SEGUNDOS ANTES DE REINICIAR..                    
                }
                else
                {
                    MixerSonido.GetComponent<ManejaSoundMIX>().PlaySGStts(11, "", objControlJuego.GetComponent<ControlJuego>().NumParejas);
                    // The board is not full yet. After waiting TiempoEsperaBoton[2], state 14 goes
                    // back to picking.
                    estadoEle = 11;   //  PONEMOS A 11 SIGUIENTE, que ha terminar ...
                }
                break;

            case 7:  //  ya POR FIN HEMOS ACERTADO Y QUEREMOS VOLVER AL JUEGO, 3 segundos antes de llamar..

                segundero += Time.deltaTime;
                // TiempoEsperaBoton needs at least four entries, and index 3 sets how long the
                // confetti stays.
                if (segundero > TiempoEsperaBoton[3])
                {
                    estadoEle = 8;
                }
                break;

            case 8:  //  yA ACABADO TIEMPO DE ESPERA- CONTINUAR EN LO QUE SEA , nuevo recalculo.

                GetComponent<MenejaMENUS>().estadoEle = 3;
                ObjMenuRecalculando.GetComponent<MenejaMENUS>().estadoEle = 1; //  ACTIVA MENU RECALCULANDO
                ObjRecalculando.GetComponent<MueveRecalculando>().estadoEle = 1; //  RECALCULANDO SALE A PANTALLA

                segundero = 0f;
                // The redeal waits in state 9 until the recalculating screen covers the board, so
                // the reshuffle is never seen.
                estadoEle = 9;     //  Ahora espereamos estar fuera!!! ( no antes )
                MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(14);  //  SONIDO RECALCULANDO 
                ObjConfetti.SetActive(false);
                break;

            case 9:   // 9 volvemos a jugar - pero ya estamos fuera y nos reiniciamos totalmente..
                segundero += Time.deltaTime;
                if (segundero > TiempoEsperaBoton[1])
                {
                    textosMarcador[0].text = objControlJuego.GetComponent<ControlJuego>().NumParejas.ToString();
                    // A new board after a win keeps the pair count, and only the tiles are dealt
                    // again.
                    ReiniciaMinigame();

                    GetComponent<MenejaMENUS>().estadoEle = 1;
                    ObjMenuRecalculando.GetComponent<MenejaMENUS>().estadoEle = 3;
                    ObjRecalculando.GetComponent<MueveRecalculando>().estadoEle = 0;  //  RECALCULANDO VUELVE A SU ESTADO INICIAL
                    estadoEle = 2;
                }
                break;

            case 10:   //  LLEGAMOS AQUí TRAS FALLAR LA PAREJA, ESPERANDO ANTES DE DEVOLVERLAS..
                                
                segundero += Time.deltaTime;
                if (segundero > TiempoEsperaBoton[0])  //  ESPERAREMOS UN SEGUNDO PARA DEVOLVERLAS A LA NORMALIDAD..
                {
                    // Both the miss wait and the partial-match wait end in 14, which turns
                    // unmatched tiles face-down again.
                    estadoEle = 14;
                }
                break;

            case 11:    //  LLEGAMOS AQUI TRAS ACERTAR SIN COMPLETAR TABLERO, ESPERAMOS ANTES DE SEGUIR
                                
                segundero += Time.deltaTime;
                if (segundero > TiempoEsperaBoton[2])  //  ESPERAREMOS PARA DEVOLVERLAS A LA NORMALIDAD..
                {
                    estadoEle = 14;
                }
                break;

            case 12:   //  LLEGAS DIRECTAMENTE PARA MARCADORES , RECALCULO...
                
                textosMarcador[0].text = objControlJuego.GetComponent<ControlJuego>().NumParejas.ToString();                
                ReiniciaMinigame();
                estadoEle = 2;
                break;
            
            case 13:  //  REINICIO DE PAREJAS Y MINIJUEGO DESDE CERO
                
                objControlJuego.GetComponent<ControlJuego>().NumParejas = 0;
                textosMarcador[0].text = objControlJuego.GetComponent<ControlJuego>().NumParejas.ToString();

                ObjMiniHorcas[objControlJuego.GetComponent<ControlJuego>().tipohorca].GetComponent<MueveNewMiniHorca1J>().estadoEle = 5;  //  desahcemos horca-quedaparpadeando...

                ReiniciaMinigame();
                estadoEle = 2;
                break;

            // Matched tiles stay shown, and the rest go back to the starting state for a new first
            // pick.
            case 14: //  devolvemos las casillas no acertadas a su estado normal
                for (int i = 0; i < ObjBotones.Length; i++)
                {
                    if (estadoBoton[i] == 1)
                    {
                        ObjBotones[i].GetComponent<ManejaBotonNewMiniGame>().estadoEle = 9;   //  EN CASO DE ACERTADO pasamos de parpadeo a simple animación
                    }
                    else
                    {
                        ObjBotones[i].GetComponent<ManejaBotonNewMiniGame>().estadoEle = 1;   //  BOTON ARRANCA EN + liberamos los otros al 1
                    }
                }

                estadoEle = 2;
                break;
        }        
    }


    // --------------------------------------------------------------------------
    // FUNCIÓN EXTERNA GUIA - MODIFICA IDIOMA DEL MINIJUEGO

    public void CambiaIdioma(int valor)
    {
        tipoIdioma = valor;
        for (int i = 0; i < ObjBotones.Length; i++)
            ObjBotones[i].GetComponent<ManejaBotonNewMiniGame>().CambiaIdioma(tipoIdioma);  //  MODIFICAMOS VALORES y PALABRAS PARA BOTONES Y CAMBIO IDIOMA
    }

    // --------------------------------------------------------------------------
    // FUNCIÓN BOTÓN PULSADO
    public void BotonPulsado(int numBoton)
    {   
        //  BOTON PULSADO - MARCADOR DE PULSACIONES
        numPulsaciones += 0.5f;
        if (numPulsaciones % 1 == 0)
            textosMarcador[2].text = numPulsaciones.ToString("#0");
        else
            textosMarcador[2].text = numPulsaciones.ToString("#0.0");
        
        MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(0);

        // The gap is checked before the state, so pressing it restarts from any state, even in the
        // middle of a wait.
        if (valorBoton[numBoton] == -1)
        {
            //  EN CASO DE QUE SEA -1 ES EL HUECO!!!
            MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(19);   // ERRORCASILLAVACIA
            MixerSonido.GetComponent<ManejaSoundMIX>().PlaySGStts(10, "", 0);   //  FRASE ERROR CASILLA VACIA

            estadoEle = -1;  //  saldremos y elemento se pondra a recalc!!...
        }
        else if (estadoBoton[numBoton] == 0 && !(estadoEle == 4 && numBoton == valorBotonP[0]))
        {
            botonPulsado = numBoton;
            // A press in any state other than 2 or 4 still counts and plays a sound, but it is not
            // used as a pick. Nor is a press on an already matched tile or on the first pick again.
            switch (estadoEle)
            {

                case 2: //  pulsado valor 1, ahora toca mirar valor2
                    
                    MixerSonido.GetComponent<ManejaSoundMIX>().PlaySGStts(30, palabrasBotones[valorBoton[numBoton]], 0);   // LANZAR FRASE ESPECIFICA DE TIPO MENSAJE
                    valorBotonP[0] = numBoton;   //  APUNTO AL PRIMERO
                    estadoEle = 3;
                    break;
                case 4:  //  pulsado valor 2
                    MixerSonido.GetComponent<ManejaSoundMIX>().PlaySGStts(31, palabrasBotones[valorBoton[numBoton]], 0);    
                    valorBotonP[1] = numBoton;   //  APUNTO AL SEGUNDO..
                    estadoEle = 5;    //  Salimos y nos comprueba si son iguales
                    break;               
            }
        }        
    }

    // --------------------------------------------------------------------------
    // FUNCIÓN DE REINICIO DEL MINIJUEGO
    public void ReiniciaMinigame()
    {
        //  reiniciamos todos los marcadores y estados a posición inicial...
        textosMarcador[2].text = numPulsaciones.ToString();

        //  dejamos todos los mini horcas para cuadrados, porque ya estan activados..
        for (int i = 0; i < ObjMiniHorcas.Length; i++)
        {
            ObjMiniHorcas[i].SetActive(true);
            ObjMiniHorcas[i].GetComponent<MueveNewMiniHorca1J>().estadoEle = 5; //  ELIMINAMOS MARCO MINIHORCA con 02fade ( 2 3 4 5 )            
        }

        //  inicializamos botones y estado botones....        
        for (int i = 0; i < 4; i++)
        {
            // Tiles 2i and 2i+1 get pair id i before shuffling. For example, i=2 fills tiles 4 and
            // 5 with id 2.
            valorBoton[i*2] = i;
            valorBoton[(i*2)+1] = i;

            // Each pair gets a new word from ControlJuego every time the board is reset.
            palabrasBotones[i] = objControlJuego.GetComponent<ControlJuego>().EligePalabraBotonMinijuego();  // OBTENEMOS NUEVA PALABRA E INFORMAMOS


            ObjBotones[ i*2 ].GetComponent<ManejaBotonNewMiniGame>().PonPalabra("");  //  EN UN PRINCIPIO LAS VALORAMOS COMO VACIAS
            ObjBotones[ (i*2)+1 ].GetComponent<ManejaBotonNewMiniGame>().PonPalabra("");  //  EN UN PRINCIPIO LAS VALORAMOS COMO VACIAS            
        }

        //  PONEMOS UNA SOLA VALORA EL HUECO VACIO -1..
        valorBoton[8] = -1;
        ObjBotones[8].GetComponent<ManejaBotonNewMiniGame>().PonPalabra("");

        MezclaCasillas(1000);

        //  restaremos valores y estados iniciales
        for (int i = 0; i < ObjBotones.Length; i++)
        {
            ObjBotones[i].GetComponent<ManejaBotonNewMiniGame>().estadoEle = 1;  //  TODOS LOS BOTONES A 1 ESTADOS ( NO)
            estadoBoton[i] = 0;   //  TODOS LAS CASILLAS A NO_RESTO
        }
        
        //  reiniciamos la comparador...
        botonPulsado = -1;
        valorBotonP[0] = -1;        
        valorBotonP[1] = -1;
    }


    //  FUNCIONES Varias para obtener numeros aleatorios y mezclar casillas
    
    
    // --------------------------------------------------------------------------
    // FUNCIÓN PARA MEZCLAR CASILLAS
    private void MezclaCasillas(int veces)
    {
        //  ElejimosValoresAleatorios
        valorRnd1 = UnityEngine.Random.Range(0, 4);
        valorRnd2 = UnityEngine.Random.Range(4, 9);

        //  movemos piezas  - De 1 a 2 ( valores )
        for (int i = 0; i < veces; i++)
        {
            valorTrapaso = valorBoton[valorRnd1];
            valorBoton[valorRnd1] = valorBoton[valorRnd2];
            valorBoton[valorRnd2] = valorTrapaso;

            //  ElejimosNuevosValores
            valorRnd1 = UnityEngine.Random.Range(0, 4);
            valorRnd2 = UnityEngine.Random.Range(4, 9);
        }

        // Tile labels are written only after the shuffle, so each button shows the word of the
        // pair id it now holds. The gap shows an empty label.
        for (int i = 0; i < 9; i++)
        {
            if (valorBoton[i] == -1)
                ObjBotones[i].GetComponent<ManejaBotonNewMiniGame>().PonPalabra("");
            else
                ObjBotones[i].GetComponent<ManejaBotonNewMiniGame>().PonPalabra(palabrasBotones[valorBoton[i]]);  //  PONEMOS LA PALABRA QUE LE TOCA
        }
    }
}
