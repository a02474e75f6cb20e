using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the example's scenes with its own commands, as a player would.</summary>
static class Play
{
	static Play() => Scenes.Register();

	/// <summary>A new game: the title's "Dana" saves every starting stat, then the scene starts.</summary>
	public static void Start(string scene)
	{
		// The same layouts every run.
		Random.seed = 1;
		Host.Load("Title");
		Host.Frame();
		Do("click Dana");
		Host.Load(scene);
		Host.Frame();
	}

	public static void Do(params string[] commands)
	{
		foreach (string command in commands)
			Program.Command(command);
	}

	public static IEnumerable<GameObject> Tagged(string tag) => Host.Objects.Where(o => o.tag == tag && o.transform.parent == null);

	public static List<T> All<T>() where T : Component => Host.Objects.Select(o => o.GetComponent<T>()).Where(c => c != null).ToList();

	public static GUIItem Item(string kind, string text = "") => Host.Items.FirstOrDefault(i => i.kind == kind && i.text.StartsWith(text));

	public static float Distance(Vector3 a, Vector3 b) => (float)System.Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.z - b.z) * (a.z - b.z));

	/// <summary>Puts the hero where the thing is, as if he had walked there, and runs a frame.</summary>
	public static void Touch(GameObject thing)
	{
		Grid.guy.transform.position = thing.transform.position;
		Host.Frame();
	}
}
