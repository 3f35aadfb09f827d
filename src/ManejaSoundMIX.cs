/*
 * Drives the game's audio through the SoundsGood AudioManager. Awake wraps the inspector-assigned
 * SFX and Track assets into playable Sound and Music objects, and Update runs a state machine on
 * estadoEle that alternates the state-0 tunes and cycles the in-game tunes. Other scripts call the
 * public methods to play or stop effects and letter sounds, to push slider values into the output
 * volumes, and to speak phrases through one of two text-to-speech components chosen by language.
 * The on/off flags, language, language index and volume array are read from the ControlJuego
 * component on OControlJuego at each call, so that object owns those settings. Outside code moves
 * the music between phases by writing estadoEle: 1 starts game music, 3 returns to tune 0, and 4
 * stops game music and parks in 5.
 */
using UnityEngine;
using MelenitasDev.SoundsGood;

using UnityEngine.Audio;
using UnityEngine.UI;

public class ManejaSoundMIX : MonoBehaviour
{
    /// <summary>
    /// State of the music machine in Update; outside code writes 1, 3 or 4, and Update itself moves
    /// 1 to 2, 3 to 0 and 4 to 5.
    /// </summary>
    public int estadoEle;
    public GameObject OControlJuego;
    public AudioMixer AudioMIXGeneral;

    [SerializeField] private UnityEngine.UI.Slider[] SliderVolumenes;

    [SerializeField] private GameObject[] objSGS_TTS;
    
    [SerializeField] private SFX[] GrupoLetras_ES;
    [SerializeField] private Sound[] SonidoGrupoLetras_ES;
    [SerializeField] private SFX[] GrupoLetras_EN;
    [SerializeField] private Sound[] SonidoGrupoLetras_EN;
    /// <summary>
    /// Indices 0 to 2 are used by state 0 and indices 3 to 5 by the in-game rotation, so at least
    /// six tracks are needed.
    /// </summary>
    [SerializeField] private Track[] TrackMusicasJuego;
    [SerializeField] private Music[] MusicasJuego;
   
    [SerializeField] private SFX[] SFXSonidosGeneralex;
    [SerializeField] private Sound[] SonidosGenerales;

    /// <summary>
    /// CualMusicaM is 0 while tune 0 plays in state 0 and 1 while the language-dependent tune
    /// plays; CualMusicaG is an offset from 0 to 2 added to 3 to index the in-game tune.
    /// </summary>
    [SerializeField] private int CualMusicaM, CualMusicaG;
    [SerializeField] private bool SiConSonidoG, SiConMusica, SiSonidosJuego, SiConSonidoLet;

    private Playlist ListaMusicaMenuP, ListaMusicaJuego;
    [SerializeField] private Track[] TracksListaMenuNOIDIOMA, TracksListaMenuES, TracksListaMenuEN, TracksListaJuego;

   


