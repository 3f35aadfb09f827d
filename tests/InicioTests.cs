// Start: intro, language choice, loading, main menu, Escape dialog, quit and restart.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Drives the start of the game: waiting out the intro, choosing a language, checking the loaded
/// word lists and phrases, answering both quit dialogs, reloading the scene and idling in the menu.
/// Panels are named once in constants and checked through Visible, while button codes go through
/// Boton exactly as the menus receive them.
/// </summary>
public class InicioTests : Escenario
{
    const int EligeIdiomaPanel = 0, Principal = 2, SalirSNMPrincipal = 5, SalirSNMEsc = 26;

    [Fact]
    public void ElIntroLlevaAlPanelDeIdiomaYNadaMasResponde()
    {
        Espera(3);
        Assert.True(Visible(EligeIdiomaPanel));
        Assert.Equal(0, Juego.EstadoControlJuego);
        // Before a language is chosen, Escape must leave the game state at 0 and must not open the
        // Escape quit dialog.
        Ejecuta("escape");
        Espera(1);
        Assert.Equal(0, Juego.EstadoControlJuego);
        Assert.False(Visible(SalirSNMEsc));
        SinExcepciones();
    }

    [Theory]
    [InlineData(1, "00524 / 00524", "¡")]
    [InlineData(2, "00521 / 00521", "!")]
    public void ElIdiomaCargaSuDiccionarioYSusFrases(int boton, string cuenta, string signo)
    {
        EligeIdioma(boton);
        Assert.Equal(cuenta, Texto(1));
        // The word at text 0 must come from the chosen language's list: Spanish, button 1, reads
        // PalabrasFin1 and English reads PalabrasFin0.
        Assert.Contains(Texto(0), boton == 1 ? Juego.PalabrasFin1 : Juego.PalabrasFin0);
        Assert.True(Visible(Principal));
        Assert.Matches(@"^59:\d\d$", Texto(21));
        var frases = Escena.Lee<string[]>(Menus, "ListaFrasesTmp2");
        Assert.Equal(40, frases.Length);
        Assert.All(frases, f => Assert.Contains(signo, f));
        SinExcepciones();
    }

    [Fact]
    public void EscapeAbreLaSalidaYVolverRestauraLosEstados()
    {
        EligeIdioma(1);
        Ejecuta("escape");
        Assert.True(EsperaA(() => Visible(SalirSNMEsc), 5));
        // Button 6667 answers the Escape dialog by going back, and both controllers must return to
        // their menu states, 1 and 5.
        Boton(6667);
        Assert.True(EsperaA(() => Juego.EstadoControlJuego == 1));
        Assert.Equal(5, Menus.estadoEle);
        Ejecuta("escape");
        Espera(1);
        Boton(6666);
        Espera(0.1f);
        Assert.True(Application.QuitRequested);
        SinExcepciones();
    }

    [Fact]
    public void SalirDesdeElMenuPrincipal()
    {
        EligeIdioma(1);
        Boton(17);
        Espera(1);
        Assert.True(Visible(SalirSNMPrincipal));
        Boton(100);
        Espera(1);
        Assert.False(Visible(SalirSNMPrincipal));
        Assert.True(Visible(Principal));
        Boton(17);
        Espera(1);
        Boton(0);
        Espera(0.1f);
        Assert.True(Application.QuitRequested);
        SinExcepciones();
    }

    [Fact]
    public void ReiniciarRecargaLaEscenaYVuelveElIntro()
    {
        EligeIdioma(2);
        var antes = Juego;
        Boton(17);
        Espera(1);
        Boton(29);
        // Button 29 reloads the scene; the wait ends when Escena.Juego points to a new controller,
        // and the old reference then compares equal to null.
        Assert.True(EsperaA(() => Escena.Juego != antes, 10));
        Assert.True(antes == null);
        Assert.Equal(0, Juego.EstadoControlJuego);
        Espera(3);
        Assert.True(Visible(EligeIdiomaPanel));
        SinExcepciones();
    }

    [Fact]
    public void UnMinutoEnElMenuSinExcepcionesYLaCamaraCambia()
    {
        EligeIdioma(1);
        var camaras = Escena.Lee<GameObject[]>(Escena.Camara, "ListaVCamaras");
        var vistas = new System.Collections.Generic.HashSet<int>();
        // One sample per second for a minute; FindIndex yields -1 when no camera is active, which
        // also counts as a value, so more than three distinct values are required.
        for (int s = 0; s < 60; s++)
        {
            Espera(1);
            vistas.Add(System.Array.FindIndex(camaras, c => c.activeSelf));
        }
        Assert.True(vistas.Count > 3, string.Join(",", vistas));
        SinExcepciones();
    }

    [Fact]
    public void LaListaDePalabrasSaltaLineasConEspacioGuionOApostrofoYSigueAlineada()
    {
        Escena.Pon(Juego, "ficheroPalabras", new[]
        {
            new TextAsset("CAMION\nDE PIE\nARBOL\nMEDIO-DIA\nO'NEIL\nNIÑO\nSIN FIN"),
            new TextAsset("CAMIÓN\nDE PIÉ\nÁRBOL\nMEDIO-DÍA\nO'NEIL\nNIÑO\nSIN FIN"),
            new TextAsset("TREE\n"),
        });
        // The length table is set to the three words the filter should keep, CAMION, ARBOL and
        // NIÑO out of seven lines, and both lists must drop the same lines.
        Escena.Pon(Juego, "longDic", new[] { 3, 1, 0, 0 });
        Espera(3);
        Boton(1);
        Assert.True(EsperaA(() => Menus.estadoEle == 5));
        Assert.Equal(new[] { "CAMION", "ARBOL", "NIÑO" }, Juego.PalabrasFin0);
        Assert.Equal(new[] { "CAMIÓN", "ÁRBOL", "NIÑO" }, Juego.PalabrasFin1);
        SinExcepciones();
    }
}
