// The scene's controllers: game state, menus, sound and speech, camera, lights, chalk, letter
// buttons, the best-score board. Created first, so that the other parts can point at them.
using System.Linq;
using MelenitasDev.SoundsGood;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityText2Speech;

public static partial class Escena
{
    /// <summary>
    /// Juego and the other references down to VozEN are assigned only in ConstruyeControles and
    /// EnlazaControles. RelojPista, Tizo and the other builder methods read them, so they must run
    /// after ConstruyeControles or they dereference null.
    /// </summary>
    public static ControlJuego Juego;
    public static CONTROLAtodosMENUS Menus;
    public static ManejaSoundMIX Sonido;
    public static CamaraControl Camara;
    public static ManejaTTTizos Tizos;
    public static ManejaPizarraMax PizarraMax;
    /// <summary>The 29 menu panels (MenejaMENUS), in enumMenu order; [22] also holds ControlNewMiniJuego.</summary>
    public static MenejaMENUS[] Paneles;
    public static ControlNewMiniJuego MiniJuegoNuevo;
    public static USgs_ES VozES;
    public static USgs_EN VozEN;

    // Filled by the other parts of the builder.
    public static ControlaPlataforma Plataforma1;
    public static ManejaCartelPalabraO CartelPalabra1J;
    public static ControlaPlataforma02 Plataforma2;
    public static ControlaMiniJuego MiniJuegoPosit;

    /// <summary>
    /// Holds 27 strings: "A" to "Z" at indexes 0–25 and "Ñ" at 26. This is the same order as
    /// Abecedario in ConstruyePlataforma1, so index i names the same letter in both. BotonesLetras
    /// and the Spanish letter sounds use all 27; the English sounds use only the first 26.
    /// </summary>
    static readonly string[] Letras = Enumerable.Range(0, 26).Select(i => ((char)('A' + i)).ToString()).Append("Ñ").ToArray();

    static void ConstruyeControles()
    {
        Juego = Nuevo<ControlJuego>("ControlJuego");
        Menus = Nuevo<CONTROLAtodosMENUS>("ControlMenus");
        Sonido = Nuevo<ManejaSoundMIX>("MixerSonido");
        Camara = Nuevo<CamaraControl>("Camara");
        Tizos = Nuevo<ManejaTTTizos>("ControlTizos");
        PizarraMax = Nuevo<ManejaPizarraMax>("PizarraMax");
        Paneles = new MenejaMENUS[29];
        for (int i = 0; i < Paneles.Length; i++)
        {
            // The panels are parented to Menus.transform, so Menus has to exist before this loop.
            // Panel i is passed i as Num_MENU, which keeps Paneles[i] and its number in step.
            Paneles[i] = Nuevo<MenejaMENUS>("Menu" + i, Menus.transform, new Vector3(0, 0, 0));
            Pon(Paneles[i], "Num_MENU", i);
            Pon(Paneles[i], "TiempoDesplMenu", 0.5f);
        }
        // ConstruyeMiniJuegoNuevo later uses this component's transform as the parent of its nine
        // buttons.
        MiniJuegoNuevo = Paneles[22].gameObject.AddComponent<ControlNewMiniJuego>();
    }

