// Stand-in for Unity's Random (UnityEngine); not the engine.
namespace UnityEngine;

/// Random numbers from one shared generator.
public static class Random
{
    static System.Random generator = new();

    public static void InitState(int seed) => generator = new System.Random(seed);
    /// From min up to but not including max (min when the range is empty).
    public static int Range(int minInclusive, int maxExclusive) => maxExclusive <= minInclusive ? minInclusive : generator.Next(minInclusive, maxExclusive);
    public static float Range(float minInclusive, float maxInclusive) => minInclusive + value * (maxInclusive - minInclusive);
    public static float value => (float)generator.NextDouble();
}
