// Stand-in for Unity's Debug log (UnityEngine); not the engine.
using System;
using System.Collections.Generic;

namespace UnityEngine;

/// Writes to the console and keeps each message in Debug.messages (Host.Reset clears it).
public static class Debug
{
    public static readonly List<string> messages = new();

    public static void Log(object message) => Write("", message);
    public static void LogError(object message) => Write("Error: ", message);

    static void Write(string prefix, object message)
    {
        messages.Add(message?.ToString() ?? "Null");
        Console.Out.WriteLine(prefix + messages[^1]);
    }
}
