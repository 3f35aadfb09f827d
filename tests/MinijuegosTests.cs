// The win-screen minigames: the new pairs board (panel 22) and the posit notes (panel 7), and
// leaving the win screen while one is mid-way.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Exercises the two minigames on the one-player win screen, reached by GanaPalabra solving a word.
/// The pairs board opens with button 312 and is played through ControlNewMiniJuego, and the posit
/// board opens with note 11 and is played through ControlaMiniJuego. Tiles and notes are found by
/// reading the boards' private value arrays, so each test can pick matching pairs, a mismatch, the
/// gap or the trap, then check the counters on ControlJuego and the spoken lines.
/// </summary>
public class MinijuegosTests : Escenario
{
    const int Posit = 7, Win1JugGeneral = 8, LostPosit = 14, MiniNuevo = 22;

    static string[] Letras => Escena.Lee<string[]>(Juego, "StringsLetras");
    static ControlNewMiniJuego Nuevo => Escena.MiniJuegoNuevo;
    static ControlaMiniJuego Notas => Escena.MiniJuegoPosit;

    /// <summary>Plays and solves a word (one player), then waits for the win screen.</summary>
    static void GanaPalabra(int idioma = 1)
    {
        EligeIdioma(idioma);
        Boton(10);
        Espera(1);
        Boton(21);
        Assert.True(EsperaA(() => Juego.EstadoControlJuego == 4));
        // Pressing stops once no dash is left, since the word may be solved before every distinct
        // letter has been sent.
        foreach (var c in Juego.PalabraElegida1.Distinct().ToArray())
            if (Juego.PalabraOcultaG.Contains('-')) Ejecuta("ControlJuego.lee_botonLetraJ " + System.Array.FindIndex(Letras, l => l[0] == c));
        Assert.True(EsperaA(() => Visible(Win1JugGeneral), 15));
    }

    // New minigame: tiles by pair id (-1 the gap).
    static int[] Casillas(int id) { var v = Escena.Lee<int[]>(Nuevo, "valorBoton"); return Enumerable.Range(0, 9).Where(i => v[i] == id).ToArray(); }
    /// <summary>
    /// The board has nine tiles read from valorBoton: ids 0 to 3 each sit on two tiles and -1 on
    /// the single gap.
    /// </summary>
    static void Pulsa(params int[] casillas) { foreach (var c in casillas) Ejecuta("ControlNewMiniJuego.BotonPulsado " + c); }
    /// <summary>
    /// Opening waits for panel 22 and state 2, the state every test treats as ready for the next
    /// press.
    /// </summary>
    static void AbreNuevo() { Boton(312); Assert.True(EsperaA(() => Visible(MiniNuevo) && Nuevo.estadoEle == 2, 5)); }

    // Posit: notes by value (0 the trap).
    static int[] Notas_(int valor) { var v = Escena.Lee<int[]>(Notas, "posfinal_posit"); return Enumerable.Range(0, 9).Where(i => v[i] == valor).ToArray(); }
    /// <summary>
    /// posfinal_posit holds the notes' values: pairs 1 to 4 and a single 0 trap, nine in all.
    /// </summary>
    static void Nota(params int[] notas) { foreach (var n in notas) Ejecuta("ControlaMiniJuego.lee_boton_minij " + n); }
    static bool PositListo() => Escena.Paneles[Posit].estadoEle == 2;

