// Stand-in for the Unity engine (see README): saved settings. Save writes them to a file (by default
// PlayerPrefs.txt beside the program) that a later run reads back.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        static Dictionary<string, object> saved;

        static Dictionary<string, object> values => saved ??= Load();

        internal static void UseFile(string file)
        {
            path = file;
            saved = null;
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.TryGetValue(key, out object value) && value is int number ? number : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            // Unlike Unity, which also writes preferences to disk when the application quits, a
            // value set here is lost at exit unless Save is called.
            values[key] = value;
        }

        public static float GetFloat(string key, float defaultValue = 0)
        {
            return values.TryGetValue(key, out object value) && value is float number ? number : defaultValue;
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
        }

        /// <summary>Writes one line a key: key, int or float, value.</summary>
        public static void Save()
        {
            File.WriteAllLines(path, values.Select(pair => pair.Key + "\t" + (pair.Value is int ? "int" : "float") + "\t" + Convert.ToString(pair.Value, CultureInfo.InvariantCulture)));
        }

        static Dictionary<string, object> Load()
        {
            var loaded = new Dictionary<string, object>();
            if (File.Exists(path))
            {
                foreach (string[] fields in File.ReadAllLines(path).Select(line => line.Split('\t')))
                {
                    loaded[fields[0]] = fields[1] == "int" ? (object)int.Parse(fields[2], CultureInfo.InvariantCulture) : float.Parse(fields[2], CultureInfo.InvariantCulture);
                }
            }
            return loaded;
        }
    }
}
