using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

// The engine's state and the scripts' statics are shared, so tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Each case plays the example's scenes from empty prefs, with its commands.
public abstract class Play
{
    protected readonly StringWriter output = new StringWriter();

    protected Play()
    {
        Menucomplete.isQuit1 = false;
        Status5.died = 0;
        FPSInputController.attack = false;
        Engine.quit = false;
        foreach (var type in typeof(Score).Assembly.GetTypes())
            type.GetField("min")?.SetValue(null, false);
        Host.output = output;
        Host.Start(null);
    }

    protected static void Run(params string[] commands)
    {
        foreach (var command in commands)
            Host.Run(command);
    }

    // Taps the middle of the first button drawn with that style.
    protected static void Press(int style)
    {
        var n = GUI.drawn.First(d => d.StartsWith("button customStyles[" + style + "] ")).Split(' ').Skip(2).Select(w => float.Parse(w, CultureInfo.InvariantCulture)).ToArray();
        Run(FormattableString.Invariant($"click {n[0] + n[2] / 2} {n[1] + n[3] / 2}"));
    }

    protected static bool Shows(string texture)
    {
        return GUI.drawn.Any(d => d.StartsWith("texture " + texture + " "));
    }

    protected static bool Has(int style)
    {
        return GUI.drawn.Any(d => d.StartsWith("button customStyles[" + style + "] "));
    }

    // The level clock's label, mm:ss:ff.
    protected static string Clock()
    {
        return GUI.drawn.Single(d => System.Text.RegularExpressions.Regex.IsMatch(d, "\"\\d\\d:\\d\\d:\\d\\d\"$"));
    }

    protected static T Script<T>() where T : Component
    {
        return Engine.Objects.SelectMany(o => o.Components).OfType<T>().First();
    }

    protected static GameObject Find(string name)
    {
        return Engine.Objects.First(o => o.name == name);
    }
}
