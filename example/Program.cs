// The start: builds the scene named on the command line (Title by default), runs a frame, then
// plays the player's part from typed commands, one a line: wait N, hold KEY[+KEY...] N,
// click TEXT, show.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Scenes.Register();
		Host.Load(args.Length > 0 ? args[0] : "Title");
		Host.Frame();
		for (string line; (line = Console.ReadLine()) != null;)
			Command(line);
	}

	public static void Command(string line)
	{
		string[] words = line.Trim().Split(' ', 2);
		switch (words[0])
		{
			case "wait":
				Run(int.Parse(words[1]));
				break;
			case "hold":
				string[] keys = words[1].Split(' ');
				Run(int.Parse(keys[1]), keys[0].Split('+').Select(Enum.Parse<KeyCode>).ToArray());
				break;
			case "click":
				if (Host.Click(words[1]))
					Host.Frame();
				else
					Console.WriteLine("no button starts with \"" + words[1] + "\"");
				break;
			case "show":
				Show();
				break;
			case "":
				break;
			default:
				Console.WriteLine("unknown command: " + line);
				break;
		}
	}

	static void Run(int frames, params KeyCode[] keys)
	{
		Host.Hold(keys);
		for (int i = 0; i < frames; i++)
			Host.Frame();
		Host.Hold();
	}

	/// <summary>The scene's name, the last frame's GUI items, and a top view: one character a tile.</summary>
	static void Show()
	{
		Console.WriteLine("scene: " + Host.Scene);
		foreach (GUIItem item in Host.Items)
			Console.WriteLine(item.kind + " \"" + item.text.Replace("\n", "\\n") + "\" " + item.rect);
		var view = new Dictionary<(int x, int z), char>();
		foreach (GameObject shown in Host.Objects.OrderBy(Rank))
		{
			char mark = Mark(shown);
			if (mark != ' ')
				view[((int)Math.Round(shown.transform.position.x), (int)Math.Round(shown.transform.position.z))] = mark;
		}
		if (view.Count == 0)
			return;
		int left = view.Keys.Min(k => k.x), right = view.Keys.Max(k => k.x);
		for (int z = view.Keys.Max(k => k.z); z >= view.Keys.Min(k => k.z); z--)
		{
			var row = new char[right - left + 1];
			for (int x = left; x <= right; x++)
				row[x - left] = view.GetValueOrDefault((x, z), ' ');
			Console.WriteLine(new string(row));
		}
	}

	const string Marks = " .*rF^T&xX@";

	static int Rank(GameObject shown) => Marks.IndexOf(Mark(shown));

	static char Mark(GameObject shown)
	{
		if (shown.GetComponent<Character>() != null)
			return '@';
		switch (shown.tag)
		{
			case "gem": return '*';
			case "redGem": return 'r';
			case "heal": return 'F';
			case "tower": return '^';
			case "gemTower": return 'T';
			case "ghost": return '&';
			case "falsedestination": return 'x';
			case "destination": return 'X';
			default: return shown.GetComponent<Block>() != null ? '.' : ' ';
		}
	}
}
