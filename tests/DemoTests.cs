using System.Linq;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

public class DemoTests : Escenario
{
    readonly ITestOutputHelper o;
    public DemoTests(ITestOutputHelper o) { this.o = o; }

    static string Foto(Component c)
    {
        var t = c.transform;
        var s = t.position + " " + t.eulerAngles;
        foreach (var h in t.gameObject.GetComponentsInChildren<Transform>()) s += h.gameObject.activeSelf ? "1" : "0";
        var l = c.GetComponent<Light>(); if (l != null) s += l.color;
        if (c is DiscoPlataforma) s += Escena.Lee<int>(c, "contadorSuelo");
        return s;
    }

    [Fact]
    public void Explora()
    {
        var tipos = "BAJABAJODEMO BajaLogo ControlaTipoHorcaMenu DiscoPlataforma Luztitilea ManejaGRUPOwin2JUG MueveBotonMenuC MueveCAMvideo MueveCartelPausa2J MueveCilindro MueveCompuerta2J MueveLUZtuberida MueveLetra1J MueveRelojFallo MueveScrollCreditos PapelConfetti ParpadeoLuzRojas PerfectoControl PomImagenesTV1J PonChispaFarola1J PonChispasLapara1J PonImgYhorcaOpc1J PonLucesSemaforo1J PonMagiaFarola1J PonVaporFoco1J RotaMoneda2J controlCartelesT".Split(' ');
        var comps = tipos.SelectMany(n => Escena.Busca(typeof(ControlJuego).Assembly.GetType(n), true)).ToList();
        var fotos = comps.ToDictionary(c => c, c => new System.Collections.Generic.HashSet<string> { Foto(c) });
        EligeIdioma(1);
        for (int s = 0; s < 120; s++) { Espera(1); foreach (var c in comps) fotos[c].Add(Foto(c)); }
        Boton(10); Espera(2); Boton(21);
        for (int s = 0; s < 60; s++) { Espera(1); foreach (var c in comps) fotos[c].Add(Foto(c)); }
        o.WriteLine("estado " + Juego.EstadoControlJuego + " menus " + Menus.estadoEle);
        foreach (var c in comps) o.WriteLine(c.GetType().Name + " " + c.name + " act=" + c.gameObject.activeInHierarchy + " fotos=" + fotos[c].Count + " path=" + Ruta(c.transform));
        foreach (var e in Host.Exceptions) o.WriteLine(e.ToString());
    }
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void Explora2(bool juego)
    {
        EligeIdioma(1);
        if (juego) { Boton(10); Espera(2); Boton(21); Assert.True(EsperaA(() => Juego.EstadoControlJuego == 4, 20)); o.WriteLine("palabra " + Juego.PalabraElegida2); }
        float t = 0;
        while (Juego.EstadoControlJuego != 999 && t < 4000) { Host.Step(1f); t += 1f; }
        o.WriteLine("t=" + t + " estado " + Juego.EstadoControlJuego + " menus " + Menus.estadoEle + " txt21=" + Texto(21) + " 22=" + Texto(22) + " 23=" + Texto(23));
        Espera(3);
        for (int i = 0; i < 29; i++) o.WriteLine("panel " + i + " vis=" + Visible(i) + " est=" + Escena.Paneles[i].estadoEle + " pos=" + Escena.Paneles[i].transform.position);
        o.WriteLine("cred " + Escena.Lee<GameObject>(Menus, "ObjCreditsDemo").activeInHierarchy + " cam " + Escena.Camara.EstadoCam + " plat " + Escena.Plataforma1.estadoEle);
        var esc = Escena.Lee<GameObject[]>(Juego, "ObjEscenarios");
        string prev = "";
        for (int s = 0; s < 100; s++) { Espera(1); var a = System.Array.FindIndex(esc, e => e.activeSelf); if (a.ToString() != prev) o.WriteLine("s=" + s + " segG=" + Escena.Lee<float>(Juego, "segunderoG") + " esc=" + a); prev = a.ToString(); }
        foreach (var e in Host.Exceptions) o.WriteLine(e.ToString());
    }
    [Fact]
    public void Explora3()
    {
        EligeIdioma(1);
        Boton(10); Espera(2); Boton(21); Assert.True(EsperaA(() => Juego.EstadoControlJuego == 4, 20));
        var w = Juego.PalabraElegida1; o.WriteLine("palabra " + w + " / " + Juego.PalabraElegida2);
        foreach (var ch in w.Distinct()) { Ejecuta("ControlJuego.lee_botonLetraJ " + (ch == 'Ñ' ? 26 : ch - 'A')); Espera(1.5f); }
        Espera(10);
        o.WriteLine("estado " + Juego.EstadoControlJuego + " menus " + Menus.estadoEle + " acert " + Juego.NumPalabrasAcer1JPun);
        float t = 0;
        while (Juego.EstadoControlJuego != 999 && t < 4000) { Host.Step(1f); t += 1f; }
        Espera(3);
        o.WriteLine("t=" + t + " estado " + Juego.EstadoControlJuego + " menus " + Menus.estadoEle + " txt21=" + Texto(21) + " 22=" + Texto(22) + " 23=" + Texto(23));
        for (int i = 0; i < 29; i++) if (Visible(i)) o.WriteLine("panel " + i);
        var cr = Escena.Busca<MueveScrollCreditos>(); o.WriteLine("cred " + cr.transform.position + " " + cr.gameObject.activeInHierarchy);
        Espera(3); o.WriteLine("cred " + cr.transform.position);
        foreach (var e in Host.Exceptions) o.WriteLine(e.ToString());
    }
    static string Ruta(Transform t) => t.parent == null ? t.name : Ruta(t.parent) + "/" + t.name;
}