    /// <summary>
    /// Wires the controllers to each other and to the objects from the other builder methods. It
    /// reads Plataforma1 and CartelPalabra1J, set by ConstruyePlataforma1, and MiniJuegoPosit, set
    /// by ConstruyeMiniJuegoPosit. If it ran before them, the MiniJuegoPosit.gameObject and
    /// CartelPalabra1J.gameObject accesses would throw NullReferenceException.
    /// </summary>
    static void EnlazaControles()
    {
        // ControlJuego
        var escenarios = Enumerable.Range(0, 4).Select(i => Vacio("Escenario" + i)).ToArray();
        // RelojPista reads Juego.gameObject, so the clocks can only be built after
        // ConstruyeControles. The Spanish clock is at index 0 and the English one at 1.
        var relojesPista = new[] { RelojPista("RelojPistaES"), RelojPista("RelojPistaEN") };
        // One letter-button set per player in two-player mode; the one-player set, Letras1J, is
        // built inline further down.
        var letras2J = new[] { BotonesLetras("Letras2J1"), BotonesLetras("Letras2J2") };
        var luces = Nuevo<ManejaLuces>("Luces");
        Pon(luces, "OcontroJuego", Juego);
        Completa(luces, ("LucesGeneral", 18));

        Pon(Juego, "ObjControlMenu", Menus.gameObject);
        Pon(Juego, "ObjCamara", Camara.gameObject);
        Pon(Juego, "ObjControlPlataformas", Objetos(Plataforma1, Plataforma2));
        Pon(Juego, "MixerSonido", Sonido.gameObject);
        Pon(Juego, "ObjControlaLuces", luces.gameObject);
        Pon(Juego, "ObjControlTizos", Tizos.gameObject);
        Pon(Juego, "ObjManejaLetrasJuego", BotonesLetras("Letras1J").gameObject);
        Pon(Juego, "ObjManejaLetrasJuego2J", Objetos(letras2J));
        Pon(Juego, "ObjControlMiniJuego", MiniJuegoNuevo.gameObject);
        Pon(Juego, "ObjControlMinijuego", MiniJuegoPosit.gameObject);
        Pon(Juego, "ObjCartelPalabra1J", CartelPalabra1J.gameObject);
        Pon(Juego, "Obj_BotonPistas", Objetos(relojesPista));
        Pon(Juego, "ObjEscenarios", escenarios);
        // Index 17 of Plataforma1's ObjMarcadores is the radio cassette that ConstruyePlataforma1
        // stores there, so Juego and the platform point at the same object.
        Pon(Juego, "ObjRadiocasette", Lee<GameObject[]>(Plataforma1, "ObjMarcadores")[17]);
        // Three word files, in order: Spanish, Spanish with accents, English.
        Pon(Juego, "ficheroPalabras", new[] { Texto("palabras_es.txt"), Texto("palabras_es_acentos.txt"), Texto("palabras_en.txt") });
        // Line counts for the Spanish and English files only; the accent file gets no count, and
        // the last two entries are 0.
        Pon(Juego, "longDic", new[] { Lineas("palabras_es.txt"), Lineas("palabras_en.txt"), 0, 0 });
        Pon(Juego, "StringsLetras", Letras);
        Pon(Juego, "Volumenes", new[] { 1f, 0.8f, 0.8f, 1f });
        // No debug codes: every slot holds lowercase text, which the upper-cased player name never equals.
        Pon(Juego, "ObjDebug_TXTcpde", Enumerable.Repeat("(sin código)", 17).ToArray());
        Completa(Juego, ("ImgLogoIni", 2), ("ObjPerfecto1J_2J", 4), ("ObjDebug_varios", 2), ("TXT_FPS_DEMO", 1),
            ("ListaPalabras", 3), ("LetrasFallos", 28), ("LetrasFallos2J1J", 28), ("LetrasFallos2J2J", 28),
            ("PalabrasXLenght", 14), ("PalabrasXLenght2", 14), ("ObjVarios", 2));

        // CONTROLAtodosMENUS
        var sliders = Enumerable.Range(0, 4).Select(i => Nuevo<Slider>("SliderVolumen" + i, Menus.transform)).ToArray();
        var horcaMenu = Nuevo<PonHorcaMenu>("HorcaMenu");
        Pon(horcaMenu, "tiempoIntermitente", 0.5f);
        Completa(horcaMenu, ("ObjHorcas", 11));
        // Has 53 slots, but the loop fills only indexes 1 to 43, so index 0 and 44–52 stay null.
        // Each button gets an Image component before being stored.
        var botones = new GameObject[53];
        for (int i = 1; i <= 43; i++)
        {
            var boton = Nuevo<CAEBotones>("Boton" + i, Menus.transform);
            boton.gameObject.AddComponent<Image>();
            Pon(boton, "IncPorcLetra", 500f);
            Completa(boton);
            botones[i] = boton.gameObject;
        }
        var opciones2J = new GameObject[25];
        // The first two two-player option slots hold the Horcas2J objects; the other 23 remain
        // null at this point.
        opciones2J[0] = Horcas2J[0].gameObject;
        opciones2J[1] = Horcas2J[1].gameObject;
        Pon(Menus, "ObjControljuego", Juego.gameObject);
        Pon(Menus, "ObjPizarraMax", PizarraMax.gameObject);
        Pon(Menus, "ObjControlCAM", Camara.gameObject);
        Pon(Menus, "ObjControlMINIjuego", MiniJuegoPosit.gameObject);
        Pon(Menus, "ObjHorcaMenu", horcaMenu.gameObject);
        Pon(Menus, "MixerSonido", Sonido.gameObject);
        Pon(Menus, "Menuses", Objetos(Paneles));
        Pon(Menus, "Botoneses", botones);
        // Slots 0 and 1 stay null, and the Spanish and English hint clocks sit at 2 and 3. Juego,
        // by contrast, gets the same two clocks at 0 and 1.
        Pon(Menus, "Obj_BotonPistas", new[] { null, null, relojesPista[0].gameObject, relojesPista[1].gameObject });
        Pon(Menus, "OBJ__Opciones2J", opciones2J);
        Pon(Menus, "SliderVoluSonido", sliders);
        // Five photo pickers in this order: one-player gallows, one-player scenery, each
        // two-player side's gallows, two-player scenery. Gallows pickers get 8 types; scenery
        // pickers get as many types as there are escenarios.
        Pon(Menus, "ObjFotoTipoHorca", Objetos(FotoHorca<ManejaFotoOpc1Jug>("FotoHorca1J", 8), FotoHorca<ManejaFotoOpc1JugDeco>("FotoDeco1J", escenarios.Length),
            FotoHorca<ManejaFotoOpc2Jug>("FotoHorca2J1", 8), FotoHorca<ManejaFotoOpc2Jug>("FotoHorca2J2", 8), FotoHorca<ManejaFotoOpc1JugDeco>("FotoDeco2J", escenarios.Length)));
        Pon(Menus, "NumTiposhorcas", 8);
        Pon(Menus, "NumTiposDeco", escenarios.Length);
        Pon(Menus, "valoresTiempoTurno", new[] { 10, 20, 30, 45, 60, 90 });
        Pon(Menus, "valoresNUMTurno2Jug", new[] { 2, 3, 5, 7 });
        Pon(Menus, "valoresRepiteTurno2Jug", new[] { -1, 0, 1, 2, 3 });
        Pon(Menus, "fichero_Frases", new[] { Texto("frases_es.txt"), Texto("frases_en.txt") });
        // Counts '\n' characters, so a last line without a trailing newline is not counted. For
        // example, "a\nb\nc\n" gives 3 and "a\nb\nc" gives 2.
        Pon(Menus, "numFrasesT", Texto("frases_es.txt").text.Count(c => c == '\n'));
        Completa(Menus, ("Botoneses", 53), ("ObjControlBletrasJuego", 4), ("GRUPOSidiomas", 4), ("TMP_Textos_GENERAL", 31),
            ("TMP_Textos_GENERAL2JUG", 24), ("OBJ__Opciones1J", 14), ("Toggle_Opciones1J", 12), ("OBJ__Opciones2J", 25),
            ("OBJ_Juego2J", 22), ("Toggle_Opciones2J", 8), ("Toggle_OpcionesSonido", 4), ("Obj_BotonPistas", 4));

        // ManejaSoundMIX and the two voices
        VozES = Nuevo<USgs_ES>("VozES");
        VozEN = Nuevo<USgs_EN>("VozEN");
        var ttsES = Nuevo<SGSTTS_ES>("SGSTTS_ES");
        var ttsEN = Nuevo<SGSTTS_EN>("SGSTTS_EN");
        ttsES.MyUSgs_ES = VozES;
        ttsEN.MyUSgs_EN = VozEN;
        ttsES.OnText2Speech_ES.AddListener(VozES.Habla);
        ttsEN.OnText2Speech_EN.AddListener(VozEN.Speak);
        Pon(Sonido, "OControlJuego", Juego.gameObject);
        Pon(Sonido, "SliderVolumenes", sliders);
        Pon(Sonido, "objSGS_TTS", Objetos(ttsES, ttsEN));
        // One sound per letter, named "letra_es_" plus the letter, for example "letra_es_Ñ" at
        // index 26. The English list takes only the first 26 letters, so it has no Ñ.
        Pon(Sonido, "GrupoLetras_ES", Letras.Select(l => new SFX("letra_es_" + l)).ToArray());
        Pon(Sonido, "GrupoLetras_EN", Letras.Take(26).Select(l => new SFX("letra_en_" + l)).ToArray());
        // Music in order: menu intro, Spanish menu, English menu, then three game tracks.
        // "menu_intro" is also the only entry of TracksListaMenuNOIDIOMA.
        Pon(Sonido, "TrackMusicasJuego", new[] { "menu_intro", "menu_es", "menu_en", "juego_1", "juego_2", "juego_3" }.Select(n => new Track(n)).ToArray());
        // Twenty effects, "efecto_0" to "efecto_19", with entry i named after i.
        Pon(Sonido, "SFXSonidosGeneralex", Enumerable.Range(0, 20).Select(i => new SFX("efecto_" + i)).ToArray());
        Pon(Sonido, "TracksListaMenuNOIDIOMA", new[] { new Track("menu_intro") });
        Completa(Sonido);

        // Camera, chalk, best-score board
        Pon(Camara, "ObjControljuego", Juego.gameObject);
        Pon(Camara, "TiempoCambioCAM", 5f);
        Pon(Camara, "TiemCamCAMJUEGOletras", 2f);
        Pon(Camara, "VelocidadCam", 1f);
        Pon(Camara, "VeloAngCam", 2f);
        Pon(Camara, "maxRangDistC", 0.05f);
        Pon(Camara, "maxRangAngC", 0.5f);
        Completa(Camara, ("ListaVCamaras", 35));

        // Ten chalk figures, each built by Tizo under Tizos.transform.
        var tizos = Enumerable.Range(0, 10).Select(i => Tizo<MueveTizos>("Tizo" + i)).ToArray();
        var tizo2J = Nuevo<ManejaTIZO2jugGeneral>("Tizo2J", Tizos.transform);
        tizo2J.gameObject.AddComponent<Animator>();
        Pon(tizo2J, "tiempoEstados", new[] { 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f });
        // Seven points along x from -9 to 9 in steps of 3 (-9, -6, -3, 0, 3, 6, 9), all at y 0 and
        // z -14.
        Pon(tizo2J, "posicionesTizo", Enumerable.Range(0, 7).Select(i => new Vector3(-9 + 3 * i, 0, -14)).ToArray());
        // Six y rotations: 0, 30, 60, 90, 120 and 150 degrees.
        Pon(tizo2J, "AngulosTizo", Enumerable.Range(0, 6).Select(i => new Vector3(0, 30 * i, 0)).ToArray());
        Pon(tizo2J, "tiempoAndando", 1f);
        Completa(tizo2J, ("objVariosTizo", 3));
        var tizo1J = Nuevo<ManejaAnimTIZO_1jug>("Tizo1J", Tizos.transform);
        tizo1J.gameObject.AddComponent<Animator>();
        Pon(tizo1J, "tiempoEstados", new[] { 1f, 1f, 1f });
        Completa(tizo1J, ("objBocas", 2));
        Pon(Tizos, "ObjTizos", Objetos(tizos));
        // ObjTizos2 holds two MueveTizos2 figures followed by the two-player figure as its third
        // entry.
        Pon(Tizos, "ObjTizos2", Objetos(Tizo<MueveTizos2>("Tizo2A"), Tizo<MueveTizos2>("Tizo2B"), tizo2J));
        Pon(Tizos, "ObjTizos3", Objetos(tizo1J));

        Completa(PizarraMax, ("refTextosPizarra", 8));
        // The panels are completed last, once every object this method builds exists.
        foreach (var panel in Paneles) Completa(panel);
    }

