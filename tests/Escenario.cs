// Each test builds the scene "Principal" as the start program does and plays it through the same
// calls, stepping the engine loop itself.
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Escenario
{
    protected static ControlJuego Juego => Escena.Juego;
    protected static CONTROLAtodosMENUS Menus => Escena.Menus;

    protected Escenario()
    {
        Host.Quiet = true;
        Application.QuitRequested = false;
        Application.OpenedURLs.Clear();
        Escena.Registra();
        Host.LoadScene(0);
        Host.Log.Clear();
        Host.Exceptions.Clear();
    }

    protected static void Espera(float segundos) => Program.Wait(segundos);

    protected static void Ejecuta(string linea) => Assert.True(Program.Run(linea));

    protected static void Boton(int codigo) => Ejecuta("CONTROLAtodosMENUS.ClickBoton_accion " + codigo);

    /// <summary>Waits (at most the given game time) until the condition holds.</summary>
    protected static bool EsperaA(System.Func<bool> condicion, float maximo = 30)
    {
        for (float t = 0; t < maximo; t += 1f / 60)
        {
            if (condicion()) return true;
            Host.Step(1f / 60);
        }
        return condicion();
    }

    /// <summary>Chooses a language (1 Spanish, 2 English) and waits for the main menu.</summary>
    protected static void EligeIdioma(int boton)
    {
        Espera(3);
        Boton(boton);
        Assert.True(EsperaA(() => Menus.estadoEle == 5 && Juego.EstadoControlJuego == 1));
        Espera(1);
    }

    protected static string Texto(int indice) => Escena.Lee<TextMeshProUGUI[]>(Menus, "TMP_Textos_GENERAL")[indice].text;

    protected static bool Visible(int panel) => Escena.Visible(panel);

    protected static void SinExcepciones() =>
        Assert.True(Host.Exceptions.Count == 0, string.Join("\n", Host.Exceptions.Select(e => e.ToString())));
}
