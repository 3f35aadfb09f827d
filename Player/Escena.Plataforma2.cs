// The two-player board: ControlaPlataforma02 and the signs, gates, gallows, chest, boards and flying
// letters it drives (the win/lost groups among them), plus the pause sign, stage gates and spinning coins.
using UnityEngine;

public static partial class Escena
{
    /// <summary>The two-player gallows pickers (CONTROLAtodosMENUS.OBJ__Opciones2J[0], [1]).</summary>
    public static MANEJAhorcas2J[] Horcas2J;

    static void ConstruyePlataforma2()
    {
        const string abc = "ABCDEFGHIJKLMNOPQRSTUVWXYZÑ";

        GameObject Hijo(string nombre, Transform padre, Vector3 local)
        {
            var go = Vacio(nombre, padre);
            go.transform.localPosition = local;
            return go;
        }
        T HijoCon<T>(string nombre, Transform padre, Vector3 local) where T : Component => Hijo(nombre, padre, local).AddComponent<T>();
        Transform[] Fila(string nombre, Transform padre, int n, Vector3 inicio, Vector3 paso)
        {
            var fila = new Transform[n];
            for (int i = 0; i < n; i++) fila[i] = Hijo(nombre + i, padre, inicio + paso * i).transform;
            return fila;
        }
        MueveSirenaRotando Giratoria(string nombre, Transform padre)
        {
            var s = Nuevo<MueveSirenaRotando>(nombre, padre);
            Pon(s, "VelocidadRot", 360f);
            Completa(s, ("ObjLuces", 4));
            return s;
        }

        // The board itself slides from y 100 to 0 (ControlaPlataforma02.Start/case 1). The parts it
        // drives keep their own scene positions, so they sit in a group that does not move.
        var plataforma = Vacio("Plataforma2J");
        Vacio("Suelo2J", plataforma.transform);
        var tablero = Vacio("Tablero2J").transform;

        // ---- gates: Compuertas[0] doors, [1] pipe, [2] none ----
        var compuertas = Nuevo<MANEJAcompuertas2JUG>("Compuertas2J", tablero);
        var puertas = new ControlaPuertaM2jug[4];
        for (int j = 0; j < 2; j++)
            for (int pm = 0; pm < 2; pm++)
            {
                // Placed at the closed spot that ControlaPuertaM2jug.Awake computes.
                float x = j == 0 ? (pm == 0 ? 14.5f : 7.5f) : (pm == 0 ? -6.5f : -13.5f);
                var p = Nuevo<ControlaPuertaM2jug>("Puerta2J_" + j + "_" + pm, compuertas.transform, new Vector3(x, 2.5f, -3.5f));
                Pon(p, "CualJug", j);
                Pon(p, "CualPM", pm);
                Pon(p, "TiempoDespl", 0.9f);
                Completa(p);
                puertas[j * 2 + pm] = p;
            }
        Pon(compuertas, "Compuertas2J", Objetos(puertas));
        Pon(compuertas, "TiempoDespl", 1f); // longer than the doors' 0.9 s, so state 3 means open
        Completa(compuertas);

        var tuberia = Nuevo<MueveTuberida2Jug>("Tuberia2J", tablero, new Vector3(0f, 18f, 2f));
        Pon(tuberia, "TiempoDesplCartel", 1f);
        Completa(tuberia);

        // ---- ObjMarcadores[0]: word sign ----
        var cartelGo = Vacio("CartelPalabra2J", tablero);
        var letrasCartel = HijoCon<PonLetrasGenWin2jug>("LetrasPalabra2J", cartelGo.transform, Vector3.zero);
        var letrasPalabra = new GameObject[27];
        for (int i = 0; i < 27; i++)
        {
            var m = Molde<MueveLetraPalabra2J>("LetraPalabra2J_" + abc[i]);
            Pon(m, "TiempoDespl", 0.5f);
            Completa(m, ("PosicionesLetrasM", 3)); // PonPosicionLetraM writes it before the copy's Start
            letrasPalabra[i] = m.gameObject;
        }
        Pon(letrasCartel, "objPFLetras2j", letrasPalabra);
        Pon(letrasCartel, "PosActualMarcadorLetra", Objetos(Fila("SlotLetra", cartelGo.transform, 13, new Vector3(-9.6f, 0f, -0.5f), new Vector3(1.6f, 0f, 0f))));
        Pon(letrasCartel, "TiempoDesplCart2j", new[] { 0.6f });
        Completa(letrasCartel);
        // Added after the letter spawner: its Start clears the letters that the spawner's Start allocates.
        var cartel = cartelGo.AddComponent<ManejaCartelPalabraO_2J>();
        Pon(cartel, "ControlPalabraCartel2j", letrasCartel);
        Pon(cartel, "TiempoDesplCartel", new[] { 1f, 0.6f }); // [0] in/out, [1] sideways
        Completa(cartel, ("objCasillas", 13), ("objPosiciones", 13), ("objCajas", 13), ("objGuiones", 13), ("LuzCasilla", 13));

        // ---- [1] roulette ----
        var ruleta = Nuevo<MANEJAruleta>("Ruleta2J", tablero);
        var flecha = Nuevo<MueveFLECHAruleta>("FlechaRuleta", ruleta.transform);
        Pon(flecha, "VelocAngulo", 720f); // degrees a second: 12 a frame, under the 20-degree stop windows
        Completa(flecha, ("LucesRul", 3));
        Pon(ruleta, "FlechaRuleta", flecha);
        Pon(ruleta, "objMIXGeneral", Sonido);
        Pon(ruleta, "TiempoDesplRul", 1f);
        Pon(ruleta, "TiempoGiroFlecha", 2.5f);
        Completa(ruleta);

        // ---- [2] [3] name plates ----
        var nombres = new ManejaMarcadorNombre2J[2];
        for (int j = 0; j < 2; j++)
        {
            var n = Nuevo<ManejaMarcadorNombre2J>("Nombre2J_" + (j + 1), tablero, new Vector3(j == 0 ? -12f : 12f, 1.6f, -21.25f));
            var abcNombre = new GameObject[27];
            for (int i = 0; i < 27; i++) abcNombre[i] = Molde("LetraNombre2J_" + (j + 1) + "_" + abc[i]);
            Pon(n, "NumJugador", j + 1);
            Pon(n, "letrasNombreABC", abcNombre);
            Pon(n, "posicionesletras", Objetos(Fila("PosLetra", n.transform, 13, new Vector3(-10.8f, 0f, 0f), new Vector3(1.8f, 0f, 0f))));
            Pon(n, "StringLetras", abc.ToCharArray());
            Pon(n, "TiempoDesplLetras", 0.4f);
            Completa(n, ("letrasNombreP", 13), ("posicionesletrasF", 13));
            nombres[j] = n;
        }

        // ---- [4..7] word and perfect counters, [8] rounds ----
        var nTurno = new MueveCartelNTurno2J[4];
        for (int i = 0; i < 4; i++)
        {
            nTurno[i] = Nuevo<MueveCartelNTurno2J>("CartelNTurno2J_" + i, tablero);
            Pon(nTurno[i], "TipoCartelNumPal", i);
            Pon(nTurno[i], "OControlJuego", Juego);
            Pon(nTurno[i], "TiempoDesplCartel", 1f);
            Completa(nTurno[i], ("CifrasNpMarca", 30));
        }
        var nGeneral = Nuevo<MueveCartelNturnosGeneral>("CartelNTurnosGeneral2J", tablero);
        Pon(nGeneral, "TiempoDesplCartel", 1f);
        Completa(nGeneral, ("CifrasNpMarca1", 30), ("CifrasNpMarca2", 30));

        // ---- [9] [10] miss boards (scene spot = shown spot; coins rest at y 3.9, z -9) ----
        var fallosLetras = new MueveMFallosLetras_2Jug[2];
        for (int j = 0; j < 2; j++)
        {
            var f = Nuevo<MueveMFallosLetras_2Jug>("FallosLetras2J_" + (j + 1), tablero, new Vector3(j == 0 ? -9f : 9f, 4f, -8.5f));
            var letras = new GameObject[27];
            for (int i = 0; i < 27; i++)
            {
                var l = Nuevo<MueveLetraFallo2Jug>("LetraFallo_" + abc[i], f.transform);
                l.TiempoDesplLetras = 0.5f;
                Completa(l);
                letras[i] = l.gameObject;
            }
            var posiciones = new Transform[12];
            Fila("PosFallo", f.transform, 10, new Vector3(-4.95f, 0.8f, -0.2f), new Vector3(1.1f, 0f, 0f)).CopyTo(posiciones, 0);
            posiciones[10] = Hijo("EsperaRelojes", f.transform, new Vector3(0f, -2f, 1f)).transform;
            posiciones[11] = Hijo("EsperaLetras", f.transform, new Vector3(0f, -2f, 1f)).transform;
            var sirenas = new GameObject[2];
            for (int k = 0; k < 2; k++)
            {
                var s = HijoCon<ManejaSirena>("Sirena" + k, f.transform, new Vector3(k == 0 ? -6.5f : 6.5f, 1.5f, 0f));
                var cuerpo = Giratoria("CuerpoSirena", s.transform);
                Pon(s, "objSirenas", new[] { Vacio("LuzApagada", s.transform), Vacio("Luz", s.transform), cuerpo.gameObject });
                s.tiempoSirena = 2f;
                s.tiempoIntermSirena = 0.25f;
                Completa(s);
                sirenas[k] = s.gameObject;
            }
            var monedas = new GameObject[10];
            for (int i = 0; i < 10; i++)
            {
                var m = HijoCon<ManejaMoneda2J>("Moneda" + i, f.transform, new Vector3(-4.95f + 1.1f * i, -0.1f, -0.5f));
                var giro = Nuevo<RotaMoneda2J>("MonedaGira", m.transform);
                giro.VelocidadGiro = 180f;
                Pon(m, "monedaYLuz", new[] { giro.gameObject, Vacio("LuzMoneda", m.transform) });
                Pon(m, "TiempoDesplMoneda", new[] { 0.5f, 0.4f });
                Pon(m, "cualMarcadorFallo", j);
                Completa(m);
                monedas[i] = m.gameObject;
            }
            Pon(f, "letrasMarcador", letras);
            Pon(f, "posicionMarcador", posiciones);
            Pon(f, "sirenasMarcador", sirenas);
            Pon(f, "monedasMarcador", monedas);
            Pon(f, "TiempoDesplCartel", 1f);
            f.NUM_Jug = j;
            Completa(f, ("relojesMarcador", 10), ("tablaFallos", 10));
            fallosLetras[j] = f;
        }

        // ---- [11] [12] miss counters, [13] [14] score/time panels ----
        var marcaFallos = new ManejaMarcaFallos2JUG[2];
        var puntuacion = new MueveCartelPuntuacion2JUG[2];
        for (int j = 0; j < 2; j++)
        {
            float x = j == 0 ? -14f : 14f;
            marcaFallos[j] = Nuevo<ManejaMarcaFallos2JUG>("MarcaFallos2J_" + (j + 1), tablero, new Vector3(x, 8f, -10f));
            Pon(marcaFallos[j], "NumJugador", j + 1);
            Pon(marcaFallos[j], "ObjControlJuego", Juego);
            Pon(marcaFallos[j], "TiempoDesplCartel", 0.8f);
            Completa(marcaFallos[j], ("ObjCifras", 13));

            var p = Nuevo<MueveCartelPuntuacion2JUG>("Puntuacion2J_" + (j + 1), tablero, new Vector3(x, 5f, -10f));
            // Digit templates laid out in the panel: the code copies Numeros[d] for digit d and
            // puts the i-th digit from the left at Numeros[9 - i]'s spot.
            var numeros = Fila("Numero", p.transform, 10, new Vector3(3.6f, 0f, -0.1f), new Vector3(-0.8f, 0f, 0f));
            foreach (var t in numeros) t.gameObject.SetActive(false);
            Pon(p, "Numeros", Objetos(numeros));
            Pon(p, "PosNumeros", Objetos(Fila("PosTiempo", p.transform, 8, new Vector3(2.8f, 0f, -0.1f), new Vector3(-0.8f, 0f, 0f))));
            Pon(p, "NumJugador", j + 1);
            Pon(p, "ObjControlJuego", Juego);
            Pon(p, "TiempoDesplCartel", 0.8f);
            Completa(p, ("Cifras", 10), ("Puntos", 2));
            puntuacion[j] = p;
        }

        // ---- [15] turn timer ----
        var tiempo = Nuevo<MueveCartelTiempo1>("CartelTiempo2J", tablero);
        var sirenasTiempo = new GameObject[10];
        for (int i = 0; i < 10; i++)
            sirenasTiempo[i] = i % 5 == 2 ? Giratoria("SirenaTiempo" + i, tiempo.transform).gameObject : Vacio("SirenaTiempo" + i, tiempo.transform);
        Pon(tiempo, "ObjSirenas", sirenasTiempo);
        Pon(tiempo, "TiempoDesplCartel", 1f);
        Pon(tiempo, "TiempoIntermSirena", 0.5f);
        Completa(tiempo, ("ObjCifras", 30));

        // ---- [16] [17] coin counters ----
        var monedas2J = new ManejaCartelMonedas2Jug[2];
        for (int j = 0; j < 2; j++)
        {
            monedas2J[j] = Nuevo<ManejaCartelMonedas2Jug>("Monedas2J_" + (j + 1), tablero, new Vector3(j == 0 ? -10f : 10f, 14f, -10f));
            Completa(monedas2J[j], ("objNumeros", 40));
        }

        // ---- [19] coin chest: rises from y -5 through two trapdoors to its scene spot ----
        var baul = Nuevo<ManejaBaulMonedasBote>("BaulBote2J", tablero, new Vector3(0f, 3f, -16f));
        var trampillas = new MueveCompuertaBote2j[2];
        for (int k = 0; k < 2; k++)
        {
            trampillas[k] = Nuevo<MueveCompuertaBote2j>("TrampillaBote2J_" + k, tablero, new Vector3(k == 0 ? -2.25f : 2.25f, 0f, -16f));
            Pon(trampillas[k], "ladoCompuerta", k);
            Pon(trampillas[k], "TiempoDesplCompuerta", 0.6f);
            Completa(trampillas[k]);
        }
        var monedasBote = HijoCon<ManejaCartelMonedas2Jug>("MonedasBote2J", baul.transform, new Vector3(0f, 2f, -1f));
        Completa(monedasBote, ("objNumeros", 40));
        Pon(baul, "ObjBaulDependientes", new[] { trampillas[0].gameObject, trampillas[1].gameObject, Vacio("TapaBaul", baul.transform), monedasBote.gameObject });
        Pon(baul, "TiempoDelpBaul", new[] { 1f, 0.6f, 0.4f }); // [0] rise/sink, [1] turn, [2] lid
        Completa(baul);

        // ---- [22] boards ----
        var pizarras = Nuevo<ControlPizarrasGen2jug>("Pizarras2J", tablero);
        var central = Nuevo<ManejaPizarra2Jug>("PizarraCentral2J", pizarras.transform);
        Completa(central, ("refTextosPizarra", 8));
        var botes = new ManejaPizarrasBote[2];
        for (int k = 0; k < 2; k++)
        {
            botes[k] = Nuevo<ManejaPizarrasBote>("PizarraBote2J_" + (k + 1), pizarras.transform);
            Completa(botes[k], ("TextosLineaPizarra", 5));
        }
        Pon(pizarras, "objPizarras", Objetos(central, botes[0], botes[1]));
        Completa(pizarras);

        // ---- ObjHorcasOpc2j[0] [1]: option-menu gallows pickers ----
        Horcas2J = new MANEJAhorcas2J[2];
        for (int j = 0; j < 2; j++)
        {
            var h = Nuevo<MANEJAhorcas2J>("HorcasOpc2J_" + (j + 1), tablero, new Vector3(j == 0 ? -8f : 8f, 0f, -12f));
            var tipos = new GameObject[8];
            for (int t = 0; t < 8; t++)
            {
                var pon = HijoCon<PonHorcaMenu2J>("HorcaOpc2J_" + t, h.transform, Vector3.zero);
                Pon(pon, "ladoHorca", j);
                Pon(pon, "TiempoDespl", new[] { 0.5f, 0.8f, 0.8f }); // [1] slide in, [2] lift out
                Completa(pon);
                var gira = pon.gameObject.AddComponent<MueveHorca2JOpc>();
                Pon(gira, "VelocidadGiro", 45f);
                Completa(gira);
                tipos[t] = pon.gameObject;
            }
            Pon(h, "Horcas2j", tipos);
            Completa(h);
            Horcas2J[j] = h;
        }

        // ---- ObjHorcasOpc2j[2] [3]: in-game gallows ----
        var horcasJuego = new ManejaCHorca2Jug[2];
        for (int j = 0; j < 2; j++)
        {
            var c = Nuevo<ManejaCHorca2Jug>("Horcas2J_" + (j + 1), tablero, new Vector3(j == 0 ? -8f : 8f, 0f, -12f));
            var tipos = new GameObject[9];
            for (int t = 0; t < 8; t++)
            {
                var mh = Nuevo<MueveHorca2Jug>("Horca2J_" + t, c.transform);
                var elementos = new GameObject[12];
                for (int e = 0; e < 11; e++) elementos[e] = Vacio(e == 0 ? "Cartel" : "Parte" + e, mh.transform);
                elementos[11] = Vacio("PlataformaHorca2J_" + t, c.transform); // moves on its own path
                Pon(mh, "ELemTHorca", elementos);
                Pon(mh, "numHorcaTipoHorca", t);
                Pon(mh, "TiempoDesplCartel", 1f);
                Completa(mh);
                tipos[t] = mh.gameObject;
            }
            tipos[8] = Vacio("BaseHorcas2J", c.transform);
            Pon(c, "NumJugador", j);
            Pon(c, "Horcas2Jtipo", tipos);
            Completa(c, ("DancingWins", 8));
            horcasJuego[j] = c;
        }

        // ObjHorcasOpc2j[4]: the flying letters are the one-player board's (MueveLetraV picks its pipe by ModoJuego).
        var letrasV = Lee<GameObject>(Plataforma1, "ObjControlLetras").GetComponent<ControlaTLetraV>();

        // ---- ObjMarcadores[20] [21]: win/lost groups, one per winner (the win sign on the
        // winner's side); driven by nothing: pause sign, stage gates ----
        var gruposWin = new ManejaGRUPOwin2JUG[2];
        for (int j = 0; j < 2; j++)
        {
            var grupoWin = gruposWin[j] = Nuevo<ManejaGRUPOwin2JUG>("GrupoWin2J_" + (j + 1), tablero);
            var win = Nuevo<MueveCartelWin2J>("CartelWin2J", grupoWin.transform, new Vector3(j == 0 ? -6f : 6f, 12f, -14f));
            win.NumJugCartel = j;
            Pon(win, "OControlJuego", Juego);
            Pon(win, "TiempoDesplCartel", 1f);
            Completa(win);
            var lost = Nuevo<MueveCartelLost2J>("CartelLost2J", grupoWin.transform, new Vector3(j == 0 ? 6f : -6f, 12f, -14f));
            lost.NumJugCartel = 1 - j;
            Pon(lost, "TiempoDesplCartel", 1f);
            Completa(lost);
            Pon(grupoWin, "Carteles", Objetos(win, lost));
            Completa(grupoWin);
        }

        var pausa = Nuevo<MueveCartelPausa2J>("CartelPausa2J", tablero, new Vector3(0f, 12f, -14f));
        Pon(pausa, "TiempoDesplCartel", 1f);
        Completa(pausa);

        for (int k = 0; k < 2; k++)
        {
            var g = Nuevo<MueveCompuerta2J>("Compuerta2J_" + k, tablero, new Vector3(k == 0 ? 3f : -3f, 0f, 2f));
            Pon(g, "numCompuerta", k);
            Pon(g, "TiempDespComp", 1f);
            Completa(g);
        }

        // ---- the board's controller, added last so that each frame it updates after the parts it
        // drives: a gallows it switches on then gets its Start before ManejaCHorca2Jug orders it up ----
        Plataforma2 = plataforma.AddComponent<ControlaPlataforma02>();
        Pon(Plataforma2, "ObjControljuego", Juego);
        Pon(Plataforma2, "TiempoDesplPlata2", 1.5f);
        Pon(Plataforma2, "Compuertas", new[] { compuertas.gameObject, tuberia.gameObject, Vacio("Compuertas2J_2", tablero) });
        var marcadores = new GameObject[23];
        marcadores[0] = cartel.gameObject;
        marcadores[1] = ruleta.gameObject;
        marcadores[2] = nombres[0].gameObject;
        marcadores[3] = nombres[1].gameObject;
        for (int i = 0; i < 4; i++) marcadores[4 + i] = nTurno[i].gameObject;
        marcadores[8] = nGeneral.gameObject;
        for (int j = 0; j < 2; j++)
        {
            marcadores[9 + j] = fallosLetras[j].gameObject;
            marcadores[11 + j] = marcaFallos[j].gameObject;
            marcadores[13 + j] = puntuacion[j].gameObject;
            marcadores[16 + j] = monedas2J[j].gameObject;
        }
        marcadores[15] = tiempo.gameObject;
        marcadores[19] = baul.gameObject;
        marcadores[20] = gruposWin[0].gameObject;
        marcadores[21] = gruposWin[1].gameObject;
        marcadores[22] = pizarras.gameObject;
        Pon(Plataforma2, "ObjMarcadores", marcadores);
        Pon(Plataforma2, "ObjHorcasOpc2j", Objetos(Horcas2J[0], Horcas2J[1], horcasJuego[0], horcasJuego[1], letrasV));
        Pon(Plataforma2, "ObjManejaTizos2", Tizos);
        Pon(Plataforma2, "objMIXGeneral", Sonido);
        Completa(Plataforma2, ("ObjMarcadores", 23), ("Compuertas", 3), ("ObjHorcasOpc2j", 5));
    }
}