    /// <summary>
    /// Builds one letter-button set of 27 falling letters, named after the set and the letter
    /// ("Letras1JCaeA" … "Letras1JCaeÑ"). They follow Letras order, so BotonesLetras2[i] is letter
    /// Letras[i]. It is called three times: once for one player and once for each two-player side.
    /// </summary>
    static ManejaBotonesLetras BotonesLetras(string nombre)
    {
        var b = Nuevo<ManejaBotonesLetras>(nombre);
        var caen = new GameObject[27];
        for (int i = 0; i < 27; i++)
        {
            var cae = Nuevo<CAELetra>(nombre + "Cae" + Letras[i], b.transform);
            cae.gameObject.AddComponent<Image>();
            Pon(cae, "IncPorcLetra", 50f);
            Pon(cae, "velocidadMov", 2f);
            Pon(cae, "velocidadMov2", 1f);
            Pon(cae, "VelSaltoArr", 3f);
            Pon(cae, "Incrementoinicial", 1f);
            caen[i] = cae.gameObject;
        }
        Pon(b, "BotonesLetras2", caen);
        Completa(b, ("BotonesLetras", 27), ("LetrasSueltas", 27));
        return b;
    }

    /// <summary>
    /// Builds a hint clock wired to Juego, so Juego must already exist. The two recovery times are
    /// public fields set directly; the other values go through Pon.
    /// </summary>
    static MueveRelojPista RelojPista(string nombre)
    {
        var r = Nuevo<MueveRelojPista>(nombre);
        Pon(r, "ObjControljuego", Juego.gameObject);
        r.tiempoRecuPistaTime = 5f;
        r.tiempoRecuPistaSinTime = 5f;
        Completa(r, ("ObjGrupoRelojPista", 6), ("TMP_Textos_Gen", 3));
        return r;
    }

