using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in is one static world, as Unity's is: the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	// a fresh game at that build index, then the player's moves; returns what was printed
	public static string from(int build_index, string moves)
	{
		// GameManager outlives scene loads, so each fresh game zeroes its counters here.
		GameManager.Instance.load_count = 0;
		GameManager.Instance.load_count1 = 0;
		var output = new StringWriter();
		Console.SetOut(output);
		Scenes.start(build_index);
		then(moves);
		return output.ToString();
	}

	public static void then(string moves)
	{
		// An empty line, as from an empty moves string, is a move that prints nothing.
		foreach (var move in moves.Split('\n')) Moves.play(move);
	}

	public static GameObject find(string name) => Engine.objects.First(o => o.name == name);

	/// <summary>
	/// Exact equality, so a button still moving toward this spot doesn't count.
	/// </summary>
	public static bool next_in_place() => find("next").transform.localPosition.Equals(new Vector3(368f, -47f, 0f));

	// the next button is in place, and pressing it leads through LoadingScene to that scene number
	public static void ends_in(int scene_number)
	{
		Assert.True(next_in_place());
		then("click next");
		Assert.Equal("LoadingScene", SceneManager.loaded);
		Assert.Equal(scene_number, LoadingScene.SceneNumber);
	}
}