    [Fact]
    public void ElMiniJuegoNuevoSeEnciendeJuegaUnaParejaYSeApaga()
    {
        GanaPalabra();
        AbreNuevo();
        Assert.True(Juego.SiNewMiniJuego1J);
        var palabras = Escena.Lee<string[]>(Nuevo, "palabrasBotones");
        Assert.All(palabras, p => Assert.Contains(p, Juego.PalabrasFin1));
        // Matching pair 0 raises NumParejas at once; the spoken praise is checked only after the
        // board returns to state 2.
        Pulsa(Casillas(0));
        Assert.Equal(1, Juego.NumParejas);
        Assert.True(EsperaA(() => Nuevo.estadoEle == 2, 5));
        Assert.Contains("¡Muy bien! Coinciden, yevas una pareja, continua así...", Escena.VozES.Said);
        Boton(311);
        Assert.False(Juego.SiNewMiniJuego1J);
        Assert.True(EsperaA(() => !Visible(MiniNuevo), 5));
        SinExcepciones();
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    public void UnaNoParejaSeVuelveYCuatroParejasCompletanElTablero(int idioma)
    {
        GanaPalabra(idioma);
        AbreNuevo();
        // A mismatch, the first tile of pairs 0 and 1, leaves the pair count at 0 and puts 1 on
        // the third marker text.
        Pulsa(Casillas(0)[0], Casillas(1)[0]);
        Assert.True(EsperaA(() => Nuevo.estadoEle == 2, 5));
        Assert.Equal(0, Juego.NumParejas);
        Assert.Equal("1", Escena.Lee<TMPro.TextMeshProUGUI[]>(Nuevo, "textosMarcador")[2].text);
        var palabras = Escena.Lee<string[]>(Nuevo, "palabrasBotones").ToArray();
        Assert.All(palabras, p => Assert.Contains(p, idioma == 1 ? Juego.PalabrasFin1 : Juego.PalabrasFin0));
        for (int id = 0; id < 4; id++)
        {
            Pulsa(Casillas(id));
            // After each of the first three pairs the board goes back to state 2; the fourth
            // completes it and moves it to state 7.
            Assert.True(EsperaA(() => Nuevo.estadoEle == (id < 3 ? 2 : 7), 5));
        }
        Assert.Equal(4, Juego.NumParejas);
        Assert.Equal(1, Juego.NumTableros);
        Assert.Equal((4, 1), (Juego.MAXNumParejas, Juego.MAXNumTableros));
        if (idioma == 1) Assert.Equal("4 PAREJAS Y 1 TABLERO.", Escena.Lee<TMPro.TextMeshPro[]>(Escena.PizarraMax, "refTextosPizarra")[6].text);
        Assert.Contains(idioma == 1 ? "¡Maraviyoso! Tablero completado, excelente, ya has acabado un tablero, a por otro..."
            : "Marvelous! Board completed, excellent, you have now finished: one board, , on to another one...",
            idioma == 1 ? Escena.VozES.Said : Escena.VozEN.Said);
        Assert.True(Escena.Lee<GameObject>(Nuevo, "ObjConfetti").activeSelf);
        // Once the board is dealt again the confetti is off, every tile state is 0 and a single
        // gap exists, while NumParejas keeps its 4.
        Assert.True(EsperaA(() => Nuevo.estadoEle == 2 && Visible(MiniNuevo), 10));
        Assert.False(Escena.Lee<GameObject>(Nuevo, "ObjConfetti").activeSelf);
        Assert.All(Escena.Lee<int[]>(Nuevo, "estadoBoton"), e => Assert.Equal(0, e));
        Assert.Single(Casillas(-1));
        Assert.Equal(4, Juego.NumParejas);
        SinExcepciones();
    }

    [Fact]
    public void LaMismaCasillaDosVecesOUnaParejaYaHechaNoCuentan()
    {
        GanaPalabra();
        AbreNuevo();
        var pareja = Casillas(0);
        Pulsa(pareja[0], pareja[0]);
        Espera(1);
        Assert.Equal(0, Juego.NumParejas);
        Pulsa(pareja[1]);
        Assert.True(EsperaA(() => Nuevo.estadoEle == 2, 5));
        Pulsa(pareja);
        Espera(1);
        Assert.Equal(1, Juego.NumParejas);
        SinExcepciones();
    }

    [Fact]
    public void ElHuecoRecalculaReiniciaLasCuentasYReparte()
    {
        GanaPalabra();
        AbreNuevo();
        Pulsa(Casillas(2));
        Assert.True(EsperaA(() => Nuevo.estadoEle == 2, 5));
        // The gap speaks the hangman line and opens the recalculating menu; afterwards both counts
        // are 0 while MAXNumParejas keeps the 1 reached before.
        Pulsa(Casillas(-1));
        Assert.Contains("¡Oh! ¡Oh! ¡Oh! Salió el ahorcado, prueba otra vez.", Escena.VozES.Said);
        var recalculando = Escena.Lee<GameObject>(Nuevo, "ObjMenuRecalculando").GetComponent<MenejaMENUS>();
        Assert.True(EsperaA(() => recalculando.estadoEle == 2, 5));
        Assert.True(EsperaA(() => Nuevo.estadoEle == 2, 5));
        Assert.Equal((0, 0), (Juego.NumParejas, Juego.NumTableros));
        Assert.Equal(1, Juego.MAXNumParejas);
        Assert.All(Escena.Lee<int[]>(Nuevo, "estadoBoton"), e => Assert.Equal(0, e));
        Assert.True(EsperaA(() => Visible(MiniNuevo), 5));
        SinExcepciones();
    }

    [Theory]
    [InlineData(41)]
    [InlineData(43)]
    public void DejarLaVictoriaAMitadDelMiniJuegoLoPoneEnReposo(int salida)
    {
        GanaPalabra();
        AbreNuevo();
        Pulsa(Casillas(0));
        Assert.True(EsperaA(() => Nuevo.estadoEle == 2, 5));
        Pulsa(Casillas(-1));
        // Right after the gap the board state is negative, so leaving happens in the middle of
        // that sequence.
        Assert.True(Nuevo.estadoEle < 0);
        // For exit 43, button 40 first opens the win exit dialog; 41 returns straight to a new
        // word, state 4, while 43 goes to the main menu, state 1.
        if (salida == 43) { Boton(40); Espera(2); }
        Boton(salida);
        Assert.True(EsperaA(() => Nuevo.estadoEle == 2, 1));
        Assert.Equal(0, Juego.NumParejas);
        Assert.True(EsperaA(() => salida == 41 ? Juego.EstadoControlJuego == 4 : Juego.EstadoControlJuego == 1, 20));
        Assert.False(Visible(MiniNuevo));
        SinExcepciones();
    }

    [Fact]
    public void ElFinDeLaDemoConElTableroRecienCompletadoLoPoneEnReposo()
    {
        GanaPalabra();
        AbreNuevo();
        while (Juego.TiempoDemo - Juego.segunderoDEMO > 20) Host.Step(0.25f);
        // The loop above stepped the engine until at most 20 seconds of demo time remain; three
        // pairs are then matched within that span.
        for (int id = 0; id < 3; id++) { Pulsa(Casillas(id)); Assert.True(EsperaA(() => Nuevo.estadoEle == 2, 5)); }
        // The last pair is held back until under one second remains; the menus then reach state
        // 901 and the board still settles at 2 with its four pairs.
        Assert.True(EsperaA(() => Juego.TiempoDemo - Juego.segunderoDEMO < 1, 20));
        Pulsa(Casillas(3));
        Assert.True(EsperaA(() => Nuevo.estadoEle == 7, 1));
        Assert.True(EsperaA(() => Menus.estadoEle == 901, 5));
        Assert.True(EsperaA(() => Nuevo.estadoEle == 2, 1));
        Assert.Equal(4, Juego.NumParejas);
        Assert.All(Escena.Lee<int[]>(Nuevo, "estadoBoton"), e => Assert.Equal(0, e));
        SinExcepciones();
    }

    [Fact]
    public void ElPositSeAbrePagaUnaParejaSeCierraYSeReabre()
    {
        GanaPalabra();
        Nota(11);
        Assert.True(EsperaA(() => PositListo() && Visible(Posit), 5));
        int pistas = Juego.NumPistasRelax;
        // One matched posit pair adds one relax hint.
        Nota(Notas_(1));
        Assert.Equal(pistas + 1, Juego.NumPistasRelax);
        Assert.True(EsperaA(() => Notas.estadominijuego == 0, 5));
        // Note 10 closes the posit and clears SiMiniJuego1J; note 11 opens it again.
        Nota(10);
        Assert.True(EsperaA(() => !Visible(Posit), 5));
        Assert.False(Juego.SiMiniJuego1J);
        Nota(11);
        Assert.True(EsperaA(() => PositListo(), 5));
        Assert.True(Juego.SiMiniJuego1J);
        SinExcepciones();
    }

    [Fact]
    public void PositNoParejaCuestaTableroCompletoConConfetiYReparte()
    {
        GanaPalabra();
        Nota(11);
        Assert.True(EsperaA(PositListo, 5));
        int monedas = Juego.NumMonedas, pistas = Juego.NumPistasRelax;
        Nota(Notas_(1)[0], Notas_(2)[0]);
        Assert.Equal(monedas - 1, Juego.NumMonedas);
        Assert.True(EsperaA(() => Notas.estadominijuego == 0, 5));
        var antes = Escena.Lee<int[]>(Notas, "posfinal_posit").ToArray();
        // All four pairs are then matched; between pairs the board returns to state 0, but after
        // the fourth it stays in state 4 with confetti, and hints rise by five in total.
        for (int v = 1; v <= 4; v++) { Nota(Notas_(v)); if (v < 4) Assert.True(EsperaA(() => Notas.estadominijuego == 0, 5)); }
        Assert.Equal(pistas + 5, Juego.NumPistasRelax);
        Assert.Equal(4, Notas.estadominijuego);
        Assert.True(Escena.Lee<GameObject>(Notas, "ObjmanejaConfetti").activeSelf);
        Assert.True(EsperaA(() => Notas.estadominijuego == 0, 6));
        Assert.False(Escena.Lee<GameObject>(Notas, "ObjmanejaConfetti").activeSelf);
        Assert.All(Escena.Lee<int[]>(Notas, "EstadoCasilla"), e => Assert.Equal(0, e));
        Assert.Equal(new[] { 0, 1, 1, 2, 2, 3, 3, 4, 4 }, Escena.Lee<int[]>(Notas, "posfinal_posit").OrderBy(v => v));
        SinExcepciones();
    }

    [Fact]
    public void LaTrampaDelPositTraeElPanelPerdidoYLaPartidaSigue()
    {
        GanaPalabra();
        Nota(11);
        Assert.True(EsperaA(PositListo, 5));
        int monedas = Juego.NumMonedas;
        // The trap costs a coin, hides the posit and shows lost panel 14; while that panel is up,
        // note 11 does not reopen the posit.
        Nota(Notas_(0));
        Assert.Equal(monedas - 1, Juego.NumMonedas);
        Assert.True(EsperaA(() => Visible(LostPosit) && !Visible(Posit), 5));
        Nota(11);
        Espera(1);
        Assert.False(Visible(Posit));
        // quitaMenu_ini closes the lost panel; after moving to the next word with 41 the posit
        // opens and plays again.
        Ejecuta("ControlaMiniJuego.quitaMenu_ini");
        Assert.True(EsperaA(() => !Visible(LostPosit), 5));
        Boton(41);
        Assert.True(EsperaA(() => Juego.EstadoControlJuego == 4, 20));
        Nota(11);
        Assert.True(EsperaA(() => PositListo() && Notas.estadominijuego == 0, 5));
        Nota(Notas_(1));
        Assert.True(EsperaA(() => Notas.estadominijuego == 0, 5));
        SinExcepciones();
    }

    [Fact]
    public void SinMonedasElPositMuestraSuPanelYNoSeAbre()
    {
        GanaPalabra();
        Nota(11);
        Assert.True(EsperaA(PositListo, 5));
        // Coins are spent one mismatch at a time; the wait also accepts zero coins, since the
        // board need not return to state 0 after the last one.
        while (Juego.NumMonedas > 0)
        {
            Nota(Notas_(1)[0], Notas_(2)[0]);
            Assert.True(EsperaA(() => Notas.estadominijuego == 0 || Juego.NumMonedas == 0, 5));
        }
        var lost = Escena.Lee<GameObject[]>(Notas, "MenuLostminigame");
        Assert.True(EsperaA(() => Visible(LostPosit) && !Visible(Posit), 5));
        // With no coins left, the lost panel shows its entries 9 and 10 and not 7, and note 11 no
        // longer opens the posit.
        Assert.True(lost[9].activeSelf && lost[10].activeSelf && !lost[7].activeSelf);
        Ejecuta("ControlaMiniJuego.quitaMenu_ini");
        Nota(11);
        Espera(2);
        Assert.False(Visible(Posit));
        SinExcepciones();
    }
}