    /// <summary>
    /// Stops every sound from a previous scene, copies the sound flags, builds the playable
    /// wrappers and starts tune 0 before any Update runs, so Update's Playing checks always have
    /// objects to look at.
    /// </summary>
    private void Awake()
    {      
        // Parar todo el audio del SOUNDGOODSYSTEM
        AudioManager.StopAll();

        // Recuperasde juego el estado de los botones de sonido 
        // o efectos de sonido y de la música general
        SiConSonidoG = OControlJuego.GetComponent<ControlJuego>().SiSonidoGen;
        SiConMusica = OControlJuego.GetComponent<ControlJuego>().SiMusica;
        SiSonidosJuego = OControlJuego.GetComponent<ControlJuego>().SiSonidosJuego;
        SiConSonidoLet = OControlJuego.GetComponent<ControlJuego>().SiSonidoLetras;

        SonidoGrupoLetras_EN = new Sound[GrupoLetras_EN.Length+1];
        SonidoGrupoLetras_ES = new Sound[GrupoLetras_ES.Length+1];
        // The loop runs over the English length and fills both language arrays at the same index,
        // so the Spanish list needs at least as many entries as the English one.
        for (int i = 0; i < GrupoLetras_EN.Length; i++)
        {            
            SonidoGrupoLetras_EN[i] = new Sound(GrupoLetras_EN[i]);
            SonidoGrupoLetras_ES[i] = new Sound(GrupoLetras_ES[i]);
        }
        // Index 26 is filled separately from the Spanish list, so that list needs at least 27
        // entries; with a 26-entry English list the loop covers 0 to 25 and this line adds the
        // 27th Spanish sound.
        SonidoGrupoLetras_ES[26] = new Sound(GrupoLetras_ES[26]);


        MusicasJuego = new Music[TrackMusicasJuego.Length+1];
        for (int i = 0; i < TrackMusicasJuego.Length; i++)
        {
            MusicasJuego[i] = new Music(TrackMusicasJuego[i]);
        }

        SonidosGenerales = new Sound[SFXSonidosGeneralex.Length+1];
        for (int i = 0; i < SFXSonidosGeneralex.Length; i++)
        {
            SonidosGenerales[i] = new Sound(SFXSonidosGeneralex[i]);
        }

        CualMusicaM = 0;
        CualMusicaG = 0;
        estadoEle = 0;

        ListaMusicaMenuP = new Playlist(TracksListaMenuNOIDIOMA);

        // Starts tune 0 at half volume on the Music output; state 0 in Update watches this clip to
        // know when to switch.
        MusicasJuego[CualMusicaM].SetVolume(0.5f).SetOutput(Output.Music).Play();

        
    }

    // Start is called before the first frame update
    void Start()
    {

    }

    
    /// <summary>
    /// Refreshes the music and general-sound flags each frame; while general sound is off the whole
    /// state machine freezes, including any pending 1, 3 or 4 transition, which runs once sound is
    /// on again.
    /// </summary>
    private void Update()
    {
        SiConMusica = OControlJuego.GetComponent<ControlJuego>().SiMusica;
        SiConSonidoG = OControlJuego.GetComponent<ControlJuego>().SiSonidoGen;

        if (SiConSonidoG)
        {
            switch (estadoEle)
            {
                // State 0 alternates tune 0 with a language-dependent tune: when tune 0 ends,
                // IncIdioma 0 picks index 1 and any other value picks 2; when that one ends, tune
                // 0 plays again. With music off nothing starts and the state stays 0.
                case 0:
                    if (SiConMusica)
                    {
                        if (CualMusicaM == 0)
                        {
                            if (!MusicasJuego[CualMusicaM].Playing)
                            {
                                CualMusicaM = 1;
                                if (OControlJuego.GetComponent<ControlJuego>().IncIdioma == 0)
                                {
                                    MusicasJuego[1].SetVolume(0.5f).SetOutput(Output.Music).Play();
                                }
                                else
                                {
                                    MusicasJuego[2].SetVolume(0.5f).SetOutput(Output.Music).Play();
                                }
                            }
                        }
                        else
                        {
                            if(OControlJuego.GetComponent<ControlJuego>().IncIdioma == 0)
                            {
                                if (!MusicasJuego[1].Playing)
                                {
                                    MusicasJuego[0].SetVolume(0.5f).SetOutput(Output.Music).Play();
                                    CualMusicaM = 0;
                                }
                            }
                            else
                            {
                                if (!MusicasJuego[2].Playing)
                                {
                                    MusicasJuego[0].SetVolume(0.5f).Play();
                                    CualMusicaM = 0;
                                }
                            }
                            
                        }
                    }
                    break;
                // Stops whichever state-0 tune CualMusicaM says is playing, starts the first
                // in-game tune (index 3) at 0.6 volume and moves to 2; with music off it moves to
                // 2 without stopping or starting anything.
                case 1:
                    if (SiConMusica)
                    {
                        if (CualMusicaM == 0)
                        {
                            MusicasJuego[0].Stop();
                        }
                        else
                        {
                            if (OControlJuego.GetComponent<ControlJuego>().IncIdioma == 0)
                            {
                                MusicasJuego[1].Stop();
                            }
                            else
                            {
                                MusicasJuego[2].Stop();
                            }
                            
                        }
                        CualMusicaG = 0;
                        MusicasJuego[CualMusicaG + 3].SetVolume(0.6f).SetOutput(Output.Music).Play();
                        estadoEle = 2;
                    }
                    else
                    {
                        estadoEle = 2;
                    }
                    break;
                // Polls the current in-game tune and starts the next one only after it has
                // finished.
                case 2:
                    if (SiConMusica)
                    {
                        if (!MusicasJuego[CualMusicaG + 3].Playing)
                        {
                            // Cycles the offset through 0, 1, 2 so indices 3, 4, 5 play in turn;
                            // after index 5 ends, (2 + 1) % 3 = 0 restarts index 3.
                            CualMusicaG = (CualMusicaG + 1) % 3;
                            MusicasJuego[CualMusicaG + 3].SetVolume(0.6f).SetOutput(Output.Music).Play();
                        }
                    }
                    break;

                // Stops the current in-game tune, resets to tune 0 and returns to state 0, which
                // then takes over the alternation.
                case 3:
                    if (SiConMusica)
                    {
                        MusicasJuego[CualMusicaG + 3].Stop();
                        CualMusicaM = 0;
                        MusicasJuego[0].SetVolume(0.6f).SetOutput(Output.Music).Play();

                        estadoEle = 0;
                    }
                    else
                    {
                        estadoEle = 0;
                    }
                    break;
                // Resting state with no action; it is left only when outside code writes a new
                // estadoEle.
                case 5:
                    break;
                // Stops the in-game tune when music is on and always moves to 5, so game music
                // ends without tune 0 restarting.
                case 4:
                    if (SiConMusica)
                    {
                        MusicasJuego[CualMusicaG + 3].Stop();
                    }
                    estadoEle = 5;
                    break;
                
            }
            
        }
        
    }

