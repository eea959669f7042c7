// The example host: the build settings, the Inspector, the device and the screen for the game's
// scenes, played through the stand-in engine.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host
{
    public static TextWriter output = Console.Out;
    /// <summary>
    /// Indexed by scene number minus two: scene 2 gets TimerClass, scene 5 gets TimerClass3 and
    /// scene 11 gets TimerClass9; tests also reach the clocks' static fields through this array.
    /// </summary>
    public static readonly Type[] clocks = { typeof(TimerClass), typeof(TimerClass1), typeof(TimerClass2), typeof(TimerClass3), typeof(TimerClass4),
        typeof(TimerClass5), typeof(TimerClass6), typeof(TimerClass7), typeof(TimerClass8), typeof(TimerClass9) };
    static GUISkin skin;

    static void Main()
    {
        Start(Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt");
        string line;
        // Stops when a script has called Application.Quit, when input ends or on a line reading
        // quit; the prefs reach the file only after the loop.
        while (!Engine.quit && (line = Console.ReadLine()) != null && line.Trim() != "quit")
            Run(line);
        PlayerPrefs.Save();
    }

    // Opens the prefs and scene 0.
    public static void Start(string prefsFile)
    {
        PlayerPrefs.Open(prefsFile);
        Engine.buildScene = Build;
        Run("load 0");
    }

    // Build settings: 0 and 1 the menu, 2 to 11 the levels, 12 the cutscene.
    public static void Build(int level)
    {
        // Negative indices also build the menu and indices above 12 build an empty scene, since no
        // branch matches them; for level 5 the clock is clocks[3], TimerClass3.
        if (level <= 1)
            Spawn("Menu", typeof(AudioSource), typeof(Menucomplete));
        else if (level == 12)
            Spawn("Cutscene", typeof(animm));
        else if (level <= 11)
        {
            Spawn("LevelClock", clocks[level - 2]);
            Spawn("HUD", typeof(Score));
            Spawn("Music", typeof(Sounds));
            Spawn("Cameras", typeof(SwitchCam));
            Spawn("Enemy", typeof(activation_nev));
            Spawn("IdleEnemy", typeof(activation_nevIdle));
            Spawn("InstanEnemy", typeof(activation_nevInstan));
            Spawn("Duck", typeof(duck_falingg));
            // Spawn has already sent Awake, so these values are in place before the engine sends
            // Start in the next frame.
            var bird = Spawn("Bird", typeof(Animation), typeof(animationScript)).GetComponent<animationScript>();
            bird.speed = 5;
            bird.target.position = new Vector3(10, 0, 0);
            bird.target2.position = new Vector3(10, 5, 0);
        }
    }

    /// <summary>
    /// The object is kept inactive while its components are added and filled, so AddComponent sends
    /// no Awake yet; SetActive(true) then sends Awake to all of them at once, each seeing its
    /// siblings and filled fields.
    /// </summary>
    static GameObject Spawn(string name, params Type[] types)
    {
        var o = new GameObject(name);
        o.SetActive(false);
        foreach (var type in types)
            Fill(o.AddComponent(type));
        o.SetActive(true);
        return o;
    }

    // The Inspector: every public reference field still null gets what a scene would give it.
    static void Fill(Component script)
    {
        // Only fields that read null are filled, so value-type fields and those a script set in
        // its constructor or initialiser keep their values.
        foreach (var field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(script) == null))
        {
            var type = field.FieldType;
            if (type == typeof(Texture))
                field.SetValue(script, new Texture { name = field.Name });
            else if (type == typeof(GUISkin))
                field.SetValue(script, skin ??= new GUISkin { customStyles = Enumerable.Range(0, 62).Select(i => new GUIStyle { name = "customStyles[" + i + "]" }).ToArray() });
            else if (type == typeof(GUIStyle))
                field.SetValue(script, new GUIStyle { name = field.Name });
            else if (type == typeof(GameObject))
                field.SetValue(script, new GameObject(field.Name));
            else if (type == typeof(Transform))
                field.SetValue(script, new GameObject(field.Name).transform);
            else if (type == typeof(AnimationClip))
                field.SetValue(script, new AnimationClip { name = field.Name });
            else if (typeof(Component).IsAssignableFrom(type))
                field.SetValue(script, script.gameObject.GetComponent(type) ?? script.gameObject.AddComponent(type));
        }
    }

    // Runs one command and prints the screen of the last frame it played.
    public static void Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return;
        switch (words[0])
        {
            case "click":
                // Three frames: the tap is down in the first, released in the second, where a
                // button under it fires, and the third plays whatever that press set off at the
                // end of the second, such as a scene load.
                Input.Tap(Number(words[1]), Number(words[2]));
                Play(3);
                break;
            case "key":
                Input.Press(Enum.Parse<KeyCode>(words[1]));
                Play(3);
                break;
            case "wait":
                // Seconds become frames of 0.02 s: wait 1.5 plays 75 frames and wait 2.1 plays
                // 105.
                Play((int)Math.Round(Number(words[1]) / Engine.frameTime));
                break;
            case "load":
                // The scene is built at once and its load line printed; one frame then runs Start
                // and draws the first screen.
                Engine.Load(int.Parse(words[1]));
                Print();
                Play(1);
                break;
            case "set":
                Set(words[1], words[2]);
                Play(1);
                break;
            case "scene":
                foreach (var o in Engine.Objects)
                    output.WriteLine(string.Join(" ", new[] { o.name, o.activeSelf ? "active" : "inactive", o.transform.position.ToString(), o.transform.eulerAngles.ToString() }
                        .Concat(o.Components.Select(c => c.GetType().Name + (((Behaviour)c).enabled ? " on" : " off") + (c is Animation a && a.playing != null ? " " + a.playing : "")))));
                return;
            default:
                output.WriteLine("unknown command: " + line);
                return;
        }
        // GUI.Begin clears drawn every frame, so this is the screen of the last frame played.
        foreach (var drawn in GUI.drawn)
            output.WriteLine(drawn);
    }

    static float Number(string word)
    {
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    static void Play(int frames)
    {
        for (int i = 0; i < frames && !Engine.quit; i++)
        {
            Engine.Frame();
            Print();
        }
    }

    static void Print()
    {
        foreach (var line in Engine.log)
            output.WriteLine(line);
        Engine.log.Clear();
    }

    // Sets a script's public field, static or on each instance in the scene.
    static void Set(string target, string value)
    {
        // The last dot splits type from field: Status5.died gives type Status5 and field died; the
        // type is looked up in the assembly that holds Score.
        int dot = target.LastIndexOf('.');
        var type = typeof(Score).Assembly.GetType(target.Substring(0, dot));
        var field = type.GetField(target.Substring(dot + 1), BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance);
        object v = Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture);
        // A static field is set once; an instance field is set on every script of that type or a
        // subtype, in every object.
        if (field.IsStatic)
            field.SetValue(null, v);
        else
            foreach (var script in Engine.Objects.SelectMany(o => o.Components).Where(type.IsInstanceOfType))
                field.SetValue(script, v);
    }
}
