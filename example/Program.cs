// The start: plays the engine's part. It loads build index 0, then reads typed commands, one a line, and
// prints what the game logs and what the stand-ins print (the README lists the commands).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	static readonly Assembly game = typeof(LoadLevel).Assembly;

	public static void Main()
	{
		Scenes.Install();
		Application.LoadLevel(0);
		string line;
		while (!Application.hasQuit && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			Console.WriteLine("> " + line);
			if (words[0] == "quit")
				break;
			try
			{
				Run(words);
				// Input is handled within a frame, so a scene loaded by the command has started after it.
				FrameLoop.Run(FrameLoop.Step);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.GetType().Name + ": " + e.Message);
			}
		}
	}

	static void Run(string[] words)
	{
		switch (words[0])
		{
			case "load":
				int index;
				if (int.TryParse(words[1], out index))
					Application.LoadLevel(index);
				else
					Application.LoadLevel(words[1]);
				break;
			case "click":
				Click(words[1], words[2], words.Skip(3).ToArray());
				break;
			case "wait":
				FrameLoop.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
				break;
			case "pause":
			case "resume":
				FrameLoop.Pause(words[0] == "pause");
				break;
			case "pref":
				Console.WriteLine(words[1] + " = " + PlayerPrefs.GetString(words[1], "(not saved)"));
				break;
			case "get":
			case "set":
				FieldInfo field = StaticField(words[1]);
				if (field == null)
					Console.WriteLine("No static field " + words[1]);
				else if (words[0] == "get")
					Console.WriteLine(words[1] + " = " + Show(field.GetValue(null)));
				else
					field.SetValue(null, Convert(words[2], field.FieldType));
				break;
			case "push":
				Dictionary<string, object> data = words.Skip(1).Where(w => w.Contains('=')).ToDictionary(w => w.Split('=')[0], w => (object)w.Split('=')[1]);
				OneSignal.Deliver("Push notification", data, words.Contains("active"));
				break;
			case "scene":
				foreach (GameObject go in GameObject.Scene())
					Console.WriteLine(go.name + (go.activeSelf ? " active " : " inactive ") + go.transform.position + " " + string.Join(", ", go.GetComponents().Select(c => c is Text ? "Text \"" + ((Text)c).text + "\"" : c.GetType().Name)));
				break;
			default:
				Console.WriteLine("Unknown command " + words[0]);
				break;
		}
	}

	/// <summary>Calls a component's public method as a button would, the arguments converted to its parameter types.</summary>
	static void Click(string objectName, string methodName, string[] args)
	{
		GameObject target = GameObject.Scene().FirstOrDefault(g => g.name == objectName);
		if (target == null)
		{
			Console.WriteLine("No object named " + objectName);
			return;
		}
		var call = target.GetComponents()
			.SelectMany(c => c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public).Select(m => new { c, m }))
			.Where(x => x.m.Name == methodName && x.m.GetParameters().Length >= args.Length)
			.OrderBy(x => x.m.GetParameters().Length).FirstOrDefault();
		if (call == null)
		{
			Console.WriteLine("No method " + methodName + " on " + objectName);
			return;
		}
		ParameterInfo[] parameters = call.m.GetParameters();
		object[] values = parameters.Select((p, i) => i < args.Length ? Convert(args[i], p.ParameterType)
			: p.HasDefaultValue ? p.DefaultValue : Default(p.ParameterType)).ToArray();
		object result = call.m.Invoke(call.c, values);
		if (call.m.ReturnType != typeof(void))
			Console.WriteLine("Returned: " + Show(result));
	}

	static FieldInfo StaticField(string name)
	{
		int dot = name.LastIndexOf('.');
		Type type = dot < 0 ? null : game.GetType(name.Substring(0, dot));
		return type == null ? null : type.GetField(name.Substring(dot + 1), BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
	}

	static object Convert(string text, Type type)
	{
		if (type.IsByRef)
			type = type.GetElementType();
		if (text == "null")
			return null;
		if (type.IsEnum)
			return Enum.Parse(type, text);
		return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
	}

	static object Default(Type type)
	{
		if (type.IsByRef)
			type = type.GetElementType();
		return type.IsValueType ? Activator.CreateInstance(type) : null;
	}

	static string Show(object value)
	{
		return value is IEnumerable && !(value is string) ? "[" + string.Join(", ", ((IEnumerable)value).Cast<object>()) + "]" : value + "";
	}
}
