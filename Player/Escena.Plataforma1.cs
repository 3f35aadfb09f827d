// The one-player platform: the lift with its doors, every sign it drives (ObjMarcadores), the
// flying letters, the menu gallows and the one-player gallows.
using UnityEngine;
using UnityEngine.UI;

public static partial class Escena
{
    static void ConstruyePlataforma1()
    {
        // Holds 27 letters, A–Z then Ñ at 26, matching Letras. Index i therefore means the same
        // letter across the letter templates, guessed pieces, failed letters and flying letters
        // built below.
        const string Abecedario = "ABCDEFGHIJKLMNOPQRSTUVWXYZÑ";
        // The platform has no parent and is placed at y -2.
        var plataforma = Nuevo<ControlaPlataforma>("Plataforma1J", null, new Vector3(0, -2, 0));
        Plataforma1 = plataforma;
        Vacio("Suelo", plataforma.transform);
        var carteles = Vacio("CartelesTodos1J").transform;
        // One slot per sign the platform drives. Every index from 0 to 22 is filled below.
        // EnlazaControles reads [17], the radio cassette, back from the platform.
        var marcadores = new GameObject[23];

        var letras = new GameObject[27];
        var letrasAcertadas = new GameObject[27];
        for (int i = 0; i < 27; i++)
        {
            // letras holds one template per letter. The name board, the win letters and the lost
            // letters all receive this same array.
            letras[i] = Molde("Letra" + Abecedario[i]);
            // Guessed-letter pieces, later passed to the word sign as PF_Letras.
            var acertada = Molde<MueveLetraAcertada>("LetraAcertada" + Abecedario[i]);
            Completa(acertada, ("posLetras", 2));
            letrasAcertadas[i] = acertada.gameObject;
        }

        for (int i = 0; i < 2; i++)
        {
            // ControlaPuertaM closes door 0 at x 5.5 and door 1 at x -4.5, so they start there.
            var puerta = Nuevo<ControlaPuertaM>("Puerta" + i, carteles, new Vector3(i == 0 ? 5.5f : -4.5f, 5, -3));
            // CualPM gives each door its index, matching the start x chosen for it above.
            Pon(puerta, "CualPM", i);
            Pon(puerta, "TiempoDespl", 1);
            Completa(puerta);
            marcadores[i] = puerta.gameObject;
        }

        var marcaFallos = Nuevo<ManejaMarcaFallos>("MarcaFallos", carteles, new Vector3(-14, 9, 3));
        Pon(marcaFallos, "OControlJuego", Juego);
        Pon(marcaFallos, "TiempoDesplCartel", 1f);
        Completa(marcaFallos, ("Numeros", 13));
        marcadores[2] = marcaFallos.gameObject;

        // Local builder for a score sign under carteles. It is used twice: for the field score at
        // [3] and for the blackboard score at [13].
        MueveCartelPuntuacion Puntuacion(string nombre, Vector3 sitio)
        {
            var cartel = Nuevo<MueveCartelPuntuacion>(nombre, carteles, sitio);
            Pon(cartel, "OControlJuego", Juego);
            Pon(cartel, "TiempoDesplCartel", 1f);
            // Digit templates in the sign, hidden: the code copies Numeros[d] for digit d and puts
            // the i-th digit from the left at PosNumeros[10 - i].
            var numeros = new GameObject[10];
            for (int i = 0; i < numeros.Length; i++)
            {
                // Template d sits at x offset 3.6 - 0.8 d from sitio, so digit 0 is at 3.6 and
                // digit 9 at -3.6.
                numeros[i] = Vacio("Numero" + i, cartel.transform, sitio + new Vector3(3.6f - 0.8f * i, 0, -0.2f));
                numeros[i].SetActive(false);
            }
            Pon(cartel, "Numeros", numeros);
            var posiciones = new GameObject[11];
            for (int i = 0; i < posiciones.Length; i++)
                posiciones[i] = Vacio("PosNumero" + i, cartel.transform, sitio + new Vector3(4 - 0.8f * i, 0, -0.2f));
            Pon(cartel, "PosNumeros", posiciones);
            Completa(cartel, ("Cifras", 10));
            return cartel;
        }
        marcadores[3] = Puntuacion("PuntuacionCampo", new Vector3(12, 2, -4)).gameObject;
        marcadores[13] = Puntuacion("PuntuacionPizarra", new Vector3(0, 20, 8)).gameObject;

        // The coin chest. The chest itself and SobreCofre, 12 units straight above it, are the two
        // targets every coin below is given.
        var cofre = Nuevo<ManejaCofre>("Cofre", carteles, new Vector3(16, 0, -2));
        Pon(cofre, "tiempoDesplTapa", 1f);
        Completa(cofre, ("objTapaYOtros", 1));
        marcadores[18] = cofre.gameObject;
        var sobreCofre = Vacio("SobreCofre", cofre.transform, new Vector3(16, 12, -2)).transform;

        var fallos = Nuevo<MueveMFallosLetras>("FallosLetras", carteles, new Vector3(0, 6.5f, 3));
        Pon(fallos, "OControlJuego", Juego);
        // Longer than the gallows' fall (13.5 / 10 s): platform state 23 needs the gallows back at
        // 0 while this sign still reports 5.
        Pon(fallos, "TiempoDesplCartel", 2f);
        // 27 failed-letter pieces, one per Abecedario letter, all starting at the same point (0,
        // 6.5, 2).
        var letrasM = new GameObject[27];
        for (int i = 0; i < letrasM.Length; i++)
        {
            var letra = Nuevo<MueveLetraFalloJ1>("LetraFallo" + Abecedario[i], fallos.transform, new Vector3(0, 6.5f, 2));
            Pon(letra, "TiempoDesplLetra", 0.6f);
            Pon(letra, "TiempoDesplEntreLetra", 0.08f);
            Completa(letra);
            letrasM[i] = letra.gameObject;
        }
        Pon(fallos, "LetrasM", letrasM);
        var posiciones1 = new GameObject[11];
        var posiciones2 = new GameObject[10];
        var monedas = new GameObject[10];
        // Ten slots along x from -9 to 9 in steps of 2 (slot 3 is at x -3). Letter slots sit at z
        // 2.5; coin slots and coins sit at z 2.4.
        for (int i = 0; i < 10; i++)
        {
            posiciones1[i] = Vacio("Posicion" + i, fallos.transform, new Vector3(-9 + 2 * i, 6.5f, 2.5f));
            posiciones2[i] = Vacio("PosicionMoneda" + i, fallos.transform, new Vector3(-9 + 2 * i, 6.5f, 2.4f));
            var moneda = Nuevo<RotaMoneda>("Moneda" + i, fallos.transform, new Vector3(-9 + 2 * i, 6.5f, 2.4f));
            Pon(moneda, "VelocidadGiro", 180f);
            Pon(moneda, "TiempoDespl1", 0.3f);
            Pon(moneda, "TiempoDespl2", 0.6f);
            Pon(moneda, "TiempoDespl3", 0.6f);
            Pon(moneda, "Posicionfinal1", cofre.transform);
            Pon(moneda, "PosicionfinalArribaNV", sobreCofre);
            Completa(moneda);
            monedas[i] = moneda.gameObject;
        }
        // Posiciones gets an eleventh entry, parked at y -20, so it holds one more point than
        // Posiciones2.
        posiciones1[10] = Vacio("PosicionAparcada", fallos.transform, new Vector3(0, -20, 2.5f));
        Pon(fallos, "Posiciones", posiciones1);
        Pon(fallos, "Posiciones2", posiciones2);
        Pon(fallos, "Monedas", monedas);
        Completa(fallos, ("RelojesFallo", 10), ("MonedasL", 10), ("Sirenas", 4));
        marcadores[4] = fallos.gameObject;

        // Local builder for a count sign. tipoPalabraOPerfect 0 gives the word count at [5], and 1
        // gives the perfect-word count at [16]. The two signs sit at mirrored x -14 and 14.
        MueveCartelNPalabras NPalabras(string nombre, Vector3 sitio, int tipo)
        {
            var cartel = Nuevo<MueveCartelNPalabras>(nombre, carteles, sitio);
            Pon(cartel, "OControlJuego", Juego);
            Pon(cartel, "TiempoDesplCartel", 1f);
            Pon(cartel, "tipoPalabraOPerfect", tipo);
            Completa(cartel, ("CifrasNpMarca", 30));
            return cartel;
        }
        marcadores[5] = NPalabras("NPalabras", new Vector3(-14, 14, 3), 0).gameObject;
        marcadores[16] = NPalabras("NPerfectas", new Vector3(14, 14, 3), 1).gameObject;

        var tiempo = Nuevo<MueveCartelTiempo>("CartelTiempo", carteles, new Vector3(14, 9, 3));
        Pon(tiempo, "OControJuego", Juego);
        Pon(tiempo, "MixerSonido", Sonido);
        Pon(tiempo, "TiempoDesplCartel", 1f);
        // Six slots, but only 4 and 5 are filled, with the two sirens at x 11 and 17 on either
        // side of the time sign at 14. Slots 0 to 3 stay null.
        var sirenas = new GameObject[6];
        for (int i = 4; i < 6; i++)
        {
            var sirena = Nuevo<MueveSirenaRotando>("SirenaRotando" + i, tiempo.transform, new Vector3(i == 4 ? 11 : 17, 11, 3));
            Pon(sirena, "VelocidadRot", 360f);
            Completa(sirena, ("ObjLuces", 4));
            sirenas[i] = sirena.gameObject;
        }
        Pon(tiempo, "Sirenas", sirenas);
        Completa(tiempo, ("ObjCifras", 30));
        marcadores[6] = tiempo.gameObject;

        var palabra = Nuevo<ManejaCartelPalabraO>("CartelPalabra1J", carteles, new Vector3(0, 12, 2));
        // Stored in the static so EnlazaControles can hand its GameObject to Juego.
        CartelPalabra1J = palabra;
        Pon(palabra, "OControlJuego", Juego);
        Pon(palabra, "TiempoDesplCartel", 1f);
        Pon(palabra, "TiempoDesplLetras", 0.5f);
        Pon(palabra, "retardoEntreLetras", 0.05f);
        Pon(palabra, "PF_Letras", letrasAcertadas);
        Pon(palabra, "posDetrasCam", new[] { new Vector3(0, 10, -40) });
        var volteadas = Nuevo<MueveCASILLASvolteadas>("CasillasVolteadas", palabra.transform, new Vector3(0, 12, 2));
        var casillas = new Transform[13];
        var guiones = new GameObject[13];
        var casillasVolteada = new GameObject[13];
        var casillasSin = new GameObject[13];
        // Thirteen cells 1.6 apart: cell 0 at x -9.6, cell 6 at 0 and cell 12 at 9.6. Each cell
        // gets a dash object as a child at the cell's own position.
        for (int i = 0; i < 13; i++)
        {
            casillas[i] = Vacio("Casilla" + i, palabra.transform, new Vector3(-9.6f + 1.6f * i, 12.6f, 1.5f)).transform;
            guiones[i] = Vacio("Guion" + i, casillas[i], casillas[i].position);
        }
        // The flipped tiles cover the cells past the word, so tile i sits on cell 12 - i.
        for (int i = 0; i < 13; i++)
        {
            // For example, tile 0 sits on cell 12 at x 9.6, and tile 12 sits on cell 0 at x -9.6.
            casillasVolteada[i] = Vacio("Volteada" + i, volteadas.transform, casillas[12 - i].position);
            casillasSin[i] = Vacio("SinVoltear" + i, volteadas.transform, casillas[12 - i].position);
        }
        Pon(volteadas, "CASILLASVolteada", casillasVolteada);
        Pon(volteadas, "CASILLASSin", casillasSin);
        Completa(volteadas);
        Pon(palabra, "ObjCasillasVol", volteadas);
        Pon(palabra, "PosicionesCasillas", casillas);
        Pon(palabra, "GuionesC", guiones);
        Completa(palabra);
        // Thirteen empty slots, one for each cell of the word.
        Pon(palabra, "InstanciasLetras", new GameObject[13]); // filled at run time
        marcadores[7] = palabra.gameObject;

        // The flying letters' controller has no parent. The pipe receives it as ManejaLetras and
        // the platform as ObjControlLetras.
        var letrasV = Nuevo<ControlaTLetraV>("LetrasVolando", null);
        // Two pipe leak points, at x -24 and 24, shared by every flying letter.
        var fugas = new[]
        {
            Vacio("FugaTuberia1J", letrasV.transform, new Vector3(-24, 0, -6)).transform,
            Vacio("FugaTuberia2J", letrasV.transform, new Vector3(24, 0, -6)).transform,
        };
        var letrasVolando = new GameObject[27];
        for (int i = 0; i < letrasVolando.Length; i++)
        {
            // Each flying letter gets its own smoke object, with a ParticleSystem and
            // ManejaHumoLetra, handed over as PartiPolvo.
            var letra = Nuevo<MueveLetraV>("LetraV" + Abecedario[i], letrasV.transform);
            var humo = Vacio("Humo" + Abecedario[i], letrasV.transform);
            humo.AddComponent<ParticleSystem>();
            var humoLetra = humo.AddComponent<ManejaHumoLetra>();
            Pon(humoLetra, "TiempoVida", 1f);
            Completa(humoLetra);
            Pon(letra, "ObjControlJuego", Juego);
            Pon(letra, "PosicionFuga", fugas);
            Pon(letra, "PartiPolvo", humo);
            Pon(letra, "MinTvida", 3);
            Pon(letra, "MaxTvida", 8);
            Pon(letra, "TiempoTuberiaMin", 0.5f);
            Pon(letra, "TiempoTuberiaMax", 1.5f);
            // The Pini/Pfin pairs span x -16 to 16, y 3 to 15 and z -12 to 8.
            Pon(letra, "PiniX", -16f);
            Pon(letra, "PfinX", 16f);
            Pon(letra, "PiniY", 3f);
            Pon(letra, "PfinY", 15f);
            Pon(letra, "PiniZ", -12f);
            Pon(letra, "PfinZ", 8f);
            Completa(letra);
            letrasVolando[i] = letra.gameObject;
        }
        Pon(letrasV, "LetrasV", letrasVolando);
        Completa(letrasV);

        var tuberia = Nuevo<MueveTuberia>("Tuberia1J", carteles, new Vector3(-27, -6, -6));
        Pon(tuberia, "TiempoDesplTub", 1f);
        Pon(tuberia, "ManejaLetras", letrasV);
        Completa(tuberia);
        marcadores[8] = tuberia.gameObject;

        var nombre = Nuevo<ManejaMarcadorNombre1J>("MarcadorNombre1J", carteles, new Vector3(0, 16, 3));
        Pon(nombre, "OControlJuego", Juego);
        Pon(nombre, "TiempoDelpCartel", 1f);
        // The templates and their characters follow the same Abecedario order, so
        // letrasNombreABC[i] is the template for StringLetras[i].
        Pon(nombre, "letrasNombreABC", letras);
        Pon(nombre, "StringLetras", Abecedario.ToCharArray());
        var posicionesNombre = new GameObject[13];
        for (int i = 0; i < 13; i++)
            posicionesNombre[i] = Vacio("PosLetra" + i, nombre.transform, new Vector3(-6 + i, 16, 2.8f));
        Pon(nombre, "posicionesletras", posicionesNombre);
        Completa(nombre);
        Pon(nombre, "letrasNombreP", new GameObject[13]); // filled at run time
        marcadores[9] = nombre.gameObject;

        var win = Nuevo<MueveCartelWin1J>("CartelWin1J", carteles, new Vector3(0, 9, -8));
        Pon(win, "OControlJuego", Juego);
        Pon(win, "TiempoDesplCartel", 1.5f);
        Completa(win);
        marcadores[10] = win.gameObject;

        // Shares the win sign's position (0, 9, -8); unlike the win sign, it gets no
        // OControlJuego.
        var lost = Nuevo<MueveCartelLost1J>("CartelLost1J", carteles, new Vector3(0, 9, -8));
        Pon(lost, "TiempoDesplCartel", 1.5f);
        Completa(lost);
        marcadores[11] = lost.gameObject;

        var pausa = Nuevo<MueveCartelPausa>("CartelPausa1J", carteles, new Vector3(0, 10, -10));
        Pon(pausa, "TiempoDesplCartel", 1f);
        Completa(pausa);
        marcadores[12] = pausa.gameObject;

        // A plain empty object with no component, as is slot 19 further down.
        marcadores[14] = Vacio("AvisoSinRecord", carteles, new Vector3(0, 22, 8));

        var monedasCartel = Nuevo<ManejaCartelMonedas>("CartelMonedas", carteles, new Vector3(18, 4, 0));
        Pon(monedasCartel, "ObjControlJuego", Juego);
        Pon(monedasCartel, "TiempoDeslpCartel", 1f);
        Completa(monedasCartel, ("Cifrasymonedas", 40), ("TipoLucesCartel", 2));
        marcadores[15] = monedasCartel.gameObject;

        var radio = Nuevo<ManejaRadioCassete1>("RadioCassete1J", carteles, new Vector3(-18, 1, 0));
        var ecualizador = Nuevo<ManejaLuzBarrita>("Ecualizador", radio.transform, new Vector3(-18, 1.5f, -0.5f));
        var barras = new GameObject[8];
        for (int i = 0; i < barras.Length; i++)
        {
            // Eight bars 0.4 apart, from x -19.4 to -16.6.
            var barra = Nuevo<MueveBarraRadio>("Barra" + i, ecualizador.transform, new Vector3(-19.4f + 0.4f * i, 1.5f, -0.5f));
            Completa(barra, ("LuzBarrita", 11));
            barras[i] = barra.gameObject;
        }
        Pon(ecualizador, "GrpBarrita", barras);
        Completa(ecualizador);
        // Slot 0 is the equalizer; slots 1 and 2 are the two speakers built next.
        var cassete = new GameObject[] { ecualizador.gameObject, null, null };
        for (int i = 1; i < 3; i++)
        {
            // Speaker 1 is at x -20.5 and speaker 2 at -15.5, on either side of the equalizer
            // bars.
            var altavoz = Nuevo<MueveAltavox>("Altavoz" + i, radio.transform, new Vector3(i == 1 ? -20.5f : -15.5f, 1, -0.5f));
            Pon(altavoz, "TamMin", 1f);
            Pon(altavoz, "TamMax", 1.4f);
            Pon(altavoz, "TiempoMin", 0.15f);
            Pon(altavoz, "TiempoMax", 0.4f);
            Completa(altavoz);
            cassete[i] = altavoz.gameObject;
        }
        // Eight UI bars, each with an Image and a CambiaBarritaCanvas.
        var barrasCanvas = new GameObject[8];
        for (int i = 0; i < barrasCanvas.Length; i++)
        {
            var barra = Vacio("BarritaCanvas" + i, radio.transform);
            barra.AddComponent<Image>();
            Completa(barra.AddComponent<CambiaBarritaCanvas>());
            barrasCanvas[i] = barra;
        }
        Pon(radio, "Obj_Cassete", cassete);
        Pon(radio, "ObjControlJuego", Juego);
        Pon(radio, "ObjBarritaCanvas", barrasCanvas);
        Pon(radio, "TiempoCambioBarra", 0.2f);
        Completa(radio, ("ValorTmpBarrita", 4), ("Volumenes", 4));
        marcadores[17] = radio.gameObject;

        marcadores[19] = Vacio("Marcador19", carteles);

        var tiempoPalabra = Nuevo<MueveCTiempoPalabra>("TiempoPalabra", carteles, new Vector3(8, 16, 3));
        Pon(tiempoPalabra, "objControlJuego", Juego);
        Pon(tiempoPalabra, "TiempoDesplCartel", 1f);
        var cifras = new GameObject[6];
        for (int i = 0; i < cifras.Length; i++)
        {
            // Six digits 0.8 apart, from x 10 down to 6.
            var cifra = Nuevo<PonCifraCartel>("CifraTiempo" + i, tiempoPalabra.transform, new Vector3(10 - 0.8f * i, 16, 2.8f));
            Completa(cifra, ("numsCifra", 10));
            cifras[i] = cifra.gameObject;
        }
        Pon(tiempoPalabra, "objCifras", cifras);
        Completa(tiempoPalabra);
        marcadores[20] = tiempoPalabra.gameObject;

        // PonLetrasWin1J / PonLetrasLost1J set their start and end points in Start; the spacing
        // centres a 13-letter word on them.
        var letrasWin = Nuevo<PonLetrasWin1J>("LetrasWin1J", carteles);
        // The same letter templates that the name board and the lost letters receive.
        Pon(letrasWin, "objPFLetras", letras);
        // [0] arrival, [1] rest on screen, [2] exit, [3] extra delay per letter.
        Pon(letrasWin, "TiempoDesplCart", new[] { 1f, 2f, 1f, 0.1f });
        Pon(letrasWin, "separaLetras", 2.5f);
        Completa(letrasWin);
        marcadores[21] = letrasWin.gameObject;

        var letrasLost = Nuevo<PonLetrasLost1J>("LetrasLost1J", carteles);
        Pon(letrasLost, "objPFLetras", letras);
        // Each letter takes [0] - [1] * (13 - index) seconds: 1.7 s to 2.9 s.
        Pon(letrasLost, "TiempoDesplCart", new[] { 3f, 0.1f });
        Pon(letrasLost, "separaLetras", 0.8f);
        Completa(letrasLost);
        marcadores[22] = letrasLost.gameObject;

        // Eight menu gallows 4 apart along x, from -14 to 14, at y 8 and z 12.
        var horcasMenu = Nuevo<ManejaHorcaMenu>("HorcasMenu", null);
        var tHorcasMenu = new GameObject[8];
        for (int i = 0; i < tHorcasMenu.Length; i++)
        {
            var horca = Nuevo<MueveHorcaMenu>("HorcaMenu" + i, horcasMenu.transform, new Vector3(-14 + 4 * i, 8, 12));
            Pon(horca, "VelocidadSubBaj", 1f);
            Pon(horca, "VelocidadSub1", 40f);
            Pon(horca, "VelocidadGiro", 45f);
            Completa(horca);
            tHorcasMenu[i] = horca.gameObject;
        }
        Pon(horcasMenu, "THorcasMenu", tHorcasMenu);
        Completa(horcasMenu);

        var horcas1J = Nuevo<ManejaCHorca1J>("Horcas1J", null, new Vector3(0, -10, 6));
        var tipos = new GameObject[8];
        for (int i = 0; i < tipos.Length; i++)
        {
            // All eight types start at their parent's point, (0, -10, 6). numHorca1J i matches
            // each one to its index in Horcas1Jtipo.
            var horca = Nuevo<MueveHorca1J>("Horca1J_" + i, horcas1J.transform, new Vector3(0, -10, 6));
            Pon(horca, "OControlJuego", Juego);
            Pon(horca, "numHorca1J", i);
            Pon(horca, "velocidadHorca1J", 10f); // from y -10 to 3.5 in 1.35 s
            Completa(horca, ("ELemTHorca", 11), ("CartelTHorca", 11));
            tipos[i] = horca.gameObject;
        }
        Pon(horcas1J, "Horcas1Jtipo", tipos);
        Pon(horcas1J, "OControlJuego", Juego);
        Completa(horcas1J, ("DancingWins", 8));

        // Last of all, the platform receives every part built above. It also needs Sonido, Menus,
        // Juego and Tizos from ConstruyeControles.
        Pon(plataforma, "TiempoDesplPlata", 2f);
        Pon(plataforma, "MixerSonido", Sonido);
        Pon(plataforma, "ManejaTodosMenu", Menus);
        Pon(plataforma, "ObjControlJuego", Juego);
        Pon(plataforma, "ObjControlLetras", letrasV);
        Pon(plataforma, "ObjHorcasMenu", horcasMenu);
        Pon(plataforma, "ObjHorcasJuego1J", horcas1J);
        Pon(plataforma, "ObjMarcadores", marcadores);
        Pon(plataforma, "ObjGrupoCartelesTodos", carteles);
        Pon(plataforma, "ObjManejaTizos1", Tizos);
        Completa(plataforma);
    }
}