    /// <summary>
    /// Plays general effect number cual at volume 3 on the SFX output only when both general sound
    /// and game sounds are enabled; cual must be within the effect list.
    /// </summary>
    public void PlaySonido(int cual)
    {
        SiConSonidoG = OControlJuego.GetComponent<ControlJuego>().SiSonidoGen;
        SiSonidosJuego = OControlJuego.GetComponent<ControlJuego>().SiSonidosJuego;
        if (SiConSonidoG)
        {
            if (SiSonidosJuego)
            {
                SonidosGenerales[cual].SetVolume(3f).SetOutput(Output.SFX).Play();
            }
        }
    }

    /// <summary>
    /// Checks the same two flags as PlaySonido, so an effect started while they were on is not
    /// stopped here once either is turned off.
    /// </summary>
    public void StopSonido(int cual)
    {
        SiConSonidoG = OControlJuego.GetComponent<ControlJuego>().SiSonidoGen;
        SiSonidosJuego = OControlJuego.GetComponent<ControlJuego>().SiSonidosJuego;
        if (SiConSonidoG)
        {
            if (SiSonidosJuego)
            {
                SonidosGenerales[cual].SetOutput(Output.SFX).Stop();
            }
        }
    }


    /// <summary>
    /// Stops the current language's sound; index 26 is always the Spanish one, as PlaySonidoLetras
    /// plays it.
    /// </summary>
    public void StopSonidoLetras(int cual)
    {
        string idioma = OControlJuego.GetComponent<ControlJuego>().Idioma;
        SiConSonidoG = OControlJuego.GetComponent<ControlJuego>().SiSonidoGen;
        SiConSonidoLet = OControlJuego.GetComponent<ControlJuego>().SiSonidoLetras;
        if (SiConSonidoG)
        {
            if (SiConSonidoLet)
            {
                // Any language string other than "ES" selects the English list.
                if (idioma == "ES" || cual == 26)
                {
                    SonidoGrupoLetras_ES[cual].SetOutput(Output.Voice).Stop();
                }
                else
                {
                    SonidoGrupoLetras_EN[cual].SetOutput(Output.Voice).Stop();
                }
                    
            }
        }
    }

