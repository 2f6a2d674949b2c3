using System;

/// <summary>
/// A config file: one array of rows (JsonUtility cannot read a top-level array).
/// </summary>
[Serializable]
public class ConfigTable<T>
{
    public T[] rows;
}
