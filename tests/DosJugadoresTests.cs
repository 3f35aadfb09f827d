// The two-player game: the three option pages, the start, a turn, rounds and the end back at the
// main menu, then its rules (turn passing, pot, round count, ten misses).
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;

public class DosJugadoresTests : Escenario
{
    /// <summary>
    /// Letter codes are indices in this string, so 'Ñ' is 26. Letra sends (player + 1) * 100 +
    /// index; for example, 'C' typed by the second player (turn 1) is 202.
    /// </summary>
    const string Abc = "ABCDEFGHIJKLMNOPQRSTUVWXYZÑ";
    /// <summary>
    /// Panel indices for Visible. Juego2Jug1j and MTurno2j1j are the first player's panels, and
    /// adding TurnoActual2jug selects the second player's.
    /// </summary>
    const int Principal = 2, Opc2Part1 = 15, Opc2Part2 = 16, Opc2Part3 = 17, Juego2Jug1j = 20, MTurno2j1j = 24, BannerTurno = 27;
    string palabra, usadas;

    static GameObject Marcador(int i) => Escena.Lee<GameObject[]>(Escena.Plataforma2, "ObjMarcadores")[i];
    static string Texto2J(int i) => Escena.Lee<TextMeshProUGUI[]>(Menus, "TMP_Textos_GENERAL2JUG")[i].text;
    /// <summary>
    /// This is the misses table of a player's sign: marker 9 for player 0, marker 10 for player 1.
    /// </summary>
    static int[] FallosEnCartel(int jugador) => Escena.Lee<int[]>(Marcador(9 + jugador).GetComponent<MueveMFallosLetras_2Jug>(), "tablaFallos");
    /// <summary>
    /// State 2017 is taken as a turn in progress, and most waits below poll it.
    /// </summary>
    static bool Jugando() => Juego.EstadoControlJuego == 2017;

    /// <summary>Main menu, pages 1 to 3 with the given buttons of pages 2 and 3, start; waits for the first turn.</summary>
    static void Empieza(int idioma, int[] pagina2, params int[] pagina3)
    {
        EligeIdioma(idioma);
        Boton(11);
        Assert.True(EsperaA(() => Juego.EstadoControlJuego == 2006));
        Boton(13);
        // Button 8 of page 2 is the timer toggle, whose index shifts with IncIdioma. Every other
        // button goes through ClickBoton_accion, and maneja_opciones 8 runs once after all of them
        // when the toggle was among them.
        foreach (var b in pagina2) Ejecuta(b == 8 ? "toggle Toggle_Opciones2J " + (6 + Juego.IncIdioma) : "CONTROLAtodosMENUS.ClickBoton_accion " + b);
        if (pagina2.Contains(8)) Ejecuta("CONTROLAtodosMENUS.maneja_opciones 8");
        Boton(15);
        foreach (var b in pagina3) Boton(b);
        Assert.True(EsperaA(() => Juego.EstadoControlJuego == 2007));
        Boton(400);
        Assert.True(EsperaA(Jugando, 40));
    }

    /// <summary>
    /// Relax sends no page-2 button, so those options stay as the page opens.
    /// </summary>
    static readonly int[] Relax = { }, Cronometrado = { 8, 211, 211 }; // timed, 10 s a turn

    /// <summary>The current player types a letter of the word (hit) or one not in it (miss).</summary>
    char Letra(bool acierta)
    {
        if (palabra != Juego.PalabraElegida12Jug) { palabra = Juego.PalabraElegida12Jug; usadas = ""; }
        // A hit takes the letter at the first '-' of the hidden word, so each hit uncovers at
        // least that place. A miss takes the first letter of Abc that is neither in the word nor
        // typed on it yet, so misses on one word never repeat.
        char c = acierta ? palabra[Juego.PalabraOcultaG_2Jug.IndexOf('-')] : Abc.First(x => !palabra.Contains(x) && !usadas.Contains(x));
        usadas += c;
        Ejecuta("ControlJuego.lee_botonLetraJ2J " + ((Juego.TurnoActual2jug + 1) * 100 + Abc.IndexOf(c)));
        return c;
    }

