// Stand-in for the Unity engine: the inspector attributes the scripts put on fields. They change nothing
// here (Instantiate copies hidden fields like any other).
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute
	{
	}
}