    /// <summary>
    /// Builds a gallows or scenery photo picker. Every serialized GameObject[] field of T is handed
    /// to Completa with 3 if its name starts with "Fotos", otherwise with tipos. For
    /// FotoHorca&lt;ManejaFotoOpc2Jug&gt;("FotoHorca2J1", 8), a field named Fotos… gets 3 and any
    /// other array field gets 8.
    /// </summary>
    static T FotoHorca<T>(string nombre, int tipos) where T : MonoBehaviour
    {
        var f = Nuevo<T>(nombre);
        foreach (var campo in Serialization.SerializedFields(typeof(T)).Where(c => c.FieldType == typeof(GameObject[])))
            Completa(f, (campo.Name, campo.Name.StartsWith("Fotos") ? 3 : tipos));
        Completa(f);
        return f;
    }

    /// <summary>
    /// Builds a chalk figure of type T parented under Tizos, so Tizos must already exist. Each
    /// figure gets TiempoAparicion 2 s and a KekoyLuz count of 2.
    /// </summary>
    static T Tizo<T>(string nombre) where T : MonoBehaviour
    {
        var t = Nuevo<T>(nombre, Tizos.transform);
        Pon(t, "TiempoAparicion", 2f);
        Completa(t, ("KekoyLuz", 2));
        return t;
    }
}