    void Resuelve()
    {
        while (Juego.PalabraOcultaG_2Jug.Contains('-')) Letra(true);
    }

    static void EsperaTiempo()
    {
        // This runs at most 400 steps of 0.25 s, that is 100 s of game time, and stops as soon as
        // the turn ends.
        for (int t = 0; t < 400 && Jugando(); t++) Host.Step(0.25f);
    }

    [Fact]
    public void LasTresPaginasGuardanSusOpcionesYVolverLlevaAlMenu()
    {
        EligeIdioma(1);
        Boton(11);
        Assert.True(EsperaA(() => Visible(Opc2Part1) && Juego.EstadoControlJuego == 2006));
        Ejecuta("type TMP_Textos_GENERAL2JUG 0 ana");
        Ejecuta("type TMP_Textos_GENERAL2JUG 2 luis");
        // These values are read before the buttons so the asserts can check one step forward:
        // scenery cycles modulo 4 and gallows modulo 8, so for example 3 goes to 0.
        int escenario = Juego.tipoescenario, horca = Juego.tipohorca2j;
        Boton(202);
        Boton(206);
        Boton(215);
        Assert.True(EsperaA(() => Menus.estadoEle == 201));
        Assert.Equal((escenario + 1) % 4, Juego.tipoescenario);
        Assert.Equal((horca + 1) % 8, Juego.tipohorca2j);
        Assert.True(Juego.SiTipoPalabraOHorca2Jug);
        Boton(13);
        Assert.True(EsperaA(() => Visible(Opc2Part2)));
        Assert.Equal(("ANA", "LUIS"), (Juego.Nombre1Jug2Jug, Juego.Nombre2Jug2Jug));
        Ejecuta("toggle Toggle_Opciones2J 6");
        Ejecuta("CONTROLAtodosMENUS.maneja_opciones 8");
        Boton(210);
        // Timed mode with 45 s a turn, shown in three digits as 045.
        Assert.Equal((true, 45, "045"), (Juego.SinModoRelax2Jug, Juego.TiempoxTurno2Jug, Texto2J(8)));
        Boton(14);
        Assert.True(EsperaA(() => Visible(Opc2Part1)));
        Boton(13);
        Boton(15);
        Assert.True(EsperaA(() => Visible(Opc2Part3)));
        Boton(222);
        Boton(231);
        Boton(240);
        Boton(250);
        // Page-3 buttons 222, 231, 240 and 250 give start type 2, next-round type 1, five rounds
        // and repeat count 0.
        Assert.Equal((2, 1, 5, 0), (Juego.TipoStart2jug, Juego.TipoNextRound2Jug, Juego.NumRondas2jug, Juego.NumRepiteLetra2Jug));
        Boton(16);
        Assert.True(EsperaA(() => Visible(Opc2Part2)));
        Assert.True(Juego.SinModoRelax2Jug);
        Boton(14);
        Assert.True(EsperaA(() => Visible(Opc2Part1)));
        Boton(12);
        Assert.True(EsperaA(() => Juego.EstadoControlJuego == 1 && Visible(Principal), 20));
        SinExcepciones();
    }

    [Fact]
    public void VolverAlMenuMientrasCambiaLaHorcaNoRompeNada()
    {
        EligeIdioma(1);
        Boton(11);
        Assert.True(EsperaA(() => Juego.EstadoControlJuego == 2006));
        // Button 204 starts a gallows change, and button 12 leaves at once, before the change
        // ends.
        Boton(204);
        Boton(12);
        Assert.True(EsperaA(() => Juego.EstadoControlJuego == 1 && Visible(Principal), 20));
        SinExcepciones();
    }

