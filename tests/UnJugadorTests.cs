// One-player game: options, letters, hints, timed mode, solving and losing a word, leaving.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Plays single words from the options page on. Juega chooses a language, can switch on timed mode,
/// and starts play; letters are sent by index into StringsLetras, where Ausentes lists the letters
/// absent from the chosen word, and Resuelve sends the word's distinct letters until no dash is
/// left. Tests then read the hidden word, misses, score, coins, hints and panels through
/// ControlJuego and the shared scene helpers.
/// </summary>
public class UnJugadorTests : Escenario
{
    const int Principal = 2, Opc1Jug = 3, Win1JugGeneral = 8, SalirSNMWin1Jug = 9, GameOver1Jug = 10, SalirSNMJuego1Jug = 6;

    static string[] Letras => Escena.Lee<string[]>(Juego, "StringsLetras");
    static int Indice(char letra) => System.Array.FindIndex(Letras, l => l[0] == letra);
    /// <summary>
    /// Indices run 0 to 26, one per letter button, so each index in Ausentes counts as a miss when
    /// pressed.
    /// </summary>
    static int[] Ausentes => Enumerable.Range(0, 27).Where(i => !Juego.PalabraElegida1.Contains(Letras[i][0])).ToArray();

    /// <summary>From the main menu: options, then play; waits until the game takes letters.</summary>
    static void Juega(int idioma = 1, bool contrarreloj = false)
    {
        EligeIdioma(idioma);
        Boton(10);
        Espera(1);
        // Timed mode is toggle 8 for Spanish and 9 for English, confirmed with button 26.
        if (contrarreloj) { Ejecuta("toggle Toggle_Opciones1J " + (8 + idioma - 1)); Boton(26); }
        Boton(21);
        Assert.True(EsperaA(() => Juego.EstadoControlJuego == 4));
    }

    static void Pulsa(int letra) => Ejecuta("ControlJuego.lee_botonLetraJ " + letra);

    static void Resuelve()
    {
        foreach (var c in Juego.PalabraElegida1.Distinct().ToArray())
            if (Juego.PalabraOcultaG.Contains('-')) Pulsa(Indice(c));
    }

    [Fact]
    public void LasOpcionesMuestranLoElegidoYVuelven()
    {
        EligeIdioma(1);
        Boton(10);
        Espera(1);
        Assert.True(Visible(Opc1Jug));
        var toggles = Escena.Lee<Toggle[]>(Menus, "Toggle_Opciones1J");
        Assert.True(toggles[4].isOn);
        Assert.False(toggles[8].isOn);
        // After button 24 the time per turn is 30 in relax mode, and 45 once toggle 8 and button
        // 26 have turned relax mode off.
        Boton(24);
        Assert.Equal(30, Juego.TiempoxTurno);
        Ejecuta("toggle Toggle_Opciones1J 8");
        Boton(26);
        Assert.True(Juego.SinModoRelax);
        Boton(24);
        Assert.Equal(45, Juego.TiempoxTurno);
        Ejecuta("type TMP_Textos_GENERAL 6 ana");
        Boton(20);
        Espera(1);
        Assert.True(Visible(Principal));
        Boton(10);
        Espera(1);
        Boton(21);
        Assert.True(EsperaA(() => Juego.EstadoControlJuego == 4));
        Assert.Equal("ANA", Juego.Nombre1Jug);
        SinExcepciones();
    }

    [Fact]
    public void UnNombreConEnePoneUnaFichaPorLetra()
    {
        EligeIdioma(1);
        Boton(10);
        Espera(1);
        Ejecuta("type TMP_Textos_GENERAL 6 ñoño");
        Boton(21);
        var cartel = Escena.Lee<GameObject[]>(Escena.Plataforma1, "ObjMarcadores")[9].GetComponent<ManejaMarcadorNombre1J>();
        Assert.True(EsperaA(() => cartel.EstadoEle == 4, 10));
        var papito = Escena.Lee<GameObject>(cartel, "CartelPapito").transform;
        // The name ñoño gets one child per letter under the sign, four in all, Ñ included.
        Assert.Equal(4, papito.gameObject.GetComponentsInChildren<Transform>().Count(t => t.parent == papito));
        SinExcepciones();
    }