    /// <summary>
    /// Plays only when general sound and letter sounds are both enabled, always at volume 2 on the
    /// Voice output.
    /// </summary>
    public void PlaySonidoLetras(int cual)
    {
        SiConSonidoG = OControlJuego.GetComponent<ControlJuego>().SiSonidoGen;
        SiConSonidoLet = OControlJuego.GetComponent<ControlJuego>().SiSonidoLetras;
        if (SiConSonidoG)
        {
            if (SiConSonidoLet)
            {
                string idioma = OControlJuego.GetComponent<ControlJuego>().Idioma;
                // For every index but 26, the list follows Idioma, with any value other than "ES"
                // going to English.
                if (cual != 26)
                {
                    if (idioma == "ES")
                    {
                        SonidoGrupoLetras_ES[cual].SetOutput(Output.Voice).SetVolume(2f).Play();
                    }
                    else
                    {
                        SonidoGrupoLetras_EN[cual].SetOutput(Output.Voice).SetVolume(2f).Play();
                    }
                }
                else
                {
                    SonidoGrupoLetras_ES[cual].SetOutput(Output.Voice).SetVolume(2f).Play();
                }
            }
        }
    }



    /// <summary>
    /// valor is both the slider index and the ControlJuego.Volumenes slot: 0 Master, 1 Music, 2
    /// SFX, 3 Voice. Value 4 reapplies all four stored values without reading any slider, and other
    /// values do nothing.
    /// </summary>
    public void ActualizaVolumenes(int valor)
    {
        switch (valor)
        {
            case 0://para volumen ambiente
                OControlJuego.GetComponent<ControlJuego>().Volumenes[0] = SliderVolumenes[valor].value;
                AudioManager.ChangeOutputVolume(Output.Master, OControlJuego.GetComponent<ControlJuego>().Volumenes[0]);
                // Paro y reingreso el audio de las letras para aplicarlos los cambios
                StopSonidoLetras(7);
                // Replaying letter sound 7 right after stopping it gives an audible sample at the
                // new level; it sounds only if general and letter sounds are on.
                PlaySonidoLetras(7);
                // Paro y reingreso el audio de los sonidos del juego para aplicarlos los cambios
                StopSonido(8);
                // Same sample for game effects with effect 8, subject to the general and
                // game-sound flags.
                PlaySonido(8);
                break;
            case 1://para volumen musica general
                OControlJuego.GetComponent<ControlJuego>().Volumenes[1] = SliderVolumenes[valor].value;
                AudioManager.ChangeOutputVolume(Output.Music, OControlJuego.GetComponent<ControlJuego>().Volumenes[1]);
                break;
            case 2://para volumen juego
                OControlJuego.GetComponent<ControlJuego>().Volumenes[2] = SliderVolumenes[valor].value;
                AudioManager.ChangeOutputVolume(Output.SFX, OControlJuego.GetComponent<ControlJuego>().Volumenes[2]);
                // Paro y reingreso el audio de los sonidos del juego para aplicarlos los cambios
                StopSonido(8);
                PlaySonido(8);
                break;
            case 3://para volumen letras
                OControlJuego.GetComponent<ControlJuego>().Volumenes[3] = SliderVolumenes[valor].value;
                AudioManager.ChangeOutputVolume(Output.Voice, OControlJuego.GetComponent<ControlJuego>().Volumenes[3]);
                // Paro y reingreso el audio de las letras para aplicarlos los cambios
                StopSonidoLetras(7);
                PlaySonidoLetras(7);
                break;
            // Reads only the stored volumes, so they must already hold the wanted values when this
            // runs.
            case 4://Cambia todos los volumenes al recargar los datos de los sliders....
                AudioManager.ChangeOutputVolume(Output.Master, OControlJuego.GetComponent<ControlJuego>().Volumenes[0]);
                AudioManager.ChangeOutputVolume(Output.Music, OControlJuego.GetComponent<ControlJuego>().Volumenes[1]);
                AudioManager.ChangeOutputVolume(Output.SFX, OControlJuego.GetComponent<ControlJuego>().Volumenes[2]);
                AudioManager.ChangeOutputVolume(Output.Voice, OControlJuego.GetComponent<ControlJuego>().Volumenes[3]);
                break;

        }
    }

