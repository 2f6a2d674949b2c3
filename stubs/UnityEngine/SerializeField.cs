// Stand-in for Unity's SerializeField attribute (UnityEngine); not the engine.
using System;

namespace UnityEngine;

[AttributeUsage(AttributeTargets.Field)]
public sealed class SerializeField : Attribute { }
