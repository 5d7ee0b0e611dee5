// Stand-in for Easy Save (ES3): values saved under keys in a plain file, SaveFile.es3, beside the run.
using System;
using System.Collections.Generic;
using System.Globalization;

public static class ES3
{
    private const string FileName = "SaveFile.es3";

    public static void Save<T>(string key, T value)
    {
        SaveFile.Write(FileName, key, Convert.ToString(value, CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// Throws KeyNotFoundException when nothing is saved under the key.
    /// </summary>
    public static T Load<T>(string key)
    {
        string value;
        if (!SaveFile.Read(FileName).TryGetValue(key, out value))
        {
            throw new KeyNotFoundException("Key \"" + key + "\" was not found in " + FileName);
        }
        return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
    }
}
