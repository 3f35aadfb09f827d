// Sound and speech: the sound page, music that follows the game, effects and letter sounds, the voices.
using System.Linq;
using MelenitasDev.SoundsGood;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Checks the sound options page and how audio follows play. Suena asks AudioManager what is
/// playing now, while Sono searches the host log for a play line, which also catches short clips
/// that have already ended; tests clear the log first so only their own plays count. Conmuta flips
/// a toggle and then sends its button, 70 plus the toggle index.
/// </summary>
public class SonidoTests : Escenario
{
    const int Principal = 2, SonidoGen = 19;

    static Toggle[] Toggles => Escena.Lee<Toggle[]>(Menus, "Toggle_OpcionesSonido");
    static bool Suena(string clip) => AudioManager.PlayingNow().Any(p => p.Clip == clip);
    static bool Sono(string clip) => Host.Log.Any(l => l.StartsWith("[audio] play " + clip + " "));

    static void AbreSonido()
    {
        Boton(6);
        Assert.True(EsperaA(() => Visible(SonidoGen), 5));
    }

    static void Conmuta(int toggle)
    {
        Ejecuta("toggle Toggle_OpcionesSonido " + toggle);
        Boton(70 + toggle);
    }

    static void Juega()
    {
        Boton(10);
        Espera(3);
        Boton(21);
        Assert.True(EsperaA(() => Juego.EstadoControlJuego == 4, 30));
    }

    static void Letra(char c) => Ejecuta("ControlJuego.lee_botonLetraJ " + (c == 'Ñ' ? 26 : c - 'A'));

    [Fact]
    public void LaPaginaDeSonidoMuestraLosAjustesYVuelveAlMenu()
    {
        EligeIdioma(1);
        AbreSonido();
        Assert.All(Toggles, t => Assert.True(t.isOn));
        // The four sliders must show the volumes kept on ControlJuego, in the same order; button
        // 75 leaves to the main menu.
        Assert.Equal(Juego.Volumenes, Escena.Lee<Slider[]>(Menus, "SliderVoluSonido").Select(s => s.value));
        Boton(75);
        Assert.True(EsperaA(() => Visible(Principal) && Juego.EstadoControlJuego == 1, 10));
        Assert.False(Visible(SonidoGen));
        SinExcepciones();
    }

    [Fact]
    public void LaMusicaSigueAlJuego()
    {
        EligeIdioma(1);
        Assert.True(Suena("menu_intro"));
        Juega();
        Assert.True(Suena("juego_1"));
        Assert.False(Suena("menu_intro"));
        // The game track must go to the Music output.
        Assert.Equal(Output.Music, AudioManager.PlayingNow().First(p => p.Clip == "juego_1").Output);
        Boton(30);
        Espera(2);
        Boton(31);
        Assert.True(EsperaA(() => Juego.EstadoControlJuego == 1 && Menus.estadoEle == 5, 30));
        Assert.True(Suena("menu_intro"));
        Assert.False(Suena("juego_1"));
        SinExcepciones();
    }

    [Theory]
    [InlineData(1, "letra_es_")]
    [InlineData(2, "letra_en_")]
    public void LasLetrasSuenanEnElIdiomaDelJuegoYLaÑEnEspañol(int idioma, string letras)
    {
        EligeIdioma(idioma);
        Juega();
        char c = Juego.PalabraElegida1.First(l => !Juego.PalabraOcultaG.Contains(l));
        Host.Log.Clear();
        Letra(c);
        var letra = AudioManager.PlayingNow().Single(p => p.Clip == letras + c);
        // The letter clip, named by language prefix plus the letter, plays on the Voice output at
        // volume 2, with effect 2 alongside it.
        Assert.Equal((Output.Voice, 2f), (letra.Output, letra.Volume));
        Assert.True(Sono("efecto_2"));
        // Ñ maps to button 26 and plays the Spanish clip even in an English game.
        Letra('Ñ');
        Assert.True(Sono("letra_es_Ñ"));
        SinExcepciones();
    }

