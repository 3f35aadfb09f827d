// The start program: plays the host's part. It registers the scene builder, loads "Principal", runs
// the player loop at 60 frames a second and turns typed lines into what a player does.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;
using System.Threading;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Length of one frame in seconds. Wait divides by it, and each Step the commands run advances
    /// by this much.
    /// </summary>
    const float Frame = 1f / 60f;

    public static int Main()
    {
        Escena.Registra();
        Host.LoadScene(0);
        Console.WriteLine("Ready. Type 'help' for the commands.");
        // A background thread reads the console into a blocking queue, so the main thread can keep
        // stepping frames while nothing is typed. At end of input the thread marks the queue
        // complete, and that ends the loop below.
        var lines = new BlockingCollection<string>();
        new Thread(() => { string l; while ((l = Console.ReadLine()) != null) lines.Add(l); lines.CompleteAdding(); }) { IsBackground = true }.Start();
        // With a terminal the game runs in real time. With redirected input (a script), no frames
        // pass while a line is awaited, so game time advances only through commands such as wait,
        // escape or a method call.
        bool realTime = !Console.IsInputRedirected;
        while (!Application.QuitRequested)
        {
            string line;
            // In redirected mode, TryTake with no time limit gives false only once the queue is
            // completed and empty.
            if (realTime)
            {
                // IsCompleted is true only after end of input and once every line has been taken.
                if (lines.IsCompleted) break;
                // When no line is waiting, one frame passes and the thread sleeps for about a
                // frame (16 ms) before looking again.
                if (!lines.TryTake(out line)) { Host.Step(Frame); Thread.Sleep(16); continue; }
            }
            else if (!lines.TryTake(out line, Timeout.Infinite)) break;
            // A failing command is reported after a "?" and the loop goes on. The inner exception
            // is preferred, so a handler's own error shows instead of the
            // TargetInvocationException that Invoke wraps it in.
            try { if (!Run(line.Trim())) break; }
            catch (Exception e) { Console.WriteLine("? " + (e.InnerException ?? e).Message); }
        }
        return 0;
    }

    /// <summary>Carries out one typed line; false ends the program.</summary>
    public static bool Run(string line)
    {
        // Runs of spaces collapse here, so text given to 'type' is rejoined with single spaces.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return true;
        switch (words[0])
        {
            case "help":
                Console.WriteLine("  Class.Method [args]   press a UI button: call the handler the scene's button calls, e.g.\n" +
                                  "                        CONTROLAtodosMENUS.ClickBoton_accion 1, ControlJuego.lee_botonLetraJ 3\n" +
                                  "  toggle Field i        flip CONTROLAtodosMENUS.Field[i] (then call its handler)\n" +
                                  "  slider i value        move volume slider i, then ManejaSoundMIX.ActualizaVolumenes i\n" +
                                  "  type Field i text     type text into CONTROLAtodosMENUS.Field[i] (a name input)\n" +
                                  "  escape                press and release Escape\n" +
                                  "  wait seconds          let game time pass\n" +
                                  "  screen                print the texts on screen, the panels in view and the game states\n" +
                                  "  quit");
                return true;
            // Returning false ends Main's loop.
            case "quit": return false;
            // The invariant culture makes '1.5' parse whatever the machine's locale is. A missing
            // argument throws, and Main reports it.
            case "wait": Wait(float.Parse(words[1], CultureInfo.InvariantCulture)); return true;
            // Input.GetKeyUp sees the released key only during the next Step, so the frame stepped
            // here is the one that sees it.
            case "escape": Host.ReleaseKey(KeyCode.Escape); Host.Step(Frame); return true;
            case "screen": Console.Write(Screen()); return true;
            case "toggle":
                // Only isOn changes. No handler runs and no frame passes.
                var toggle = Escena.Lee<Toggle[]>(Escena.Menus, words[1])[int.Parse(words[2])];
                toggle.isOn = !toggle.isOn;
                Console.WriteLine(words[1] + "[" + words[2] + "] " + (toggle.isOn ? "on" : "off"));
                return true;
            case "slider":
                int i = int.Parse(words[1]);
                // The slider index is also passed to ActualizaVolumenes. For example, 'slider 2
                // 0.5' sets slider 2 to 0.5 and then calls ActualizaVolumenes(2).
                Escena.Lee<Slider[]>(Escena.Menus, "SliderVoluSonido")[i].value = float.Parse(words[2], CultureInfo.InvariantCulture);
                Escena.Sonido.ActualizaVolumenes(i);
                Host.Step(Frame);
                return true;
            case "type":
                // Every word after the index is the text, so 'type X 0 Ana Pérez' sets X[0] to
                // 'Ana Pérez'. No frame is stepped.
                Escena.Lee<TextMeshProUGUI[]>(Escena.Menus, words[1])[int.Parse(words[2])].text = string.Join(" ", words.Skip(3));
                return true;
        }
        // Any other first word must have exactly one dot. Its remaining words become the
        // arguments, and one frame follows the call.
        var parts = words[0].Split('.');
        if (parts.Length != 2) { Console.WriteLine("? unknown command: " + words[0]); return true; }
        Call(parts[0], parts[1], words.Skip(1).ToArray());
        Host.Step(Frame);
        return true;
    }

    /// <summary>Calls a public method of the scene's first component of that class, as a UI event does.</summary>
    public static object Call(string className, string method, params string[] args)
    {
        // GetType looks the class up by full name in the assembly that holds ControlJuego, so a
        // class inside a namespace needs that namespace.
        var type = typeof(ControlJuego).Assembly.GetType(className) ?? throw new ArgumentException("no class " + className);
        var target = Escena.Busca(type) ?? throw new ArgumentException("no " + className + " in the scene");
        // Overloads are told apart only by argument count: the first public method with that name
        // and that many parameters is taken. If none matches, First throws.
        var m = type.GetMethods().First(x => x.Name == method && x.GetParameters().Length == args.Length);
        // Each word is converted to its parameter's type with the invariant culture, so '3'
        // becomes 3 for an int parameter. A target Convert can't produce from a string, such as an
        // enum, throws.
        var values = m.GetParameters().Select((p, k) => Convert.ChangeType(args[k], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
        return m.Invoke(target, values);
    }

    public static void Wait(float seconds)
    {
        // Seconds become whole frames, rounding half to even: 'wait 1' gives 60 Steps and 'wait
        // 0.25' gives 15. A quit request stops the loop early.
        for (int n = Mathf.RoundToInt(seconds / Frame); n > 0 && !Application.QuitRequested; n--) Host.Step(Frame);
    }

    /// <summary>The non-empty texts of active TextMeshPro objects, the menu panels in view, and the main state machines.</summary>
    public static string Screen()
    {
        var texts = Escena.Busca(typeof(TMP_Text), todos: true).Cast<TMP_Text>()
            .Where(t => t.gameObject.activeInHierarchy && !string.IsNullOrWhiteSpace(t.text));
        // Line breaks become " / " so each text prints on one line. Demo time left is TiempoDemo
        // minus segunderoDEMO, shown in whole seconds.
        return string.Concat(texts.Select(t => "  " + t.name + ": " + t.text.Replace("\n", " / ") + "\n")) +
               "  panels: " + string.Join(", ", Escena.PanelesVisibles()) + "\n" +
               $"  [ControlJuego {Escena.Juego.EstadoControlJuego}, menus {Escena.Menus.estadoEle}, demo left {Escena.Juego.TiempoDemo - Escena.Juego.segunderoDEMO:0}s]\n";
    }
}
