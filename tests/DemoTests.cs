// Demo end: the hour's countdown from the first menu, the demo-end screen with credits and links,
// the scenery cycle after it, and the scene's free-standing parts that animate by themselves.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class DemoTests : Escenario
{
    /// <summary>
    /// Panel indices as passed to Visible; DemoGeneral and DemoFin are the only panels expected on
    /// screen once the hour is up.
    /// </summary>
    const int DemoGeneral = 11, DemoFin = 13, SalirSNMEsc = 26;
    static double reloj;
    /// <summary>
    /// reloj sums the dt of every frame the host ends. The static constructor subscribes once for
    /// the class, and the instance constructor zeroes the sum because xUnit builds a new instance
    /// for each test.
    /// </summary>
    static DemoTests() => Host.FrameEnd += dt => reloj += dt;
    public DemoTests() => reloj = 0;

    /// <summary>Lets game time pass a second a frame until the countdown has run out.</summary>
    static void AgotaDemo()
    {
        // The loop is capped at 3700 one-second steps, the 3600-second demo plus a margin. It
        // stops at the first frame that reaches state 999, and the assert fails if none does.
        for (int s = 0; s < 3700 && Juego.EstadoControlJuego != 999; s++) Host.Step(1f);
        Assert.Equal(999, Juego.EstadoControlJuego);
    }

    [Fact]
    public void LaCuentaAtrasEmpiezaEnElPrimerMenuYSeMuestraEnMinutosYSegundos()
    {
        Espera(3);
        // Three seconds on the first screen leave segunderoDEMO at zero, so the count starts only
        // from the menu.
        Assert.Equal(0f, Juego.segunderoDEMO);
        EligeIdioma(2);
        Assert.Equal(3600, Juego.TiempoDemo);
        Assert.Matches(@"^59:5\d$", Texto(21));
        while (Juego.TiempoDemo - Mathf.RoundToInt(Juego.segunderoDEMO) > 125) Host.Step(0.5f);
        Assert.All(new[] { 21, 27, 28 }, i => Assert.Equal("02:05", Texto(i)));
        SinExcepciones();
    }

    // 0 stays in the main menu, 6 sound settings, 11 two-player options, 21 a one-player game
    // with one word solved.
    [Theory]
    [InlineData(0)]
    [InlineData(6)]
    [InlineData(11)]
    [InlineData(21)]
    public void AlAcabarseLaHoraSoloQuedanLosPanelesDeFinDeDemoYLosCreditos(int donde)
    {
        EligeIdioma(1);
        // This is the clock time when the countdown began: reloj less the demo seconds already
        // counted, so the later range check measures the whole countdown in frame time.
        double inicio = reloj - Juego.segunderoDEMO;
        var creditos = Escena.Busca<MueveScrollCreditos>().transform;
        Assert.False(creditos.gameObject.activeInHierarchy);
        string palabra = "";
        if (donde == 21)
        {
            Boton(10);
            Espera(1);
            Boton(21);
            Assert.True(EsperaA(() => Juego.EstadoControlJuego == 4, 20), "the one-player game does not start");
            palabra = Juego.PalabraElegida2;
            // Each distinct letter is typed once while state 4 lasts. 'A' is code 0, 'B' 1 and so
            // on, and 'Ñ', outside A–Z, is sent as 26.
            foreach (char letra in Juego.PalabraElegida1.Distinct())
                if (Juego.EstadoControlJuego == 4)
                {
                    Ejecuta("ControlJuego.lee_botonLetraJ " + (letra == 'Ñ' ? 26 : letra - 'A'));
                    Espera(1);
                }
        }
        else if (donde > 0)
        {
            Boton(donde);
            Espera(2);
        }
        AgotaDemo();
        Assert.InRange(reloj - inicio, 3600, 3603);
        Espera(3);
        Assert.Equal(new[] { DemoGeneral, DemoFin }, Enumerable.Range(0, 29).Where(Visible));
        Assert.Equal("00:00", Texto(21));
        // Texto(22) counts solved words, 001 only after case 21. Texto(23) must equal palabra,
        // which stays empty in the other cases.
        Assert.Equal(donde == 21 ? "001" : "000", Texto(22));
        Assert.Equal(palabra, Texto(23));
        Assert.Equal(33, Escena.Plataforma1.estadoEle);
        var camaras = Escena.Lee<GameObject[]>(Escena.Camara, "ListaVCamaras");
        Assert.Equal(new[] { 15 }, Enumerable.Range(0, camaras.Length).Where(i => camaras[i].activeSelf));
        // The credits scroll upward, so their height must rise within one second.
        float y = creditos.position.y;
        Espera(1);
        Assert.True(creditos.position.y > y);
        SinExcepciones();
    }

    [Fact]
    public void TrasElFinDeDemoElEscenarioCambiaCadaVeinteSegundosEnOrden()
    {
        EligeIdioma(2);
        AgotaDemo();
        Espera(21);
        var escenarios = Escena.Lee<GameObject[]>(Juego, "ObjEscenarios");
        int Activo() => Array.FindIndex(escenarios, e => e.activeSelf);
        var cambios = new List<(double cuando, int cual)>();
        int ultimo = Activo();
        // The scenery is sampled for 85 seconds at 60 frames a second. A change every 20 s gives
        // four or five changes in that span, depending on where the cycle stands when sampling
        // starts.
        for (int f = 0; f < 85 * 60; f++)
        {
            Host.Step(1f / 60);
            if (Activo() != ultimo) cambios.Add((reloj, ultimo = Activo()));
        }
        Assert.InRange(cambios.Count, 4, 5);
        for (int k = 1; k < cambios.Count; k++)
        {
            Assert.InRange(cambios[k].cuando - cambios[k - 1].cuando, 19.9, 20.1);
            // Each change moves to the next scenery object in the array, wrapping from the last
            // one to index 0.
            Assert.Equal((cambios[k - 1].cual + 1) % escenarios.Length, cambios[k].cual);
        }
        SinExcepciones();
    }

    [Fact]
    public void LosEnlacesDelFinDeDemoAbrenSusPaginasY300EnseñaElPanelDeDemoUnRato()
    {
        EligeIdioma(2);
        AgotaDemo();
        Espera(2);
        // Buttons 301, 302, 303 and 305 must open the four pages in this order, both in
        // Application's list and in the host log.
        foreach (int boton in new[] { 301, 302, 303, 305 }) Boton(boton);
        var paginas = new[]
        {
            "https://www.game-site.example/",
            "https://studio.example/ahorcado-3d-hangedman-3d",
            "https://www.game-site.example/demo/",
            "https://store.steampowered.com/app/STEAM_APP_ID/Ahorcado_3D__Hangedman_3D/",
        };
        Assert.Equal(paginas, Application.OpenedURLs);
        Assert.Equal(paginas.Select(p => "Application.OpenURL " + p), Host.Log.Where(l => l.StartsWith("Application.OpenURL")));
        Boton(300);
        // Button 300 brings the general demo panel back: it is seen after 4 s and gone by 7 s,
        // while the demo-end panel stays up.
        Espera(4);
        Assert.True(Visible(DemoGeneral));
        Espera(3);
        Assert.False(Visible(DemoGeneral));
        Assert.True(Visible(DemoFin));
        SinExcepciones();
    }

    [Fact]
    public void EscapeEnElFinDeDemoAbreElDialogoDeSalirQueVuelveAlFinDeDemoOSale()
    {
        EligeIdioma(1);
        AgotaDemo();
        Espera(2);
        Ejecuta("escape");
        Assert.True(EsperaA(() => Visible(SalirSNMEsc), 5));
        // Escape gives game state 6667 and menu state 6666. Button 6667 returns to states 999 and
        // 901, and button 6666, after a second escape, asks to quit.
        Assert.Equal((6667, 6666), (Juego.EstadoControlJuego, Menus.estadoEle));
        Boton(6667);
        Assert.True(EsperaA(() => Juego.EstadoControlJuego == 999 && Menus.estadoEle == 901, 5));
        Ejecuta("escape");
        Espera(1);
        Boton(6666);
        Espera(1);
        Assert.True(Application.QuitRequested);
        SinExcepciones();
    }

    /// <summary>What can be seen of a part: place, turn, children shown, light colour, floor texture.</summary>
    static string Vista(Component c)
    {
        var t = c.transform;
        var vista = t.position + " " + t.eulerAngles + " " + c.GetComponent<Light>()?.color + " ";
        if (c.GetComponent<Renderer>() is Renderer r) vista += Escena.Lee<Dictionary<string, Texture>>(r.material, "textures").GetValueOrDefault("_MainTex")?.name;
        // The view ends with one 0 or 1 per transform of the subtree, by activeSelf. The
        // GetComponentsInChildren used here also walks inactive children, so hidden parts count
        // too.
        return vista + string.Concat(c.gameObject.GetComponentsInChildren<Transform>().Select(h => h.gameObject.activeSelf ? '1' : '0'));
    }

    [Fact]
    public void LasPiezasSueltasSeAnimanSolasDuranteMinutosDeJuego()
    {
        var tipos = new[]
        {
            typeof(BAJABAJODEMO), typeof(BajaLogo), typeof(DiscoPlataforma), typeof(Luztitilea), typeof(MueveCAMvideo),
            typeof(MueveCilindro), typeof(MueveLUZtuberida), typeof(MueveRelojFallo), typeof(ParpadeoLuzRojas),
            typeof(PerfectoControl), typeof(PomImagenesTV1J), typeof(PonChispaFarola1J), typeof(PonChispasLapara1J),
            typeof(PonLucesSemaforo1J), typeof(PonMagiaFarola1J), typeof(PonVaporFoco1J), typeof(RotaMoneda2J),
            typeof(controlCartelesT),
        };
        var piezas = tipos.SelectMany(t => Escena.Busca(t, true)).ToList();
        // SelectMany keeps the order of tipos and Distinct keeps first occurrences. So this holds
        // only if every type has at least one instance and each instance is of exactly that type.
        Assert.Equal(tipos, piezas.Select(p => p.GetType()).Distinct());
        // Each piece starts with its first view, and every 0.25 s sample adds one. A set with more
        // than one view means the piece changed at some point.
        var vistas = piezas.ToDictionary(p => p, p => new HashSet<string> { Vista(p) });
        void Mira(float segundos)
        {
            for (float s = 0; s < segundos; s += 0.25f)
            {
                Espera(0.25f);
                foreach (var p in piezas) vistas[p].Add(Vista(p));
            }
        }
        Mira(3);
        Boton(1);
        Mira(120);
        Boton(10);
        Mira(1);
        Boton(21);
        Mira(60);
        Assert.All(piezas, p => Assert.True(p.gameObject.activeInHierarchy && vistas[p].Count > 1, p.name));
        SinExcepciones();
    }
}
