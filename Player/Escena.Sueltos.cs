// The free-standing parts: scripts that no other script points at, which run from their own Update
// (scenery effects, demo titles, credits), the empty leftover classes and the database probe.
using UnityEngine;

public static partial class Escena
{
    static void ConstruyeSueltos()
    {
        // Falls from y 90 to here: 60 units at 60 a second.
        var demo = Nuevo<BAJABAJODEMO>("LetrasDemo", null, new Vector3(0, 30, 0));
        Pon(demo, "velocidadLetras", 60f);
        Completa(demo);

        var logo = Nuevo<BajaLogo>("LogoBaja", null, new Vector3(960, 1600, 0));
        Pon(logo, "TiempoDesplIm", 1.5f);
        Completa(logo);

        Completa(Nuevo<ControlaTipoHorcaMenu>("TipoHorcaMenu", null, new Vector3(0, 10, 5)));

        var disco = Nuevo<DiscoPlataforma>("SueloDisco", null, new Vector3(0, -2, 0));
        disco.gameObject.AddComponent<Renderer>();
        Completa(disco, ("SueloDisco", 4));

        var luzTitila = Nuevo<Luztitilea>("LuzTitila", null, new Vector3(3, 12, -2));
        luzTitila.gameObject.AddComponent<Light>();
        Completa(luzTitila);

        var botonMenu = Vacio("BotonMenu", null, new Vector3(960, 300, 0));
        var botonCae = Nuevo<MueveBotonMenuC>("BotonMenuCae", null, botonMenu.transform.position);
        Pon(botonCae, "ObjPapitoBoton", botonMenu);
        Pon(botonCae, "VelocidadBajada", 1500f);
        Completa(botonCae);

        var camVideo = Nuevo<MueveCAMvideo>("CamaraVideo", null, new Vector3(0, 8, -30));
        Pon(camVideo, "MiraCamara", Vacio("MiraCamaraVideo", null, new Vector3(0, 5, 0)));
        Completa(camVideo, ("decorados", 8), ("horcas", 8));

        var cilindro = Nuevo<MueveCilindro>("CilindroPremio", null, new Vector3(14, 4, -4));
        Pon(cilindro, "ObjControlJuego", Juego);
        Pon(cilindro, "VelocidadGiro", 180f);
        Completa(cilindro);

        var luzTuberia = Nuevo<MueveLUZtuberida>("LuzTuberia", null, new Vector3(-12, 6, 0));
        luzTuberia.gameObject.AddComponent<Light>();
        Pon(luzTuberia, "TiempoDesplColor", 1f);
        Pon(luzTuberia, "ColoresTuberida", new[] { Color.cyan, Color.magenta });
        Completa(luzTuberia);

        // Falls back 2000 units (plus its 10..19 lift) at 1500 a second.
        var letra = Nuevo<MueveLetra1J>("Letra1J", null, new Vector3(960, 700, 0));
        Pon(letra, "velocidadLetra", 1500f);
        Completa(letra);

        var reloj = Nuevo<MueveRelojFallo>("RelojFallo", null, new Vector3(-14, 12, 3));
        Pon(reloj, "VelocidadGiro", 90f);
        Completa(reloj);

        // The credits roll inside the credits object that the menus switch on at the demo end.
        var creditosDemo = Vacio("CreditosDemo", Menus.transform);
        Pon(Menus, "ObjCreditsDemo", creditosDemo);
        var creditos = Nuevo<MueveScrollCreditos>("ScrollCreditos", creditosDemo.transform, new Vector3(960, -1000, 0));
        Pon(creditos, "limiteMaxCreditos", 2000f);
        Pon(creditos, "VelocidadCreditos", 80f);
        Completa(creditos);

        Completa(Nuevo<ParpadeoLuzRojas>("LucesRojas", null, new Vector3(0, 15, 8)), ("LucesI", 4));
        Completa(Nuevo<PerfectoControl>("LetrasPerfecto", null, new Vector3(0, 18, 8)), ("LucesLetras", 8));
        Completa(Nuevo<PomImagenesTV1J>("PantallaTV", null, new Vector3(-16, 8, 6)), ("videospantalla", 4));
        Completa(Nuevo<PonChispaFarola1J>("ChispaFarola", null, new Vector3(18, 10, 4)), ("objLuzYChispas", 2));
        Completa(Nuevo<PonChispasLapara1J>("ChispasLampara", null, new Vector3(0, 22, 0)));
        Completa(Nuevo<PonLucesSemaforo1J>("Semaforo", null, new Vector3(-18, 6, 4)), ("lucesemaforo", 2));
        Completa(Nuevo<PonMagiaFarola1J>("MagiaFarola", null, new Vector3(20, 10, 6)), ("Lucesychispas", 5));
        Completa(Nuevo<PonVaporFoco1J>("VaporFoco", null, new Vector3(8, 20, 2)), ("VaporFoco", 2));

        var imgHorca = Nuevo<PonImgYhorcaOpc1J>("ImgHorcaOpc1J", Menus.transform);
        Pon(imgHorca, "Ocontroljuego", Juego);
        Completa(imgHorca, ("imgTipoHorca", 8));

        var carteles = Nuevo<controlCartelesT>("CartelesT", null, new Vector3(0, 12, 10));
        Pon(carteles, "tiempocambio", 5);
        Completa(carteles, ("Carteles", 4));

        Completa(Nuevo<CAEPinchoLetra>("PinchoLetra"));
        Completa(Nuevo<CaePinchoGeneral>("PinchoGeneral"));
        Completa(Nuevo<ControlaTodosPinchosGen>("TodosPinchos"));
        Completa(Nuevo<ManejaRadioCassete>("RadioCassete"));
        Completa(Nuevo<PpmHorcasMenu2jug>("HorcasMenu2jug"));

        // Connects to the local MariaDB in Awake; without a server it throws there and the game goes on.
        Completa(Nuevo<MYSQL_control>("MYSQL"));
    }
}