    [Theory]
    [InlineData(220, 0)]
    [InlineData(221, 1)]
    [InlineData(222, -1)] // the roulette: state 7 gives player 1, 8 player 2
    public void LaPartidaEmpiezaConUnaPalabraYElJugadorElegido(int boton, int turno)
    {
        EligeIdioma(1);
        Boton(11);
        Assert.True(EsperaA(() => Juego.EstadoControlJuego == 2006));
        Boton(13);
        Boton(15);
        Boton(boton);
        Assert.True(EsperaA(() => Juego.EstadoControlJuego == 2007));
        Boton(400);
        Assert.True(EsperaA(() => Juego.EstadoControlJuego == 2014, 20));
        if (turno == -1) turno = Marcador(1).GetComponent<MANEJAruleta>().EstadoEle - 7;
        Assert.Equal(turno, Juego.TurnoActual2jug);
        Assert.True(EsperaA(() => Visible(MTurno2j1j + turno), 2));
        Assert.True(EsperaA(Jugando, 20));
        Assert.Equal("RONDA NÚMERO: 1 DE 3.", Texto2J(14));
        Assert.True(EsperaA(() => Visible(Juego2Jug1j + turno), 2));
        Assert.True(Juego.PalabraElegida12Jug.Length >= 9);
        Assert.Equal(new string('-', Juego.PalabraElegida12Jug.Length), Juego.PalabraOcultaG_2Jug);
        Assert.Equal(3, Marcador(0).GetComponent<ManejaCartelPalabraO_2J>().estadoEle);
        SinExcepciones();
    }

