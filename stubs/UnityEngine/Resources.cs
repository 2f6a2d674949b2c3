// Stand-in for Unity's Resources (UnityEngine); not the engine.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine;

/// Loads by path: a prefab from Host.CreatePrefab, else Resources/{path}.json or .txt in the output folder, else a blank placeholder asset.
public static class Resources
{
    internal static readonly Dictionary<string, Object> assets = new();

    public static Object Load(string path) => Load(path, typeof(Object));
    public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));

    public static Object Load(string path, Type type)
    {
        if (assets.TryGetValue(path, out Object asset))
        {
            if (type.IsInstanceOfType(asset)) return asset;
            if (asset is GameObject prefab && typeof(Component).IsAssignableFrom(type)) return prefab.GetComponent(type);
        }
        string name = path.Substring(path.LastIndexOf('/') + 1);
        if (type.IsAssignableFrom(typeof(TextAsset)))
        {
            foreach (string extension in new[] { ".json", ".txt" })
            {
                string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + extension);
                if (File.Exists(file)) return new TextAsset(File.ReadAllText(file)) { name = name };
            }
            if (type == typeof(TextAsset)) return null;
        }
        // Unity returns null when nothing is at the path. Here only TextAsset does, and other
        // types get a new blank object named after the last path segment.
        if (type == typeof(Object) || type == typeof(GameObject)) return new GameObject(name, true);
        if (typeof(Component).IsAssignableFrom(type)) return new GameObject(name, true).AddComponent(type);
        var placeholder = (Object)Activator.CreateInstance(type, true);
        placeholder.name = name;
        return placeholder;
    }
}
