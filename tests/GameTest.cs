using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a new run of the game: no objects, every static field as the game starts it,
/// empty collections, and an empty console to read what the stand-ins said.
/// </summary>
public abstract class GameTest {
	static readonly (FieldInfo field, object value)[] start = Start();
	readonly StringWriter console = new StringWriter();

	static (FieldInfo, object)[] Start() {
		var types = new[] { typeof(AppController), typeof(Engine), typeof(Levels) }
			.SelectMany(t => t.Assembly.GetTypes()).Where(t => !t.Name.Contains('<') && !t.ContainsGenericParameters).ToList();
		types.ForEach(t => RuntimeHelpers.RunClassConstructor(t.TypeHandle));
		return types.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			.Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, f.GetValue(null))).ToArray();
	}

	protected GameTest() {
		Engine.Clear();
		foreach (var (field, value) in start)
			field.SetValue(null, value is ICollection && !(value is Array) ? Activator.CreateInstance(value.GetType()) : value);
		Console.SetOut(console);
	}

	protected string Log => console.ToString();

	protected int Said(string line) => Log.Split('\n').Count(l => l.Contains(line));
}
