// Stand-in for Unity's HideInInspector attribute (UnityEngine); not the engine.
using System;

namespace UnityEngine;

[AttributeUsage(AttributeTargets.Field)]
public sealed class HideInInspector : Attribute { }
