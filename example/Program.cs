// The start: loads scene 0 (or the build index given as argument), then plays the player's moves read from standard input, one a line:
//   wait S | click NAME | hold NAME S | drag NAME TARGET | show NAME   (a name with spaces goes in quotes)
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public static class Moves
{
	public static void Main(string[] args)
	{
		Scenes.start(args.Length > 0 ? int.Parse(args[0]) : 0);
		string line;
		while ((line = Console.ReadLine()) != null) play(line);
	}

	public static void play(string line)
	{
		// A quoted word keeps its spaces and loses its quotes, so drag "wheat (1)" basket gives
		// three words; an unclosed quote stays part of its word.
		var words = Regex.Matches(line, "\"([^\"]*)\"|(\\S+)").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
		if (words.Length == 2 && words[0] == "wait" && number(words[1], out float seconds)) wait(seconds);
		else if (words.Length == 2 && words[0] == "click") hold(words[1], 0);
		else if (words.Length == 3 && words[0] == "hold" && number(words[2], out float held)) hold(words[1], held);
		else if (words.Length == 3 && words[0] == "drag") drag(words[1], words[2]);
		else if (words.Length == 2 && words[0] == "show") show(words[1]);
		else if (words.Length > 0) Console.WriteLine("moves: wait S | click NAME | hold NAME S | drag NAME TARGET | show NAME");
	}

	/// <summary>
	/// Invariant culture, so "8.5" reads as eight and a half under every system locale.
	/// </summary>
	static bool number(string word, out float value) => float.TryParse(word, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value);

	static void wait(float seconds)
	{
		// Seconds become whole frames, rounded half to even. At a deltaTime of 0.02, wait 0.05
		// gives 2.5 and runs 2 frames; zero or less runs none.
		for (int i = 0; i < Math.Round(seconds / Time.deltaTime); i++) Engine.Frame();
	}

	// press, S seconds of frames, release; a release on an object gone inactive is not delivered;
	// a button off the screen (800 x 480 around the origin) can't be pressed
	static void hold(string name, float seconds)
	{
		var pressed = Scenes.presses.FirstOrDefault(p => p.Key.name == name && p.Key.activeInHierarchy);
		if (pressed.Key == null || !pressed.Key.GetComponent<Button>().enabled
			|| Math.Abs(pressed.Key.transform.localPosition.x) > 400f || Math.Abs(pressed.Key.transform.localPosition.y) > 240f)
		{
			Console.WriteLine(name + " can't be pressed now");
			return;
		}
		pressed.Value.press();
		wait(seconds);
		// A click waits no frames, so press and release fall in the same frame. A button may have
		// no release.
		if (pressed.Key.activeInHierarchy) pressed.Value.release?.Invoke();
		// One frame after the release, so its effects show before the next move.
		Engine.Frame();
	}

	// pointer down on the object, moved a little each frame to the target, then up
	static void drag(string name, string target)
	{
		// Only an active object with an enabled BoxCollider can be dragged; the target only has to
		// be active.
		var o = Engine.objects.FirstOrDefault(x => x.name == name && x.activeInHierarchy && x.TryGetComponent(out BoxCollider c) && c.enabled);
		var to = Engine.objects.FirstOrDefault(x => x.name == target && x.activeInHierarchy);
		if (o == null || to == null)
		{
			Console.WriteLine(o == null ? name + " can't be touched now" : "no " + target);
			return;
		}
		Input.mousePosition = o.transform.position;
		o.SendMessage("OnMouseDown");
		var goal = to.transform.position;
		// Steps of 0.1 a frame, snapping to the goal once closer than that, so the loop ends: a
		// distance of 5 takes 50 frames. Only x and y count.
		for (var left = goal - Input.mousePosition; Math.Abs(left.x) + Math.Abs(left.y) > 0; left = goal - Input.mousePosition)
		{
			float length = MathF.Sqrt(left.x * left.x + left.y * left.y);
			Input.mousePosition = length <= 0.1f ? goal : Input.mousePosition + left * (0.1f / length);
			o.SendMessage("OnMouseDrag");
			Engine.Frame();
		}
		o.SendMessage("OnMouseUp");
	}

	static void show(string name)
	{
		// Active objects come first, since false sorts before true.
		var o = Engine.objects.Where(x => x.name == name).OrderBy(x => !x.activeInHierarchy).FirstOrDefault();
		if (o == null)
		{
			Console.WriteLine("no " + name);
			return;
		}
		Console.WriteLine(name + ": " + (o.activeInHierarchy ? "active" : "inactive") + ", at " + o.transform.localPosition
			+ ", scale " + o.transform.localScale + ", sprite " + state<SpriteRenderer>(o) + ", collider " + state<BoxCollider>(o)
			+ ", button " + state<Button>(o) + ", parent " + (o.transform.parent?.name ?? "-"));
	}

	static string state<T>(GameObject o) where T : Behaviour => o.TryGetComponent(out T c) ? (c.enabled ? "on" : "off") : "-";
}