    [Theory]
    [InlineData(1, "Acertaste, la palabra era: ")]
    [InlineData(2, "You got it right, The word was: ")]
    public void LaPalabraAcertadaYSuFraseSeDicenConLaVozDelIdiomaYSeCallan(int idioma, string dicho)
    {
        EligeIdioma(idioma);
        UnityText2Speech.Voice voz = idioma == 1 ? Escena.VozES : Escena.VozEN, otra = idioma == 1 ? Escena.VozEN : Escena.VozES;
        Juega();
        foreach (char c in Juego.PalabraElegida1.Distinct().Where(l => !Juego.PalabraOcultaG.Contains(l)).ToArray())
        {
            Letra(c);
            Espera(0.5f);
        }
        Assert.True(EsperaA(() => Menus.estadoEle == 21, 10));
        // The Spanish voice says the PalabraElegida2 form and the English voice says
        // PalabraElegida1; the second line is the phrase shown at text 30, and the other voice
        // says nothing.
        var palabra = idioma == 1 ? Juego.PalabraElegida2 : Juego.PalabraElegida1;
        Assert.StartsWith(dicho + palabra + ".", voz.Said[0]);
        Assert.Equal(Texto(30), voz.Said[1]);
        Assert.Empty(otra.Said);
        Boton(41);
        // Button 41 stops the voice; the speak button starts it again.
        Assert.False(voz.Speaking);
        Ejecuta(idioma == 1 ? "SGSTTS_ES.pulsaboton" : "SGSTTS_EN.pressbotton");
        Assert.True(voz.Speaking);
        Assert.EndsWith(idioma == 1 ? "Ahorcado 3 De" : "Hangman 3 D", voz.Said.Last());
        SinExcepciones();
    }

    [Fact]
    public void SinSonidoTodoCallaLosDemasSeRechazanYAlVolverRegresanComoEstaban()
    {
        EligeIdioma(1);
        AbreSonido();
        Conmuta(1);
        Assert.False(Juego.SiMusica);
        // With music off and then master off, nothing plays and all four toggles read off.
        Conmuta(0);
        Assert.Empty(AudioManager.PlayingNow());
        Assert.All(Toggles, t => Assert.False(t.isOn));
        Host.Log.Clear();
        // While master is off, toggles 2 and 3 are pushed back off though their flags stay true,
        // and a slider plays no sample.
        Conmuta(2);
        Conmuta(3);
        Ejecuta("slider 0 0.5");
        Assert.False(Toggles[2].isOn || Toggles[3].isOn);
        Assert.True(Juego.SiSonidosJuego && Juego.SiSonidoLetras);
        Assert.DoesNotContain(Host.Log, l => l.StartsWith("[audio] play"));
        // Turning master on again restores on, off, on, on, since music stays as it was set; with
        // letter sounds then off, a master slider sample plays only effect 8 and no music starts.
        Conmuta(0);
        Assert.Equal(new[] { true, false, true, true }, Toggles.Select(t => t.isOn));
        Conmuta(3);
        Host.Log.Clear();
        Ejecuta("slider 0 0.6");
        Espera(1);
        Assert.True(Sono("efecto_8"));
        Assert.False(Sono("letra_es_H"));
        Assert.DoesNotContain(AudioManager.PlayingNow(), p => p.Output == Output.Music);
        SinExcepciones();
    }

    [Theory]
    [InlineData(0, Output.Master, "letra_es_H efecto_8")]
    [InlineData(1, Output.Music, "")]
    [InlineData(2, Output.SFX, "efecto_8")]
    [InlineData(3, Output.Voice, "letra_es_H")]
    public void UnVolumenLlegaASuSalidaYSeOyeUnaMuestra(int slider, Output salida, string muestras)
    {
        EligeIdioma(1);
        AbreSonido();
        Host.Log.Clear();
        Ejecuta("slider " + slider + " 0.3");
        Assert.Equal(0.3f, AudioManager.GetOutputVolume(salida));
        Assert.Equal(0.3f, Juego.Volumenes[slider]);
        // Splitting a log line on spaces leaves the clip name at index 2; the master slider
        // samples both the letter and the effect, and music samples none.
        Assert.Equal(muestras, string.Join(" ", Host.Log.Where(l => l.StartsWith("[audio] play")).Select(l => l.Split(' ')[2])));
        SinExcepciones();
    }

    [Fact]
    public void UnTextoVacioNoSeDice()
    {
        EligeIdioma(2);
        // Both an empty and a null text must reach neither voice.
        Escena.Sonido.PlaySGStts(0, "", 0);
        Escena.Sonido.PlaySGStts(0, null, 0);
        Assert.Empty(Escena.VozEN.Said);
        Assert.Empty(Escena.VozES.Said);
        SinExcepciones();
    }
}
