// Part of the stand-ins for Easy Save and Unity's PlayerPrefs: the plain key=value file both keep
// their saved values in.
using System.Collections.Generic;
using System.IO;
using System.Linq;

internal static class SaveFile
{
    public static Dictionary<string, string> Read(string path)
    {
        if (!File.Exists(path))
        {
            return new Dictionary<string, string>();
        }
        return File.ReadAllLines(path).Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1]);
    }

    /// <summary>
    /// Stores the value under the key, or removes the key when the value is null.
    /// </summary>
    public static void Write(string path, string key, string value)
    {
        Dictionary<string, string> values = Read(path);
        values.Remove(key);
        if (value != null)
        {
            values[key] = value;
        }
        File.WriteAllLines(path, values.Select(pair => pair.Key + "=" + pair.Value));
    }
}