    [Fact]
    public void SinLasPalabrasMasUsadasSeEligeEnLaListaEntera()
    {
        int todas = Escena.Lineas("palabras_es.txt");
        // The length table's first entry is set to the Spanish line count less 100 and its third
        // to 100; with toggle 10 set, the search count must equal the whole Spanish list.
        Escena.Pon(Juego, "longDic", new[] { todas - 100, Escena.Lineas("palabras_en.txt"), 100, 0 });
        EligeIdioma(1);
        Assert.Equal(todas, Juego.PalabrasFin0.Length);
        Boton(10);
        Espera(1);
        Ejecuta("toggle Toggle_Opciones1J 10");
        Boton(21);
        Assert.True(EsperaA(() => Juego.EstadoControlJuego == 4));
        Assert.Equal(todas, Escena.Lee<int>(Juego, "numpalabrasDicBusq"));
        SinExcepciones();
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    public void UnaLetraDescubreTodasSusCopiasYUnaAusenteEsFallo(int idioma)
    {
        Juega(idioma);
        var palabra = Juego.PalabraElegida1;
        // The hidden word starts with its vowels shown and a dash for every other letter; one
        // consonant press reveals each copy of it.
        Assert.Equal(new string(palabra.Select(c => "AEIOU".Contains(c) ? c : '-').ToArray()), Juego.PalabraOcultaG);
        var consonante = palabra.First(c => !"AEIOU".Contains(c));
        Pulsa(Indice(consonante));
        Assert.Equal(new string(palabra.Select(c => "AEIOU".Contains(c) || c == consonante ? c : '-').ToArray()), Juego.PalabraOcultaG);
        var mostrada = idioma == 1 ? Juego.PalabraOcultaG2 : Juego.PalabraOcultaG;
        // Spanish shows PalabraOcultaG2 at text 4 and English shows PalabraOcultaG at text 5; in
        // Spanish the revealed places take the letter of PalabraElegida2.
        Assert.Equal(mostrada, Texto(4 + idioma - 1));
        if (idioma == 1)
            Assert.All(Enumerable.Range(0, palabra.Length).Where(i => palabra[i] == consonante), i => Assert.Equal(Juego.PalabraElegida2[i], mostrada[i]));
        Assert.Equal(0, Juego.numFallos);
        // An absent letter adds one miss, is stored as the first entry of LetrasFallos and scores
        // nothing in relax mode.
        Pulsa(Ausentes[0]);
        Assert.Equal(1, Juego.numFallos);
        Assert.Equal(Ausentes[0], Juego.LetrasFallos[0]);
        Assert.Equal(0, Juego.puntuacion1J);
        SinExcepciones();
    }

    [Fact]
    public void ElPrimerTableroDeUnaPalabraConAcentosLosMuestra()
    {
        Juega();
        // Up to 30 words are solved, moving on with 41, until one has differing forms, which then
        // shows as PalabraOcultaG2 at text 4.
        for (int n = 0; n < 30 && Juego.PalabraElegida2 == Juego.PalabraElegida1; n++)
        {
            Resuelve();
            Assert.True(EsperaA(() => Visible(Win1JugGeneral), 15));
            Boton(41);
            Assert.True(EsperaA(() => Juego.EstadoControlJuego == 4, 20));
        }
        Assert.NotEqual(Juego.PalabraElegida1, Juego.PalabraElegida2);
        Assert.Equal(Juego.PalabraOcultaG2, Texto(4));
        SinExcepciones();
    }

    [Fact]
    public void LaPistaEnRelaxGastaUnaPistaYDescubreUnaLetra()
    {
        Juega();
        Assert.Equal(1, Juego.NumPistasRelax);
        int ocultas = Juego.PalabraOcultaG.Count(c => c == '-');
        // Relax starts with one hint; button 5 spends it and reveals at least one letter without
        // counting a miss.
        Boton(5);
        Assert.Equal(0, Juego.NumPistasRelax);
        Assert.True(Juego.PalabraOcultaG.Count(c => c == '-') < ocultas);
        Assert.Equal(0, Juego.numFallos);
        SinExcepciones();
    }

    [Fact]
    public void ElRelojDeLaPistaCuentaAtrasYLuegoMuestraQueVencio()
    {
        EligeIdioma(1);
        Boton(10);
        Espera(1);
        Boton(21);
        var reloj = Escena.Lee<GameObject[]>(Juego, "Obj_BotonPistas")[0].GetComponent<MueveRelojPista>();
        Assert.True(EsperaA(() => reloj.estadoEle == 3, 5));
        Espera(1);
        // One second after the hint clock reaches state 3, its text reads between 1 and 10; it
        // later reaches state 5 and shows group 2.
        Assert.InRange(float.Parse(Escena.Lee<TMPro.TextMeshProUGUI[]>(reloj, "TMP_Textos_Gen")[0].text), 1f, 10f);
        Assert.True(EsperaA(() => reloj.estadoEle == 5, 10));
        Assert.True(Escena.Lee<GameObject[]>(reloj, "ObjGrupoRelojPista")[2].activeSelf);
        SinExcepciones();
    }

    [Fact]
    public void ContrarrelojPuntuaPistaCuestaYElRelojCuentaFallo()
    {
        Juega(contrarreloj: true);
        Assert.True(Juego.SinModoRelax);
        var palabra = Juego.PalabraElegida1;
        var letra = palabra.First(c => !"AEIOU".Contains(c));
        int copias = palabra.Count(c => c == letra);
        Pulsa(Indice(letra));
        // A hit in timed mode scores 1000 per copy plus 30 * 77 / 30, which is 77 in integer
        // arithmetic, so a letter found twice gives 2077.
        Assert.Equal(1000 * copias + 30 * 77 / 30, Juego.puntuacion1J);
        var cartel = Escena.Lee<GameObject[]>(Escena.Plataforma1, "ObjMarcadores")[3].GetComponent<MueveCartelPuntuacion>();
        var cifras = Escena.Lee<GameObject[]>(cartel, "Cifras");
        var sitios = Escena.Lee<GameObject[]>(cartel, "PosNumeros");
        // Digit i of the score sign sits at slot 10 - i, so digit 0 is at slot 10 and digit 9 at
        // slot 1.
        Assert.All(Enumerable.Range(0, 10), i => Assert.True(Vector3.Distance(sitios[10 - i].transform.position, cifras[i].transform.position) < 0.01f));
        int puntos = Juego.puntuacion1J, precio = Juego.PrecioPista;
        Boton(5);
        Assert.Equal(System.Math.Max(0, puntos - precio), Juego.puntuacion1J);
        // A hint takes its price from the score, never going below 0, and the next price grows by
        // 50 plus 15 per full hundred left: at 977 points the rise is 185.
        Assert.Equal(precio + 50 + Juego.puntuacion1J / 100 * 15, Juego.PrecioPista);
        if (Juego.PalabraOcultaG.Contains('-'))
        {
            // If letters remain, one turn running out counts a miss stored as 27, past the 0 to 26
            // letter range, and the turn clock is back near a full turn.
            Espera(Juego.TiempoxTurno + 1);
            Assert.Equal(1, Juego.numFallos);
            Assert.Equal(27, Juego.LetrasFallos[0]);
            Assert.InRange(Juego.tiempoJuego1J, Juego.TiempoxTurno - 2, Juego.TiempoxTurno);
        }
        SinExcepciones();
    }

    [Fact]
    public void ResolverPagaMonedasMuestraFraseYSigueLaPartida()
    {
        Juega();
        Pulsa(Ausentes[0]);
        Pulsa(Ausentes[1]);
        Resuelve();
        // Solving after two misses gives 8 coins and no perfect; the next word solved with no
        // misses adds 10 coins, reaching 18, and counts one perfect.
        Assert.Equal(8, Juego.NumMonedas);
        Assert.Equal(1, Juego.NumPalabrasAcer1JPun);
        Assert.Equal(0, Juego.NumPerfect1JP);
        Assert.True(EsperaA(() => Visible(Win1JugGeneral), 15));
        Assert.Equal(Juego.PalabraElegida2, Texto(20));
        Assert.True(EsperaA(() => Texto(30) != "", 5));
        Assert.Contains(Texto(30), Escena.VozES.Said);
        Assert.Contains("PALABRAS: 1", string.Join(" ", Escena.Lee<TMPro.TextMeshPro[]>(Escena.PizarraMax, "refTextosPizarra").Select(t => t.text)));
        var anterior = Juego.PalabraElegida1;
        Boton(41);
        Assert.True(EsperaA(() => Juego.EstadoControlJuego == 4, 20));
        Assert.Equal(8, Juego.NumMonedas);
        Assert.Equal(0, Juego.numFallos);
        Resuelve();
        Assert.Equal(18, Juego.NumMonedas);
        Assert.Equal(1, Juego.NumPerfect1JP);
        Assert.True(EsperaA(() => Visible(Win1JugGeneral), 15));
        // Button 40 opens the win exit dialog, 42 closes it, and 43 from a reopened dialog goes
        // back to the main menu.
        Boton(40);
        Assert.True(EsperaA(() => Visible(SalirSNMWin1Jug), 5));
        Boton(42);
        Espera(2);
        Boton(40);
        Espera(2);
        Boton(43);
        Assert.True(EsperaA(() => Juego.EstadoControlJuego == 1 && Visible(Principal), 20));
        SinExcepciones();
    }

    [Fact]
    public void MonedasTopeEn999YContrarrelojSumaBonoDeLongitud()
    {
        Juega(contrarreloj: true);
        Juego.NumMonedas = 995;
        Resuelve();
        Assert.Equal(999, Juego.NumMonedas);
        Assert.Equal(1, Juego.NumPerfect1JP);
        // The score bound uses integer division: with 30 seconds per turn, 1000 / 30 is 33, so a
        // six-letter word needs at least 9 * 33 + 1000 = 1297.
        Assert.True(Juego.puntuacion1J >= (15 - Juego.PalabraElegida1.Length) * (1000 / Juego.TiempoxTurno) + 1000);
        SinExcepciones();
    }

    [Fact]
    public void ElDecimoFalloMuestraLaPalabraYPermiteReintentar()
    {
        Juega();
        var palabra = Juego.PalabraElegida2;
        foreach (var letra in Ausentes.Take(9)) Pulsa(letra);
        Assert.Equal(9, Juego.numFallos);
        Assert.False(Visible(GameOver1Jug));
        // Nine misses leave play running; the tenth brings the game-over panel with the word at
        // text 8.
        Pulsa(Ausentes[9]);
        Assert.True(EsperaA(() => Visible(GameOver1Jug), 15));
        Assert.Equal(palabra, Texto(8));
        // Buttons 60 and 61 each open a link, the first ending in the word; button 121 retries
        // with a new word and no misses.
        Boton(60);
        Assert.EndsWith("/" + Juego.PalabraElegida1, Application.OpenedURLs[0]);
        Boton(61);
        Assert.Equal(2, Application.OpenedURLs.Count);
        Boton(121);
        Assert.True(EsperaA(() => Juego.EstadoControlJuego == 4, 20));
        Assert.Equal(0, Juego.numFallos);
        Assert.NotEqual(palabra, Juego.PalabraElegida2);
        SinExcepciones();
    }

    [Fact]
    public void TrasPerderVolverAlMenu()
    {
        Juega();
        foreach (var letra in Ausentes.Take(10)) Pulsa(letra);
        Assert.True(EsperaA(() => Visible(GameOver1Jug), 15));
        Boton(50);
        Assert.True(EsperaA(() => Juego.EstadoControlJuego == 1 && Visible(Principal), 20));
        SinExcepciones();
    }

    [Fact]
    public void SalirDuranteLaPartidaPausaYVuelveOTermina()
    {
        Juega();
        Boton(30);
        Assert.True(EsperaA(() => Visible(SalirSNMJuego1Jug), 5));
        // While the exit dialog from button 30 is up the relax clock stands still; 32 resumes play
        // and 31 leaves.
        float jugado = Juego.segunderoJPartidaRelax;
        Espera(2);
        Assert.Equal(jugado, Juego.segunderoJPartidaRelax);
        Boton(32);
        Assert.True(EsperaA(() => Juego.EstadoControlJuego == 4, 10));
        Pulsa(Ausentes[0]);
        Assert.Equal(1, Juego.numFallos);
        Boton(30);
        Espera(2);
        Boton(31);
        Assert.True(EsperaA(() => Juego.EstadoControlJuego == 1 && Visible(Principal), 20));
        SinExcepciones();
    }
}
