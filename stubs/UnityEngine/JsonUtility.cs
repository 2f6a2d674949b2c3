// Stand-in for Unity's JsonUtility (UnityEngine); not the engine. Handed on to System.Text.Json.
using System;
using System.Text.Json;

namespace UnityEngine;

/// JSON to and from public fields; the top level must be a JSON object, as in Unity.
public static class JsonUtility
{
    static readonly JsonSerializerOptions options = new() { IncludeFields = true };

    public static T FromJson<T>(string json)
        => json.TrimStart().StartsWith('{') ? JsonSerializer.Deserialize<T>(json, options) : throw new ArgumentException("JSON must represent an object type.");
}
