// Each test starts from a fresh engine with the example's scenes installed and reads what the game and the
// stand-ins print.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected GameTest()
	{
		FrameLoop.Reset();
		Scenes.Install();
		Console.SetOut(output);
	}

	/// <summary>What was printed since the last call.</summary>
	protected string Printed()
	{
		string text = output.ToString();
		output.GetStringBuilder().Clear();
		return text;
	}

	protected static T Find<T>() where T : Component
	{
		return (T)UnityEngine.Object.FindObjectOfType(typeof(T));
	}

	protected static GameObject Named(string name)
	{
		foreach (GameObject go in GameObject.Scene())
			if (go.name == name)
				return go;
		return null;
	}

	// A private serialized field, as the Inspector sets it.
	protected static object Field(object target, string field, object value = null)
	{
		FieldInfo info = target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (value != null)
			info.SetValue(target, value);
		return info.GetValue(target);
	}

	/// <summary>Loads the scene and runs one frame, so that its Start methods have run.</summary>
	protected static void Load(int index)
	{
		Application.LoadLevel(index);
		FrameLoop.Run(FrameLoop.Step);
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}
}
