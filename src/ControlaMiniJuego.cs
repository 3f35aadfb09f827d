/*
 * Runs a memory-matching minigame on nine tiles, where one tile hides a gallows and the other
 * eight form four pairs. Reinicia_juego shuffles the tiles and resets the board. lee_boton_minij
 * handles tile clicks and moves estadominijuego between picking the first tile, picking the second
 * tile and the timed states. Update only runs while this object's MenejaMENUS state is 2; it
 * advances the timed states with segunderominj and returns to state 0 or restarts the game. Coins,
 * hint settings, the language offset IncIdioma and several flags live on the shared ControlJuego
 * component, which every method reads and writes directly.
 */
using System;
using System.CodeDom.Compiler;
using TMPro;
using UnityEngine;





public class ControlaMiniJuego : MonoBehaviour
{
    public GameObject ObjControljuego;
    /// <summary>
    /// Only Start writes this field; the guard in Update reads the estadoEle of the MenejaMENUS
    /// component on this GameObject, not this field.
    /// </summary>
    public int estadoEle;
    /// <summary>
    /// Clicks are only handled in states 0 and 1; states 2 to 5 count segunderominj up from zero,
    /// and it is reset each time one of them is entered.
    /// </summary>
    public int estadominijuego; /* estadominijuego=0 espera clic, estadominijuego=1 espera confirmacion
                                  Si estadominijuego=2 espera un segundo y quita filas, estadominijuego=3 espera un quita horca
                                  si estadominijuego=4 espera un segundo y quita todas las filas
                                 estadominijuego=5 espera un segundo y quita filas */
    [SerializeField] private TextMeshProUGUI[] palabrasPositJuego; /* Palabras Posit*/
    /// <summary>
    /// Second text layer for each tile; Reinicia_juego gives it the same word as the first layer.
    /// </summary>
    [SerializeField] private TextMeshProUGUI[] palabrasPositJuego2;
    [SerializeField] private GameObject[] ObjpalabrasPositJuego; /* Palabras Posit*/
    [SerializeField] private GameObject[] ObjpalabrasPositJuego2;
    [SerializeField] private GameObject[] HorcasPositJuego;
    /// <summary>
    /// Two entries per tile, one per language, read at index tile*2+IncIdioma, so tile 3 with
    /// IncIdioma 1 uses entry 7; it must hold at least twice as many entries as EstadoCasilla.
    /// </summary>
    [SerializeField] private GameObject[] bOTONES2Idiomas_PositJuego;
    /// <summary>
    /// Second button layer, laid out like the first; case 0 of cambiabotones_minijuego shows it on
    /// free tiles once a first tile is picked.
    /// </summary>
    [SerializeField] private GameObject[] bOTONES2Idiomas_PositJuego2;
    /// <summary>
    /// Win and lost overlays are indexed by tile only, with no language offset.
    /// </summary>
    [SerializeField] private GameObject[] bOTONES2Idiomas_PositJuegoWIN;
    [SerializeField] private GameObject[] bOTONES2Idiomas_PositJuegoLOST;
    /// <summary>
    /// One word per pair id, read at index posfinal_posit[i]-1, so it needs at least four entries.
    /// </summary>
    [SerializeField] private string[] palabraposit_posit;
    /// <summary>
    /// Per-tile content after shuffling: 0 is the gallows and 1 to 4 are pair ids, each appearing
    /// on exactly two tiles.
    /// </summary>
    [SerializeField] private int[] posfinal_posit;
    [SerializeField] private int[] EstadoCasilla; /*Si estadocasilla = 0 libre 
                                                                 Si estadocasilla =1 seleccionada
                                                                 si estadocasilla =2 ya quitada*/
    [SerializeField] private GameObject[] ManosArribaPositJuego;
    [SerializeField] private GameObject[] HorcasLost3D;
    /// <summary>
    /// Entry 0 carries a MenejaMENUS component whose state is set here; entries 1 to 10 are panels
    /// switched on and off in the lost and no-coins layouts.
    /// </summary>
    [SerializeField] private GameObject[] MenuLostminigame;
    /// <summary>
    /// Read at base+IncIdioma with bases 0, 2, 4, 6 and 8; Update picks among 0, 2 and 8, and the
    /// 4/6 pair tracks SiMiniJuego1J.
    /// </summary>
    [SerializeField] private GameObject[] BotonesSiNRelax;
    /// <summary>
    /// Same scheme with bases 0, 2 and 4, matched to bases 0, 2 and 8 of BotonesSiNRelax.
    /// </summary>
    [SerializeField] private GameObject[] BotonesSiNRelax_lost;
    [SerializeField] private GameObject MixerSonido;



