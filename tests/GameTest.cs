using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// The game's static fields live across scene loads, as in Unity; each test starts from their first values.
public abstract class GameTest
{
	static Dictionary<FieldInfo, object> firstValues;

	protected GameTest ()
	{
		if (firstValues == null)
			firstValues = typeof (Sheep_Play).Assembly.GetTypes ()
				.SelectMany (t => t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				.Where (f => !f.IsLiteral && !f.IsInitOnly && !f.DeclaringType.ContainsGenericParameters)
				.ToDictionary (f => f, f => f.GetValue (null));
		foreach (var first in firstValues) first.Key.SetValue (null, first.Value);
		Engine.Reset ();
	}

	protected static void Frames (int n)
	{
		for (int i = 0; i < n; i++) Engine.Step ();
	}
}
