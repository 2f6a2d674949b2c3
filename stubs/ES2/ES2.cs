// Stand-in for Easy Save 2's ES2 class; not the plug-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

/// Each key is a JSON file in ES2.folder, so values survive a restart.
public static class ES2
{
    /// Tests point it at a fresh folder.
    public static string folder = Path.Combine(AppContext.BaseDirectory, "save");

    static readonly JsonSerializerOptions options = new() { IncludeFields = true };
    static string FileOf(string key) => Path.Combine(folder, key + ".json");

    public static void Save<T>(T data, string key)
    {
        Directory.CreateDirectory(folder);
        File.WriteAllText(FileOf(key), JsonSerializer.Serialize(data, options));
    }

    public static T Load<T>(string key) => JsonSerializer.Deserialize<T>(File.ReadAllText(FileOf(key)), options);
    public static bool Exists(string key) => File.Exists(FileOf(key));
    public static Dictionary<TKey, TValue> LoadDictionary<TKey, TValue>(string key) => Load<Dictionary<TKey, TValue>>(key);
}