    /// <summary>
    /// Holds the index of the gallows tile after each restart.
    /// </summary>
    private int num_posit_horca;
    /// <summary>
    /// Scratch values for the swaps in mezcla_numeros.
    /// </summary>
    private int valorrnd1, valorrnd2, tmpval;
    /// <summary>
    /// Seconds spent in the current timed state.
    /// </summary>
    private float segunderominj;
    /// <summary>
    /// Tile indexes of the first and second pick; they keep their values until the next pick or
    /// restart.
    /// </summary>
    private int valor1eleg, valor2eleg;
    /// <summary>
    /// Pairs found this round; the fourth one ends the round.
    /// </summary>
    private int num_aciertos;
    /// <summary>
    /// Local copy of ControlJuego.NumMonedas, refreshed before each check; coin changes are written
    /// straight to ControlJuego, not here.
    /// </summary>
    private int num_monedas;
    /// <summary>
    /// Falling-tile animations laid out as tile + pick*9 + IncIdioma*18, so 36 entries cover nine
    /// tiles, two picks and two languages.
    /// </summary>
    [SerializeField] private GameObject[] ObjCaetodosPositJuego;
    [SerializeField] private GameObject ObjmanejaCirculos;
    [SerializeField] private GameObject ObjmanejaConfetti;

