// The two pairs minigames: the new one on menu panel 22 (ControlNewMiniJuego) and the old "posit"
// one (ControlaMiniJuego) on panel 7, whose lost-round notice is panel 14.
using TMPro;
using UnityEngine;

public static partial class Escena
{
    /// <summary>
    /// The new minigame is built before the posit one. Both rely on ConstruyeControles having made
    /// Paneles, Menus, Juego, Sonido and PizarraMax. The posit one assigns MiniJuegoPosit, which
    /// EnlazaControles later reads.
    /// </summary>
    static void ConstruyeMinijuegos()
    {
        ConstruyeMiniJuegoNuevo();
        ConstruyeMiniJuegoPosit();
    }

    static void ConstruyeMiniJuegoNuevo()
    {
        // The parent is panel 22, since MiniJuegoNuevo was added to Paneles[22].
        var panel = MiniJuegoNuevo.transform;

        // A separate menu under Menus, outside the 29 Paneles and given no Num_MENU. It hosts the
        // recalculating animation built next.
        var menuRecalculando = Nuevo<MenejaMENUS>("MenuRecalculando", Menus.transform, Vector3.zero);
        Pon(menuRecalculando, "TiempoDesplMenu", 0.5f);
        Completa(menuRecalculando);
        var recalculando = Nuevo<MueveRecalculando>("Recalculando", menuRecalculando.transform);
        Pon(recalculando, "varTiempoCambio", 0.25f);
        Completa(recalculando, ("objImagenes", 4));

        // MueveNewMiniHorca1J places itself at fixed world positions in Start.
        var grupoHorcas = Vacio("MiniHorcasNuevo").transform;
        // Eight mini gallows under one empty group, each with a 1 s move time.
        var horcas = new GameObject[8];
        for (int i = 0; i < horcas.Length; i++)
        {
            var horca = Nuevo<MueveNewMiniHorca1J>("MiniHorca" + i, grupoHorcas);
            Pon(horca, "TiempoDelpHorca", 1f);
            Completa(horca, ("objMiniHorcas", 2));
            horcas[i] = horca.gameObject;
        }

        var botones = new GameObject[9];
        for (int i = 0; i < botones.Length; i++)
        {
            // The buttons form a 3 × 3 grid 220 units apart: column i % 3, row i / 3. So button 0
            // is at (-220, 220), button 4 at (0, 0) and button 8 at (220, -220). numBoton keeps
            // the same index.
            var boton = Nuevo<ManejaBotonNewMiniGame>("BotonMini" + i, panel, new Vector3(-220 + 220 * (i % 3), 220 - 220 * (i / 3), 0));
            boton.numBoton = i;
            Completa(boton, ("elementosBoton", 9), ("textosBoton", 2));
            botones[i] = boton.gameObject;
        }

        Pon(MiniJuegoNuevo, "objControlJuego", Juego);
        Pon(MiniJuegoNuevo, "MixerSonido", Sonido);
        Pon(MiniJuegoNuevo, "ObjPizarraMax", PizarraMax);
        Pon(MiniJuegoNuevo, "ObjRecalculando", recalculando);
        Pon(MiniJuegoNuevo, "ObjMenuRecalculando", menuRecalculando);
        Pon(MiniJuegoNuevo, "ObjConfetti", Confetti("ConfettiMiniNuevo", panel));
        Pon(MiniJuegoNuevo, "ObjMiniHorcas", horcas);
        Pon(MiniJuegoNuevo, "ObjBotones", botones);
        // [0] miss / gap shown, [1] recalculating screen (longer than its 0.5 s slide in),
        // [2] a match before the board is full, [3] confetti after a full board.
        Pon(MiniJuegoNuevo, "TiempoEsperaBoton", new[] { 1.5f, 2f, 1f, 3f });
        Completa(MiniJuegoNuevo, ("textosMarcador", 3));
    }

