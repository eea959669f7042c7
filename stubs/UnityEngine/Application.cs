// Stand-in for the engine: the application, the device and the saved preferences.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        public static RuntimePlatform platform
        {
            get
            {
                if (OperatingSystem.IsWindows())
                    return RuntimePlatform.WindowsPlayer;
                return OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;
            }
        }

        // Takes effect at the end of the frame.
        public static void LoadLevel(int index)
        {
            Engine.nextLevel = index;
        }

        // Recorded only: there is no network.
        public static void OpenURL(string url)
        {
            Engine.log.Add("open " + url);
        }

        public static void Quit()
        {
            Engine.quit = true;
            Engine.log.Add("quit");
        }

        // Written at the end of the frame, holding what the frame's screen shows.
        public static void CaptureScreenshot(string filename, int superSize)
        {
            Engine.screenshots.Add(filename);
        }
    }

    public static class Handheld
    {
        static AndroidActivityIndicatorStyle style;

        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
        {
            Handheld.style = style;
        }

        public static AndroidActivityIndicatorStyle GetActivityIndicatorStyle()
        {
            return style;
        }
    }

    // Keys in memory, each an int or a string; Save writes them to the file the host names, one
    // key a line: key, type and value, tab-separated.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;

        // Host side: starts from the keys saved in the file, or from none.
        public static void Open(string path)
        {
            file = path;
            values.Clear();
            if (path == null || !File.Exists(path))
                return;
            foreach (var parts in File.ReadAllLines(path).Select(line => line.Split('\t')))
                values[parts[0]] = parts[1] == "int" ? int.Parse(parts[2]) : parts[2];
        }

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out var value) && value is int i ? i : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static string GetString(string key)
        {
            return values.TryGetValue(key, out var value) && value is string s ? s : "";
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static void Save()
        {
            if (file != null)
                File.WriteAllLines(file, values.Select(v => v.Key + "\t" + (v.Value is int ? "int" : "string") + "\t" + v.Value));
        }
    }
}