    // Start is called before the first frame update
    void Start()
    {
        estadoEle = 0;
        estadominijuego = 0;
        segunderominj = 0.0f;
        // Start only clears overlays and tile states; shuffling and placing words happen in
        // Reinicia_juego.
        num_monedas=ObjControljuego.GetComponent<ControlJuego>().NumMonedas;
        for (int i=0;i<EstadoCasilla.Length; i++)
        {
            EstadoCasilla[i] = 0;
            bOTONES2Idiomas_PositJuegoWIN[i].SetActive(false);
            bOTONES2Idiomas_PositJuegoLOST[i].SetActive(false);
        }
        ObjmanejaConfetti.SetActive(false);
    }


   
    // Update is called once per frame
    void Update()
    {
        // The whole per-frame logic is gated on this object's menu being in state 2; any other
        // state freezes the timers.
        if (this.GetComponent<MenejaMENUS>().estadoEle == 2)
        {
            // Reread every frame so coins spent elsewhere immediately switch to the no-coins
            // layout below.
            num_monedas = ObjControljuego.GetComponent<ControlJuego>().NumMonedas;
            if (num_monedas > 0) { 
            if (estadominijuego == 2)
            {
                    // Mismatch state: after two seconds, both picked tiles become free again and
                    // the board returns to waiting for a first pick.
                    segunderominj = segunderominj + Time.deltaTime;
                    if (segunderominj > 2.0f)
                    {
                        bOTONES2Idiomas_PositJuego[valor1eleg * 2 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(true); /* quita dos filas*/
                        bOTONES2Idiomas_PositJuego2[valor2eleg * 2 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(false);
                        // Both tiles are set back to 0 before calling cambiabotones_minijuego(1)
                        // so that its loop, which only touches free tiles, restores their buttons
                        // too and clears every overlay.
                        EstadoCasilla[valor1eleg] = 0;
                        EstadoCasilla[valor2eleg] = 0;
                        cambiabotones_minijuego(1);
                        estadominijuego = 0;

                    }
                }
                if (estadominijuego == 3)
                {
                    // The click handler sets this flag to false when the gallows is revealed; if
                    // it is true, the else branch restarts at once with no delay.
                    if (ObjControljuego.GetComponent<ControlJuego>().SinoSalioHorcaMiniG == false)
                    {
                        segunderominj = segunderominj + Time.deltaTime;
                        // After 2.5 seconds it switches to the lost layout, with panels 7 and 8
                        // shown where the no-coins layout shows 9 and 10.
                        if (segunderominj > 2.5f)
                        {
                            MenuLostminigame[1].SetActive(false);
                            MenuLostminigame[2].SetActive(false);
                            MenuLostminigame[3].SetActive(false);
                            MenuLostminigame[4].SetActive(false);
                            MenuLostminigame[5].SetActive(true);
                            MenuLostminigame[6].SetActive(true);
                            MenuLostminigame[7].SetActive(true);
                            MenuLostminigame[8].SetActive(true);
                            MenuLostminigame[9].SetActive(false);
                            MenuLostminigame[10].SetActive(false);
                            // This is the same menu state that the Update guard checks, so once it
                            // is 3 the body of Update stops running until it is set back to 2.
                            this.GetComponent<MenejaMENUS>().estadoEle = 3; /* habilita el posit de continuar*/
                            MenuLostminigame[0].GetComponent<MenejaMENUS>().estadoEle = 1;
                        }
                        if (segunderominj > 3.5f)
                        {
                            Reinicia_juego();
                        }
                    }
                    else
                        Reinicia_juego();
                }
                if (estadominijuego == 4)
                {
                    segunderominj = segunderominj + Time.deltaTime;
                    // Round won: the confetti gets four seconds before the board is reshuffled.
                    if (segunderominj > 4.0f)
                    {
                        Reinicia_juego();
                    }
                }

                if (estadominijuego == 5)
                {
                    // Match found but pairs remain: after two seconds, case 1 restores free tiles
                    // and clears the win overlays, while matched tiles (state 2) keep their look.
                    segunderominj = segunderominj + Time.deltaTime;
                    if (segunderominj > 2.0f)
                    {
                        cambiabotones_minijuego(1);
                        estadominijuego = 0;

                    }
                }
                // Runs every frame: with hints on, relax mode picks entry 0 and non-relax mode
                // picks entry 2; with hints off, entry 8 is used (entry 4 in the lost set), and
                // only the language entry chosen by IncIdioma is touched.
                if (ObjControljuego.GetComponent<ControlJuego>().SiConPistas)
                {
                    if (ObjControljuego.GetComponent<ControlJuego>().SinModoRelax)
                    {
                        BotonesSiNRelax[0 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(false);
                        BotonesSiNRelax[2 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(true);
                        BotonesSiNRelax[8 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(false);
                        BotonesSiNRelax_lost[0 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(false);
                        BotonesSiNRelax_lost[2 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(true);
                        BotonesSiNRelax_lost[4 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(false);

                    }
                    else
                    {
                        BotonesSiNRelax[0 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(true);
                        BotonesSiNRelax[2 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(false);
                        BotonesSiNRelax[8 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(false);
                        BotonesSiNRelax_lost[0 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(true);
                        BotonesSiNRelax_lost[2 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(false);
                        BotonesSiNRelax_lost[4 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(false);

                    }
                }
                else
                {
                    BotonesSiNRelax[0 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(false);
                    BotonesSiNRelax[2 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(false);
                    BotonesSiNRelax[8 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(true);
                    BotonesSiNRelax_lost[0 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(false);
                    BotonesSiNRelax_lost[2 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(false);
                    BotonesSiNRelax_lost[4 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(true);

                }
            }
            else /* si num_monedas <=0*/
            {
                // With no coins, this layout is reapplied every frame; it shows panels 9 and 10
                // instead of the 7 and 8 used after the gallows.
                this.GetComponent<MenejaMENUS>().estadoEle =3 ; /* habilita el posit de continuar*/
                MenuLostminigame[1].SetActive(false);
                MenuLostminigame[2].SetActive(false);
                MenuLostminigame[3].SetActive(false);
                MenuLostminigame[4].SetActive(false);
                MenuLostminigame[5].SetActive(true);
                MenuLostminigame[6].SetActive(true);
                MenuLostminigame[7].SetActive(false);
                MenuLostminigame[8].SetActive(false);
                MenuLostminigame[9].SetActive(true);
                MenuLostminigame[10].SetActive(true);
                MenuLostminigame[0].GetComponent<MenejaMENUS>().estadoEle = 1;
            }
        } /* cierra if estado 2 */
    }  /* cierra void update*/

    /// <summary>
    /// Tile clicks use values below 9; 10 takes the branch that hides entry 4 and shows entry 6,
    /// and every other value, 9 included, takes the branch that shows entry 4 and hides entry 6.
    /// </summary>
    public void lee_boton_minij(int cualbm)  /* funcion que lee el click en los botones del minijuego*/
    { /* cualbm es el posit pulsado, va de 0 a 9 */
        // The sound and the flag reset happen on every click, even when the state or the coins
        // cause the rest to be ignored.
        MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(0);
        ObjControljuego.GetComponent<ControlJuego>().SinoClickoMinijuego = false;
        if (cualbm < 9)
        {
            num_monedas = ObjControljuego.GetComponent<ControlJuego>().NumMonedas;
            // With no coins, or in states 2 to 5 (which have no case in the switch), tile clicks
            // change nothing else.
            if (num_monedas > 0) { 
            switch (estadominijuego)
            {
                    case 0:/*clickea en uno, levanta un posit*/
                        // Hides both layers of the clicked tile; case 0 of cambiabotones_minijuego
                        // only re-shows free tiles, so the picked tile stays hidden.
                        bOTONES2Idiomas_PositJuego[cualbm*2+ ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(false);
                        bOTONES2Idiomas_PositJuego2[cualbm*2 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(false);
                        if (posfinal_posit[cualbm] == 0)
                        { /*sale horca*/
                            MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(13);
                            quita_botones();
                            segunderominj = 0.0f;
                            // No clamp is needed here, because NumMonedas was just checked to be
                            // above 0, so subtracting 1 leaves it at 0 or more.
                            ObjControljuego.GetComponent<ControlJuego>().NumMonedas = ObjControljuego.GetComponent<ControlJuego>().NumMonedas - 1;
                            ObjControljuego.GetComponent<ControlJuego>().SinoSalioHorcaMiniG = false;
                            estadominijuego = 3;
                            // State 2 on the 3D gallows under the clicked tile; quita_horcas_lost
                            // later sets state 4 on all of them.
                            HorcasLost3D[cualbm].GetComponent<MueveHorcaMinigame>().EstadoEle = 2;
                        }
                        else
                        {
                            valor1eleg = cualbm;
                            EstadoCasilla[valor1eleg] = 1;
                            // Marking the tile as selected first keeps it out of the loop in
                            // cambiabotones_minijuego(0), which swaps every other free tile to the
                            // second layer.
                            cambiabotones_minijuego(0);  /* NO levanta rayas */
                            CaeBotonMiniJuego(cualbm, 0);
                            estadominijuego = 1;
                        }
                            break;
                    case 1:/*clickea en el segundo,  -acierta: levanta otro, -fracasa: sale horca*/
                            bOTONES2Idiomas_PositJuego[cualbm * 2 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(false);
                            bOTONES2Idiomas_PositJuego2[cualbm * 2 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(false);
                            if (posfinal_posit[cualbm] == 0) /*sale la horca porque pulsas horca*/
                        {
                            MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(13);
                            quita_botones();
                            segunderominj = 0.0f;
                            // Hitting the gallows on the second pick costs 2 coins, clamped at 0,
                            // so a player with 1 coin ends at 0, not -1.
                            ObjControljuego.GetComponent<ControlJuego>().NumMonedas = ObjControljuego.GetComponent<ControlJuego>().NumMonedas - 2;
                            if (ObjControljuego.GetComponent<ControlJuego>().NumMonedas < 0)
                            {
                                ObjControljuego.GetComponent<ControlJuego>().NumMonedas = 0;
                            }
                            ObjControljuego.GetComponent<ControlJuego>().SinoSalioHorcaMiniG = false;
                            estadominijuego = 3;
                            HorcasLost3D[cualbm].GetComponent<MueveHorcaMinigame>().EstadoEle = 2;
                            ObjmanejaCirculos.GetComponent<PonAlertMiniGame>().estadoEle = 4;
                        }
                        else
                        {  /* compruebo si el valor1 es igual a valor2*/
                            valor2eleg = cualbm;
                            EstadoCasilla[valor2eleg] = 1;
                            CaeBotonMiniJuego(cualbm, 1);
                            // Pair ids match only when both tiles hold the same value from
                            // mezcla_numeros, for example two tiles that both hold 3.
                            if (posfinal_posit[valor1eleg] == posfinal_posit[valor2eleg])  /* sonaron iguales*/
                            {
                                EstadoCasilla[valor1eleg] = 2;
                                EstadoCasilla[valor2eleg] = 2;
                                // Case 3 shows the win overlay only on tiles still free; the two
                                // matched tiles were set to 2 just before, so they are left out.
                                cambiabotones_minijuego(3); /*pone casillas ganadoras*/
                                ManosArribaPositJuego[valor1eleg].SetActive(true);
                                ManosArribaPositJuego[valor2eleg].SetActive(true);
                                if (ObjControljuego.GetComponent<ControlJuego>().SiConPistas)
                                {
                                    if (ObjControljuego.GetComponent<ControlJuego>().SinModoRelax)
                                    {
                                        // Lowers the hint price by a twentieth of itself, for
                                        // example 100 becomes 95.
                                        ObjControljuego.GetComponent<ControlJuego>().PrecioPista = ObjControljuego.GetComponent<ControlJuego>().PrecioPista - (ObjControljuego.GetComponent<ControlJuego>().PrecioPista / 20);
                                    }
                                    else
                                    {
                                        ObjControljuego.GetComponent<ControlJuego>().NumPistasRelax = ObjControljuego.GetComponent<ControlJuego>().NumPistasRelax + 1;
                                    }
                                }
                                else
                                {
                                    // Without hints, a pair pays 2 coins, capped at 999.
                                    ObjControljuego.GetComponent<ControlJuego>().NumMonedas = ObjControljuego.GetComponent<ControlJuego>().NumMonedas + 2;
                                    if (ObjControljuego.GetComponent<ControlJuego>().NumMonedas > 999)
                                    {
                                        ObjControljuego.GetComponent<ControlJuego>().NumMonedas = 999;
                                    }
                                }
                                ObjmanejaCirculos.GetComponent<PonAlertMiniGame>().estadoEle = 1;
                                MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(2);
                                num_aciertos++;
                                // There are four pairs, so the fourth match (num_aciertos going
                                // from 3 to 4) finishes the round; the final pair gets the
                                // per-pair reward above plus this bonus.
                                if (num_aciertos > 3) /*acierto todos los pares*/
                                {
                                    num_aciertos = 0;
                                    quita_botones();
                                    segunderominj = 0.0f;
                                    if (ObjControljuego.GetComponent<ControlJuego>().SiConPistas)
                                    {
                                        if (ObjControljuego.GetComponent<ControlJuego>().SinModoRelax)
                                        {
                                            ObjControljuego.GetComponent<ControlJuego>().PrecioPista = ObjControljuego.GetComponent<ControlJuego>().PrecioPista - (ObjControljuego.GetComponent<ControlJuego>().PrecioPista / 20);
                                        }
                                        else
                                        {
                                            ObjControljuego.GetComponent<ControlJuego>().NumPistasRelax = ObjControljuego.GetComponent<ControlJuego>().NumPistasRelax + 1;
                                        }
                                    }
                                    else
                                    {
                                        // Round bonus without hints: 3 coins, also capped at 999.
                                        ObjControljuego.GetComponent<ControlJuego>().NumMonedas = ObjControljuego.GetComponent<ControlJuego>().NumMonedas + 3;
                                        if (ObjControljuego.GetComponent<ControlJuego>().NumMonedas > 999)
                                        {
                                            ObjControljuego.GetComponent<ControlJuego>().NumMonedas = 999;
                                        }
                                    }
                                    MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(14);
                                    ObjmanejaConfetti.SetActive(true);
                                    estadominijuego = 4;

                                }
                                else /* no salieron todos los pares*/
                                {
                                    segunderominj = 0.0f;
                                    estadominijuego = 5;
                                }
                            }
                            else /* la pista fracasa*/
                            {
                                MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(1);
                                // A mismatch costs 1 coin, clamped at 0; both tiles stay in state
                                // 1 until state 2 resets them after its delay.
                                ObjControljuego.GetComponent<ControlJuego>().NumMonedas = ObjControljuego.GetComponent<ControlJuego>().NumMonedas - 1;
                                if (ObjControljuego.GetComponent<ControlJuego>().NumMonedas < 0)
                                {
                                    ObjControljuego.GetComponent<ControlJuego>().NumMonedas = 0;
                                }
                                segunderominj = 0.0f;
                                // Case 4 puts the lost overlay on free tiles; the two picked tiles
                                // are in state 1, so they are skipped.
                                cambiabotones_minijuego(4);
                                ObjmanejaCirculos.GetComponent<PonAlertMiniGame>().estadoEle = 4;
                                estadominijuego = 2;
                            }
                        }
                        break;
            } /* cierra switch estado eleccion 1 */
            } /* cierra if num moonedas*/

        }
        else
        {
            if (cualbm == 10) /* habilita el botn de menu buy */
            {
                    // Only acts when the gallows flag is true and coins remain; Reinicia_juego
                    // chooses between the same entries 4 and 6 from SiMiniJuego1J, so the two must
                    // stay in step.
                    if ((ObjControljuego.GetComponent<ControlJuego>().SinoSalioHorcaMiniG==true)&&(ObjControljuego.GetComponent<ControlJuego>().NumMonedas>0)) 
                {
                   BotonesSiNRelax[4 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(false);
                   BotonesSiNRelax[6 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(true);
                   ObjControljuego.GetComponent<ControlJuego>().SiMiniJuego1J = false;
                   this.GetComponent<MenejaMENUS>().estadoEle = 3;
                }
            }
            else
            {
                // Does the opposite of the branch for 10: it shows entry 4, sets SiMiniJuego1J to
                // true and moves the menu to state 1.
                if (ObjControljuego.GetComponent<ControlJuego>().SinoSalioHorcaMiniG == true && ObjControljuego.GetComponent<ControlJuego>().NumMonedas > 0)
                /*salio la horca y sigue jugando*/
                {
                    BotonesSiNRelax[4+ ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(true);
                    BotonesSiNRelax[6 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(false);
                    ObjControljuego.GetComponent<ControlJuego>().SiMiniJuego1J = true;
                    this.GetComponent<MenejaMENUS>().estadoEle = 1;
                }
            }
        }
    } /* cierra void de lee boton_minij*/

    public void Reinicia_juego() { /* reinicia el minijuego cuando se complete*/

        ObjmanejaConfetti.SetActive(false);
        // Uses the length of EstadoCasilla, so the win and lost overlay arrays must be at least as
        // long.
        for (int i = 0; i < EstadoCasilla.Length; i++)
        {
            EstadoCasilla[i] = 0;
            bOTONES2Idiomas_PositJuegoWIN[i].SetActive(false);
            bOTONES2Idiomas_PositJuegoLOST[i].SetActive(false);
        }

        // SiMiniJuego1J, set by the branches for 10 and other values in lee_boton_minij, decides
        // which of entries 4 and 6 stays visible.
        if (ObjControljuego.GetComponent<ControlJuego>().SiMiniJuego1J == true)
        {
            BotonesSiNRelax[4 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(true);
            BotonesSiNRelax[6 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(false);
        }
        else
        {
            BotonesSiNRelax[4 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(false);
            BotonesSiNRelax[6 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(true);
        }

        // The shuffle must run before the loop below, which reads posfinal_posit to place the
        // gallows and the words.
        mezcla_numeros();
        elige_palabras_minijuego();
        valor1eleg = 0;
        valor2eleg = 0;
        num_aciertos = 0;
        estadominijuego = 0;
        for (int i =0;i<HorcasPositJuego.Length;i++) 
        {
            // Both language entries of the first layer are turned on here, unlike the click code,
            // which only touches the entry at IncIdioma.
            bOTONES2Idiomas_PositJuego[i*2].SetActive(true);
            bOTONES2Idiomas_PositJuego[i * 2+1].SetActive(true);
            bOTONES2Idiomas_PositJuego2[i * 2].SetActive(false);
            bOTONES2Idiomas_PositJuego2[i * 2+1].SetActive(false);
            HorcasLost3D[i].SetActive(true);
            HorcasPositJuego[i].SetActive(false);
            ObjpalabrasPositJuego[i].SetActive(true);
            ObjpalabrasPositJuego2[i].SetActive(true);
            ManosArribaPositJuego[i].SetActive(false);

            // The gallows tile shows its gallows sticker with no words; each other tile gets the
            // word of its pair, so value 2 shows palabraposit_posit[1] on both tiles that hold 2.
            if (posfinal_posit[i] == 0){
                num_posit_horca = i;
                HorcasPositJuego[i].SetActive(true);
                ObjpalabrasPositJuego[i].SetActive(false);
                ObjpalabrasPositJuego2[i].SetActive(false);
            } else
        {
                palabrasPositJuego[i].text = palabraposit_posit[posfinal_posit[i] - 1];
                palabrasPositJuego2[i].text = palabraposit_posit[posfinal_posit[i] - 1];

            }
        }
    }

    /// <summary>
    /// Cases 0 and 1 swap between the two button layers, case 2 hides every overlay, and cases 3
    /// and 4 show the win or lost overlay; cases 0, 1, 3 and 4 only touch tiles whose EstadoCasilla
    /// is 0.
    /// </summary>
    public void cambiabotones_minijuego(int cuales)  /* cambiar las casillas de los posit para que se la chupen o levanten*/
    {
       switch (cuales)
        {
            case 0:/* aparecen NADA SE QUITA todas las casillas y los botones que ya has elegido*/
                for (int i =0; i < EstadoCasilla.Length;i++)
                {
                    if (EstadoCasilla[i] == 0)
                    {
                        bOTONES2Idiomas_PositJuego[i * 2 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(false);
                        bOTONES2Idiomas_PositJuego2[i * 2 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(true);
                    }
                    
                }
                break;

            case 1:/* aparecen todo VIEJO SE QUITA las casillas y los botones que ya has elegido*/
                for (int i = 0; i < EstadoCasilla.Length; i++)
                {
                    if (EstadoCasilla[i] == 0)
                    {
                        bOTONES2Idiomas_PositJuego[i * 2 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(true);
                        bOTONES2Idiomas_PositJuego2[i * 2 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(false);
                    }
                    
                }
                // Calls case 2 so that the overlays left by a match or mismatch are cleared once
                // the fronts are back.
                cambiabotones_minijuego(2);
                break;

            case 2:    /* desaparecen todos*/
                for (int i = 0; i < EstadoCasilla.Length; i++)
                {
                    bOTONES2Idiomas_PositJuegoWIN[i].SetActive(false);
                    bOTONES2Idiomas_PositJuegoLOST[i].SetActive(false);
                }
                break;

            case 3:
                for (int i = 0; i < EstadoCasilla.Length; i++)
                {
                    if (EstadoCasilla[i] == 0)
                    {
                        bOTONES2Idiomas_PositJuegoWIN[i].SetActive(true);
                        bOTONES2Idiomas_PositJuego2[i * 2 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(false);
                    }
                }
                break;

            case 4:
                for (int i = 0; i < EstadoCasilla.Length; i++)
                {
                    if (EstadoCasilla[i] == 0)
                    {
                        bOTONES2Idiomas_PositJuegoLOST[i].SetActive(true);
                        bOTONES2Idiomas_PositJuego2[i * 2 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma].SetActive(false);
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Shows again panels 1 to 4, which both lost layouts in Update hide.
    /// </summary>
    public void reinicia_carteles() {  /* reinicia carteles de instrucciones */
        MenuLostminigame[1].SetActive(true);
        MenuLostminigame[2].SetActive(true);
        MenuLostminigame[3].SetActive(true);
        MenuLostminigame[4].SetActive(true);
    }

    private void elige_palabras_minijuego()
    {
    }

private void mezcla_numeros()
    {
        // The fixed layout gives one gallows (0) and two tiles for each pair id 1 to 4; this needs
        // at least nine entries.
        posfinal_posit[0] = 0;
        posfinal_posit[1] = 1;
        posfinal_posit[2] = 1;
        posfinal_posit[3] = 2;
        posfinal_posit[4] = 2;
        posfinal_posit[5] = 3;
        posfinal_posit[6] = 3;
        posfinal_posit[7] = 4;
        posfinal_posit[8] = 4;
        // 5000 swaps of two random positions (the upper bound of Range is exclusive for ints, so
        // the index stays in range); a swap of a position with itself leaves the array unchanged.
        for (int i = 0; i < 5000; i++)
        {
            valorrnd1 = UnityEngine.Random.Range(0, posfinal_posit.Length); // de 0 a 8
            valorrnd2 = UnityEngine.Random.Range(0, posfinal_posit.Length); // de 0 a 8
            tmpval = posfinal_posit[valorrnd1];
            posfinal_posit[valorrnd1] = posfinal_posit[valorrnd2];
            posfinal_posit[valorrnd2] = tmpval;
        }
    }

    private void quita_botones()
    {
        // Hides every entry in both layers and both languages; the loop uses the first array's
        // length, so the second must be at least as long.
        for (int i = 0; i < bOTONES2Idiomas_PositJuego.Length; i++)
        {
            bOTONES2Idiomas_PositJuego[i].SetActive(false);
            bOTONES2Idiomas_PositJuego2[i].SetActive(false);
        }
    }

    public void quita_horcas_lost() {
        for (int i =0;i< HorcasLost3D.Length;i++)
        {
            // Sets state 4 on every 3D gallows, including the one given state 2 by a gallows
            // click.
            HorcasLost3D[i].GetComponent<MueveHorcaMinigame>().EstadoEle = 4;
        }
    }

    private void CaeBotonMiniJuego(int cboton, int tipo)
    {   /*tipo es ver si es el primer click o el segundo, sirve para el color de posit*/
        // For example, tile 4 on the second pick (tipo 1) with IncIdioma 1 uses entry 4+9+18 = 31.
        ObjCaetodosPositJuego[cboton + tipo * 9 + ObjControljuego.GetComponent<ControlJuego>().IncIdioma*18].GetComponent<CAEBotonMini>().estadoEle = 1;
    }

    public void quitaMenu_ini() /* quita menu de inicial, lo pone en estado 3 online*/
    {
        MixerSonido.GetComponent<ManejaSoundMIX>().PlaySonido(0);
        // Plays the click sound and moves the menu on panel entry 0 to state 3.
        MenuLostminigame[0].GetComponent<MenejaMENUS>().estadoEle = 3;
    }
}
