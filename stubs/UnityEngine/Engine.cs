// Stand-in for the engine: the frame loop that sends the scripts their messages, runs their
// Invoke calls and loads scenes, driven by the host.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        public const float frameTime = 0.02f;

        // The host builds scene n from its index.
        public static Action<int> buildScene;
        // What happened, for the host to print: scene loads, opened pages, screenshots, prints.
        public static readonly List<string> log = new List<string>();
        public static bool quit;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<string> screenshots = new List<string>();
        internal static int nextLevel = -1;
        static readonly List<Call> calls = new List<Call>();
        static long frames;

        class Call
        {
            public MonoBehaviour target;
            public string method;
            public double due;
            public float rate;
        }

        public static IReadOnlyList<GameObject> Objects { get { return objects; } }

        static double Now { get { return frames * 0.02; } }

        internal static void Schedule(MonoBehaviour target, string method, float time, float rate)
        {
            calls.Add(new Call { target = target, method = method, due = Now + time, rate = rate });
        }

        internal static void Cancel(MonoBehaviour target, string method)
        {
            calls.RemoveAll(c => c.target == target && c.method == method);
        }

        // One frame: Start, Update, the calls that are due, then OnGUI, as a layout pass and a
        // drawing pass; a scene load takes effect at the end.
        public static void Frame()
        {
            var scripts = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var script in scripts)
                if (!script.started && script.Runs)
                {
                    script.started = true;
                    script.Send("Start");
                }
            Send(scripts, "Update");
            foreach (var call in calls.Where(c => c.due <= Now + 1e-6).OrderBy(c => c.due).ToList())
            {
                if (!calls.Contains(call))
                    continue;
                if (call.rate > 0)
                    call.due += call.rate;
                else
                    calls.Remove(call);
                call.target.Send(call.method);
            }
            GUI.Begin();
            GUI.layout = true;
            Send(scripts, "OnGUI");
            GUI.layout = false;
            Send(scripts, "OnGUI");
            foreach (var file in screenshots)
            {
                File.WriteAllLines(file, GUI.drawn);
                log.Add("screenshot " + file);
            }
            screenshots.Clear();
            Input.Next();
            frames++;
            if (nextLevel >= 0)
                Load(nextLevel);
        }

        static void Send(List<MonoBehaviour> scripts, string message)
        {
            foreach (var script in scripts)
                if (script.started && script.Runs)
                    script.Send(message);
        }

        // Every object goes, with its pending calls; then the host builds the scene.
        public static void Load(int level)
        {
            nextLevel = -1;
            foreach (var o in objects)
                o.destroyed = true;
            objects.Clear();
            calls.Clear();
            Application.loadedLevel = level;
            buildScene(level);
            log.Add("scene " + level + " loaded");
        }
    }
}