    // Función principal para silenciar todo el audio....
    public void silenciaTodo()
    {
        // Stops everything AudioManager manages, music included; if music and sound are on, Update
        // in state 0 or 2 sees the tune not playing and starts the next one on the following
        // frame.
        AudioManager.StopAll();
    }

    // Función que para la locución TTS de SGS
    public void silenciaTTS()
    {
        // Spanish stops the component on objSGS_TTS[0] and any other language the one on
        // objSGS_TTS[1], the same split PlaySGStts uses.
        if (OControlJuego.GetComponent<ControlJuego>().Idioma == "ES")
        {
            objSGS_TTS[0].GetComponent<SGSTTS_ES>().ParaTextoTTS();
        }
        else
        {
            objSGS_TTS[1].GetComponent<SGSTTS_EN>().StopTextTTS();
        }
    }

    //si cual = 0, es que el texto viene por fuera de la función.
    public void PlaySGStts(int cual, string textoTTS, int valorTTS)
    {
        // cual picks the message: 0 reads textoTTS as given, 10 a fixed phrase, 11 and 12 speak
        // valorTTS as a count, 20 adds the chosen word, and 30 and 31 wrap textoTTS in a short
        // phrase. Any other value speaks nothing.
        switch (cual)
        {
            case 0:
                if (OControlJuego.GetComponent<ControlJuego>().Idioma == "ES")
                {
                    objSGS_TTS[0].GetComponent<SGSTTS_ES>().LeeTexto(textoTTS);
                }
                else
                {
                    objSGS_TTS[1].GetComponent<SGSTTS_EN>().ReadText(textoTTS);
                }
                
                break;
            case 10: // Caso en que se ha acabado el tiempo
                if (OControlJuego.GetComponent<ControlJuego>().Idioma == "ES")
                {
                    objSGS_TTS[0].GetComponent<SGSTTS_ES>().LeeTexto("¡Oh! ¡Oh! ¡Oh! Salió el ahorcado, prueba otra vez.");
                }
                else
                {
                    objSGS_TTS[1].GetComponent<SGSTTS_EN>().ReadText("Oh! Oh! Oh!The hanged man is out, try again.");
                }
                    break;
            case 11: // Caso en que se hacertado sólo una pareja.
                if (OControlJuego.GetComponent<ControlJuego>().Idioma == "ES")
                {
                    // Only values above 1 are spoken as a number; 1, 0 or a negative fall to the
                    // singular phrase, so 3 reads "yevas 3 parejas" while 0 reads "una pareja".
                    if (valorTTS > 1)
                    {
                        objSGS_TTS[0].GetComponent<SGSTTS_ES>().LeeTexto("¡Muy bien! Coinciden, yevas " + valorTTS.ToString() + " parejas, continua así...");
                    }
                    else
                    {
                        objSGS_TTS[0].GetComponent<SGSTTS_ES>().LeeTexto("¡Muy bien! Coinciden, yevas una pareja, continua así...");
                    }

                }
                else
                {
                    if (valorTTS > 1)
                    {
                        objSGS_TTS[1].GetComponent<SGSTTS_EN>().ReadText("Very good! They match, you have " + valorTTS.ToString() + " pairs, continue like this...");
                    }
                    else
                    {
                        objSGS_TTS[1].GetComponent<SGSTTS_EN>().ReadText("Very good! They match, you have one pair, continue like this...");
                    }
                }
                    break;
            case 12: // Tablero Completado
                if (OControlJuego.GetComponent<ControlJuego>().Idioma == "ES")
                {
                    // Same count rule as case 11, applied to finished boards.
                    if (valorTTS > 1)
                    {
                        objSGS_TTS[0].GetComponent<SGSTTS_ES>().LeeTexto("¡Maraviyoso! Tablero completado, excelente, ya has acabado " + valorTTS.ToString() + 
                                                                         " tableros, a por otro...");
                    }
                    else
                    {
                        objSGS_TTS[0].GetComponent<SGSTTS_ES>().LeeTexto("¡Maraviyoso! Tablero completado, excelente, ya has acabado un tablero, a por otro...");
                    }
                }
                    else
                {
                    if (valorTTS > 1)
                    {
                        objSGS_TTS[1].GetComponent<SGSTTS_EN>().ReadText("Marvelous! Board completed, excellent, you have now finished : "
                                                                          + valorTTS.ToString() + " boards, , on to another one...");
                    }
                    else
                    {
                        objSGS_TTS[1].GetComponent<SGSTTS_EN>().ReadText("Marvelous! Board completed, excellent, you have now finished: one board, , on to another one...");
                    }

                }
                    break;
            case 20: // Está respondiendo VRAI o FAUX bien
                if (OControlJuego.GetComponent<ControlJuego>().Idioma == "ES")
                {
                    if (valorTTS > 1)
                    {
                        // The Spanish message reads PalabraElegida2 while the English branch reads
                        // PalabraElegida1.
                        objSGS_TTS[0].GetComponent<SGSTTS_ES>().LeeTexto("Acertaste, la palabra era: " + OControlJuego.GetComponent<ControlJuego>().PalabraElegida2 + ". Yevas:  " + valorTTS.ToString() + " palabras.");
                    }
                    else
                    {
                        objSGS_TTS[0].GetComponent<SGSTTS_ES>().LeeTexto("Acertaste, la palabra era: " + OControlJuego.GetComponent<ControlJuego>().PalabraElegida2 + ". Yevas una palabra.");
                    }

                }
                else
                {
                    if (valorTTS > 1)
                    {
                        objSGS_TTS[1].GetComponent<SGSTTS_EN>().ReadText("You got it right, The word was: " + OControlJuego.GetComponent<ControlJuego>().PalabraElegida1 + ". You have: " + valorTTS.ToString() + " words.");
                    }
                    else
                    {
                        objSGS_TTS[1].GetComponent<SGSTTS_EN>().ReadText("You got it right, The word was: " + OControlJuego.GetComponent<ControlJuego>().PalabraElegida1 + ". You have one word.");
                    }

                }
                    break;
            case 30: // Leerá la acción VRAI o FAUX
                if (OControlJuego.GetComponent<ControlJuego>().Idioma == "ES")
                {
                    // textoTTS is spoken between a fixed prefix and a closing period.
                    objSGS_TTS[0].GetComponent<SGSTTS_ES>().LeeTexto("Es: " + textoTTS +" .");
                }
                else
                {
                    objSGS_TTS[1].GetComponent<SGSTTS_EN>().ReadText("It's: " + textoTTS + " .");
                }
                break;
            case 31: // Leerá la acción Tienen o NO TIENEN
                if (OControlJuego.GetComponent<ControlJuego>().Idioma == "ES")
                {
                    objSGS_TTS[0].GetComponent<SGSTTS_ES>().LeeTexto("Y es: " + textoTTS + " .");
                }
                else
                {
                    objSGS_TTS[1].GetComponent<SGSTTS_EN>().ReadText("And It's: " + textoTTS + " .");
                }
                break;
        }
    }

}