    [Fact]
    public void UnAciertoPoneLasLetrasYUnFalloLaMarcaYPasaElTurno()
    {
        Empieza(2, Cronometrado, 220);
        char c = Letra(true);
        Espera(2);
        // The active letters on the board must equal the count of c in the word, for example two
        // for a word with two of that letter, and each must be in state 3.
        var enTablero = Escena.Busca(typeof(MueveLetraPalabra2J), true).Where(l => l.gameObject.activeInHierarchy).ToList();
        Assert.Equal(Juego.PalabraElegida12Jug.Count(x => x == c), enTablero.Count);
        Assert.All(enTablero, l => Assert.Equal(3, ((MueveLetraPalabra2J)l).EstadoEle));
        Assert.True(Juego.puntuacion1J2Jug >= 1000);
        Assert.True(Jugando());
        c = Letra(false);
        // The first miss is stored as the letter's index in player 0's table, puts one coin in the
        // pot and hands the turn to player 1.
        Assert.Equal(Abc.IndexOf(c), FallosEnCartel(0)[0]);
        Assert.Equal(1, Juego.NumMonedasBoten2Jug);
        Assert.True(EsperaA(() => Visible(BannerTurno), 2));
        Assert.True(EsperaA(Jugando, 10));
        Assert.Equal(1, Juego.TurnoActual2jug);
        Assert.True(EsperaA(() => Visible(Juego2Jug1j + 1), 2));
        SinExcepciones();
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    public void UnaPartidaDeDosRondasTerminaEnElMenuPrincipal(int idioma)
    {
        // On page 3, 241 gives two rounds, 220 lets player 0 begin and 231 makes the next round
        // open with the other player.
        Empieza(idioma, Cronometrado, 241, 220, 231);
        Assert.Equal(2, Juego.NumRondas2jug);
        // Round 1: player 0 hits and then misses, player 1 misses, and player 0 solves. Round 2
        // opens with player 1, who lets the timer run out, and player 0 solves. That gives words 2
        // to 0 and misses 1 to 2, as asserted below.
        Letra(true);
        Letra(false);
        Assert.True(EsperaA(Jugando, 10));
        Letra(false);
        Assert.True(EsperaA(Jugando, 10));
        Resuelve();
        Assert.True(EsperaA(() => Jugando() && Juego.NumRondaActual == 1, 30));
        Assert.Equal(1, Juego.TurnoActual2jug);
        EsperaTiempo();
        Assert.True(EsperaA(Jugando, 10));
        Resuelve();
        // State 2052 ends the game. The win group on marker 20 reaches state 2 and is back at 0
        // once the main menu shows.
        Assert.True(EsperaA(() => Juego.EstadoControlJuego == 2052, 10));
        Assert.Equal((2, 0, 1, 2), (Juego.NumPalabrasAcer1J2J, Juego.NumPalabrasAcer2J2J, Juego.numFallos2J1J, Juego.numFallos2J2J));
        Assert.True(EsperaA(() => Marcador(20).GetComponent<ManejaGRUPOwin2JUG>().EstadoEle == 2, 2));
        Assert.True(EsperaA(() => Juego.EstadoControlJuego == 1 && Visible(Principal), 30));
        Assert.Equal(0, Marcador(20).GetComponent<ManejaGRUPOwin2JUG>().EstadoEle);
        SinExcepciones();
    }

    [Fact]
    public void ElTurnoPasaAlFallarYAlAcabarseElTiempoYCadaFalloVaAlBote()
    {
        Empieza(1, Cronometrado, 220);
        // Player 0 runs out of time, so the turn and the turn count pass to player 1 and 1, and
        // the turn clock restarts below one second.
        EsperaTiempo();
        Assert.True(EsperaA(Jugando, 10));
        Assert.Equal((1, 1), (Juego.TurnoActual2jug, Juego.NumTurnoJ2j));
        Assert.True(Juego.segunderoTurno2J < 1);
        EsperaTiempo();
        Assert.True(EsperaA(Jugando, 10));
        // This is gallows set 2 of the platform, and within it the gallows of type tipohorca1j.
        var horcas = Escena.Lee<GameObject[]>(Escena.Plataforma2, "ObjHorcasOpc2j")[2].GetComponent<ManejaCHorca2Jug>();
        var horca = Escena.Lee<GameObject[]>(horcas, "Horcas2Jtipo")[Juego.tipohorca1j].GetComponent<MueveHorca2Jug>();
        Assert.Equal(1, Escena.Lee<int>(horca, "EstadoHorca")); // its miss shown, the next part blinking
        char c = Letra(false);
        Assert.True(EsperaA(Jugando, 10));
        // Time-outs count as misses. Player 0's time-out, player 1's time-out and player 0's typed
        // miss make three turns passed, misses of 2 and 1, and three coins in the pot.
        Assert.Equal((1, 3, 2, 1), (Juego.TurnoActual2jug, Juego.NumTurnoJ2j, Juego.numFallos2J1J, Juego.numFallos2J2J));
        // A time-out miss is stored as -1, a typed miss as the letter's index.
        Assert.Equal(new[] { -1, Abc.IndexOf(c) }, FallosEnCartel(0).Take(2));
        Assert.Equal(-1, FallosEnCartel(1)[0]);
        Assert.Equal(3, Juego.NumMonedasBoten2Jug);
        var bote = Escena.Lee<GameObject[]>(Marcador(19).GetComponent<ManejaBaulMonedasBote>(), "ObjBaulDependientes")[3];
        Assert.Equal(3, Escena.Lee<int>(bote.GetComponent<ManejaCartelMonedas2Jug>(), "valorMarcador"));
        SinExcepciones();
    }

    [Fact]
    public void UnAciertoMantieneElTurnoYReiniciaSuReloj()
    {
        Empieza(1, Cronometrado, 221);
        // With 10 s a turn, three hits 8 s apart plus 8 s more make 32 s. The turn survives only
        // if every hit restarts its clock, so no turn passes, no miss is counted and no coin is
        // added.
        for (int i = 0; i < 3; i++)
        {
            Espera(8);
            Letra(true);
        }
        Espera(8);
        Assert.True(Jugando());
        Assert.Equal((1, 0, 0, 0), (Juego.TurnoActual2jug, Juego.NumTurnoJ2j, Juego.numFallos2J2J, Juego.NumMonedasBoten2Jug));
        SinExcepciones();
    }

    [Theory]
    [InlineData(230, 1)] // the same player as this round
    [InlineData(231, 0)] // the other one
    [InlineData(232, -1)] // the roulette
    public void LaRondaGanadaCuentaYLaSiguienteEmpiezaSegunLaRegla(int regla, int turno)
    {
        Empieza(1, Relax, 221, regla);
        // Player 1 misses and player 0 solves, so round one goes to player 0, and that miss and
        // its coin carry into round two.
        Letra(false);
        Assert.True(EsperaA(Jugando, 10));
        Resuelve();
        Assert.True(EsperaA(() => Juego.EstadoControlJuego == 2014, 30));
        Assert.Equal((1, 1, 0), (Juego.NumRondaActual, Juego.NumPalabrasAcer1J2J, Juego.NumPalabrasAcer2J2J));
        if (turno == -1) turno = Marcador(1).GetComponent<MANEJAruleta>().EstadoEle - 7;
        Assert.Equal(turno, Juego.TurnoActual2jug);
        Assert.True(EsperaA(Jugando, 20));
        Assert.Equal("RONDA NÚMERO: 2 DE 3.", Texto2J(14));
        Assert.Equal(new string('-', Juego.PalabraElegida12Jug.Length), Juego.PalabraOcultaG_2Jug);
        Assert.Equal((1, 1), (Juego.numFallos2J2J, Juego.NumMonedasBoten2Jug));
        SinExcepciones();
    }

    /// <summary>The three digits that a sign lights, ten objects a place.</summary>
    static string Cifras(Component cartel, string campo) =>
        string.Concat(Enumerable.Range(0, 3).Select(i => System.Array.FindIndex(Escena.Lee<GameObject[]>(cartel, campo), 10 * i, 10, o => o.activeSelf) - 10 * i));

    [Fact]
    public void LaNuevaRondaEsUnTurnoNuevoSorteaConSuMensajeYPoneLosCartelesAlDia()
    {
        Empieza(1, Relax, 220, 232);
        // Player 0 misses and player 1 solves, so the roulette draws round two's starter. While it
        // runs, the platform is in state 13.
        Letra(false);
        Assert.True(EsperaA(Jugando, 10));
        Resuelve();
        var pizarra = Escena.Lee<GameObject[]>(Marcador(22).GetComponent<ControlPizarrasGen2jug>(), "objPizarras")[0];
        Assert.True(EsperaA(() => Escena.Plataforma2.estadoEle == 13, 30));
        Assert.Equal("SORTEANDO TURNO", Escena.Lee<TextMeshPro[]>(pizarra.GetComponent<ManejaPizarra2Jug>(), "refTextosPizarra")[2].text);
        Assert.True(EsperaA(Jugando, 30));
        // The new round's first turn is turn 3 of the game, after player 0's and player 1's turns.
        Assert.Equal("TURNO NÚMERO: 3.", Texto2J(20));
        Assert.Equal(("000", "001"), (Cifras(Marcador(4).GetComponent<MueveCartelNTurno2J>(), "CifrasNpMarca"), Cifras(Marcador(5).GetComponent<MueveCartelNTurno2J>(), "CifrasNpMarca")));
        var rondas = Marcador(8).GetComponent<MueveCartelNturnosGeneral>();
        Assert.Equal(("002", "003"), (Cifras(rondas, "CifrasNpMarca1"), Cifras(rondas, "CifrasNpMarca2")));
        SinExcepciones();
    }

    [Fact]
    public void ElDecimoFalloAcabaLaPartida()
    {
        Empieza(1, Cronometrado, 220);
        // Every turn runs out, so misses alternate. Player 0, who began, reaches ten on the
        // nineteenth time-out, with player 1 at nine and the turn at player 1.
        while (Juego.numFallos2J1J < 10)
        {
            Assert.True(Jugando());
            EsperaTiempo();
            // A time-out either starts the next turn or, on the tenth miss, ends the game in state
            // 2052.
            Assert.True(EsperaA(() => Jugando() || Juego.EstadoControlJuego == 2052, 10));
        }
        Assert.Equal((9, 1), (Juego.numFallos2J2J, Juego.TurnoActual2jug));
        Assert.True(EsperaA(() => Escena.Lee<GameObject[]>(Marcador(11).GetComponent<ManejaMarcaFallos2JUG>(), "ObjCifras")[11].activeSelf, 2));
        Assert.True(EsperaA(() => Marcador(21).GetComponent<ManejaGRUPOwin2JUG>().EstadoEle == 2, 2));
        Assert.True(EsperaA(() => Juego.EstadoControlJuego == 1 && Visible(Principal), 30));
        SinExcepciones();
    }
}