    static void ConstruyeMiniJuegoPosit()
    {
        // The posit minigame lives on panel 7 beside that panel's MenejaMENUS. The static is set
        // right away so EnlazaControles can reach it.
        var posit = Paneles[7].gameObject.AddComponent<ControlaMiniJuego>();
        MiniJuegoPosit = posit;
        var panel = posit.transform;

        var caen = new GameObject[36];
        for (int i = 0; i < caen.Length; i++)
        {
            // Four falling buttons share each grid cell, since nota = i % 9. Buttons 0, 9, 18 and
            // 27 share the top-left cell, and button 13 (nota 4) sits in the centre. This is the
            // same grid as the new minigame's buttons.
            int nota = i % 9;
            var cae = Nuevo<CAEBotonMini>("CaePosit" + i, panel, new Vector3(-220 + 220 * (nota % 3), 220 - 220 * (nota / 3), 0));
            Pon(cae, "Incrementoinicial", 10f);
            Pon(cae, "VelSaltoArr", 30f);
            Pon(cae, "velocidadMov", 100f);
            Pon(cae, "velocidadMov2", 20f);
            Completa(cae);
            caen[i] = cae.gameObject;
        }

        var grupoHorcas = Vacio("HorcasLostPosit").transform;
        var horcasLost = new GameObject[9];
        for (int i = 0; i < horcasLost.Length; i++)
        {
            // Nine gallows in a row along x from -8 to 8 in steps of 2, at y 2 and z -6.
            var horca = Nuevo<MueveHorcaMinigame>("HorcaLost" + i, grupoHorcas, new Vector3(-8 + 2 * i, 2, -6));
            Pon(horca, "velocidad", 15f);
            Pon(horca, "VelocidadGiro", 90f);
            Completa(horca);
            horcasLost[i] = horca.gameObject;
        }

        var circulos = Nuevo<PonAlertMiniGame>("CirculosAlerta", panel);
        Completa(circulos, ("CirculosAlerta", 2));

        // Eleven slots, of which only [0] is set here, to panel 14.
        var menuLost = new GameObject[11];
        menuLost[0] = Paneles[14].gameObject;

        Pon(posit, "ObjControljuego", Juego);
        Pon(posit, "MixerSonido", Sonido);
        Pon(posit, "palabraposit_posit", new[] { "CASA", "LUNA", "PERRO", "ARBOL" });
        Pon(posit, "HorcasLost3D", horcasLost);
        Pon(posit, "MenuLostminigame", menuLost);
        Pon(posit, "ObjCaetodosPositJuego", caen);
        Pon(posit, "ObjmanejaCirculos", circulos);
        Pon(posit, "ObjmanejaConfetti", Confetti("ConfettiPosit", panel));
        Completa(posit, ("palabrasPositJuego", 9), ("palabrasPositJuego2", 9), ("ObjpalabrasPositJuego", 9),
            ("ObjpalabrasPositJuego2", 9), ("HorcasPositJuego", 9), ("bOTONES2Idiomas_PositJuego", 18),
            ("bOTONES2Idiomas_PositJuego2", 18), ("bOTONES2Idiomas_PositJuegoWIN", 9), ("bOTONES2Idiomas_PositJuegoLOST", 9),
            ("posfinal_posit", 9), ("EstadoCasilla", 9), ("ManosArribaPositJuego", 9), ("MenuLostminigame", 11),
            ("BotonesSiNRelax", 10), ("BotonesSiNRelax_lost", 6));
    }

    /// <summary>A confetti shower: pieces of paper (PapelConfetti) that fall across the screen while it is on.</summary>
    static GameObject Confetti(string nombre, Transform padre)
    {
        // Twelve PapelConfetti pieces under one empty parent, and the parent is what the minigame
        // receives. Each minigame gets its own shower under its own panel.
        var confetti = Vacio(nombre, padre);
        for (int i = 0; i < 12; i++)
            Completa(Nuevo<PapelConfetti>("Papel" + i, confetti.transform));
        return confetti;
    }
}
