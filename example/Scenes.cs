// What Unity does with the game's scenes, and no more: the build list, and for each scene the objects
// that its scripts need beyond what GameObject.Find makes, with each button's method (Unity's OnClick).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Registers the game's scenes with SceneManager once, mapping build indices to names and names to
/// builder actions, then loads a scene by index and runs one frame so the load takes effect. Each
/// builder makes a root object carrying the scene's script, then the objects that script looks for:
/// colliders at fixed positions, draggable items and buttons. Buttons record their press and
/// release actions in presses, which is emptied before every build so it holds only objects of the
/// scene just built.
/// </summary>
public static class Scenes
{
	// what pressing (and, for the truck handle, releasing) each object of the loaded scene does
	public static readonly Dictionary<GameObject, (Action press, Action release)> presses = new Dictionary<GameObject, (Action, Action)>();

	/// <summary>
	/// The build happens in EndFrame of that one Frame call, so when this returns the scene's
	/// objects exist, but their Start methods first run on the next Frame.
	/// </summary>
	public static void start(int buildIndex)
	{
		// Registration runs only while no scene is known, so a later call to start only loads.
		if (SceneManager.scenes.Count == 0)
		{
			add(0, "main_menu", main_menu);
			// A negative index keeps the loading scene out of the build list, so it can be loaded
			// by name only.
			add(-1, "LoadingScene", () => obj("LoadingScene", 0, 0).AddComponent<LoadingScene>());
			add(1, "wheat_cutting", wheat_cutting);
			add(2, "truck_loading", truck_loading);
			add(3, "mixing", mixing);
			add(4, "pan_filling", () => { var s = obj("pan_filling_scene", 0, 0).AddComponent<pan_filling_script>(); three_buttons(s.selected_button, s.gotonext); });
			add(5, "topping", () => { var s = obj("topping_scene", 0, 0).AddComponent<topping_pan_script>(); three_buttons(s.selected_button, s.gotonext); });
			add(6, "baking", baking);
			add(7, "picking", picking);
			add(9, "filling", () => { var s = obj("filling_scene", 0, 0).AddComponent<filling_script>(); three_buttons(s.selected_button, s.gotonext); });
			add(10, "packing", packing);
			add(11, "road", road);
		}
		SceneManager.LoadScene(buildIndex);
		Engine.Frame();
	}

	static void add(int buildIndex, string name, Action build)
	{
		if (buildIndex >= 0) SceneManager.buildList[buildIndex] = name;
		// Engine.Clear removes the old objects but not presses, so presses is cleared here;
		// otherwise it would keep the previous scene's buttons.
		SceneManager.scenes[name] = () => { presses.Clear(); build(); };
	}

	static void main_menu()
	{
		var menu = obj("mainmenu", 0, 0).AddComponent<mainmenu>();
		button("play", menu.PlayButton);
		button("rateus", menu.RateUs);
		button("more", menu.MoreGames);
	}

	static void wheat_cutting()
	{
		var script = obj("wheet_cuttong", 0, 0).AddComponent<wheet_cutting_script>();
		draggable("ari", "ari", 12f, -2.398f, null);
		for (int i = 0; i < 11; i++)
		{
			// Stalk i stands at x = 2 - i, so the eleven stalks run from x 2 down to x -8; each
			// has a bottom child without a collider and a wheat child with an enabled collider 1.5
			// above it.
			var stalk = box(obj("stalk (" + i + ")", 2f - i, -2.398f), true);
			stalk.AddComponent<cutting_wheet_script>();
			obj("bottom", 0, -0.3f, stalk.transform);
			box(obj("wheat (1)", 0, 1.5f, stalk.transform), true);
		}
		box(obj("basket", -12f, -2.228f), false).AddComponent<cutting_wheet_script>();
		next(script.gotonext);
	}

	static void truck_loading()
	{
		var root = obj("Truck_loading", 0, 0);
		var script = root.AddComponent<loaded_scene>();
		script.handel = handle(root, script.move_truck, script.stop_truck);
		box(obj("van", 12f, -1.41f), true, 6f, 3f).AddComponent<load_in_tractor>();
		draggable("basket1", "baskets", -1f, -2f, null);
		draggable("basket1 (1)", "baskets", -2.5f, -2f, null);
		draggable("basket1 (2)", "baskets", -4f, -2f, null);
		next(script.gotonext);
	}

	static void mixing()
	{
		var script = obj("mixing_scene", 0, 0).AddComponent<mix_ingredient_script>();
		script.indicator = Enumerable.Range(0, 9).Select(i => obj("indicator (" + i + ")", 0, 0)).ToArray();
		var basket = obj("basket", -12f, 2.1f);
		draggable("wheat_1", "wheet", 0, 0, basket.transform);
		draggable("wheat_2", "wheet", 0.6f, 0, basket.transform);
		box(obj("flour_machine", 1.5f, 1.2f), true).AddComponent<place_in_machine>();
		box(obj("bowl", 5f, -1.23f), true);
		button("flour_machine_buttton", script.flour_machine_on);
		string[] ingredients = { "flour_machine_buttton2", "baking_button", "sugar_button", "egg_button", "vanilla_button", "coco_button", "milk_button", "mixer_button", "lastbutton" };
		for (int i = 0; i < ingredients.Length; i++)
		{
			// Each lambda needs its own copy, because a for variable is one variable for the whole
			// loop; capturing i would make every button pass 10. Button i calls selected_Button(i
			// + 1), so baking_button, at index 1, passes 2.
			int b = i + 1;
			button(ingredients[i], () => script.selected_Button(b));
		}
		next(script.gotonext);
	}

	static void three_buttons(Action<int> selected_button, Action gotonext)
	{
		for (int i = 1; i <= 3; i++)
		{
			int b = i;
			button("button_" + b, () => selected_button(b));
		}
		next(gotonext);
	}

	static void baking()
	{
		var script = obj("backing_scene", 0, 0).AddComponent<backing_script>();
		// These are the y values of the three baked pans, which all sit at x 13.83; pan i itself
		// stands at x 7.5 - 1.5 * i, which gives 6, 4.5 and 3.
		float[] in_oven = { -0.011f, -0.632f, -1.223f };
		for (int i = 1; i <= 3; i++)
		{
			box(obj("pan" + i, 7.5f - 1.5f * i, -1.36f), true).tag = "pans";
			draggable("after_backed_pan" + i, "baked_pan", 13.83f, in_oven[i - 1], null);
		}
		box(obj("grill", 13.83f, -0.6f), true, 1.5f, 1.5f).AddComponent<place_in_oven>();
		box(obj("colider", 7f, 1.5f), false).AddComponent<place_in_oven>();
		button("oven_on", script.on_oven);
		next(script.gotonext);
	}

	static void picking()
	{
		var script = obj("picking_scene", 0, 0).AddComponent<picking_script>();
		script.on_button = button("machine_on", script.machine_on_button);
		// The needle's position is local to its parent, so it ends at world x 13.78 - 1.45 = 12.33
		// and y -3.5 + 3.13 = -0.37.
		var needle = box(obj("needle", 13.78f, -3.5f, obj("picking-machine", -1.45f, 3.13f).transform), true, 0.3f, 0.6f);
		needle.AddComponent<hang_on_needal>().on_button = script.on_button;
		for (int i = 1; i <= 3; i++)
			box(obj("pan" + i + "_filling", 0, 0.3f, obj("pan" + i, 6f - 2f * i, -1.36f).transform), true, 1.5f, 0.5f).tag = "baked_pan";
		next(script.gotonext);
	}

	static void packing()
	{
		var script = obj("packing_scene", 0, 0).AddComponent<packing_script>();
		for (int i = 1; i <= 3; i++) draggable("packet" + i, "packets", 1.5f - 1.5f * i, 0, null);
		box(obj("van", -7f, -0.22f), true, 2f, 2f).AddComponent<place_in_truck>();
		next(script.gotonext);
	}

	static void road()
	{
		var root = obj("road_scene", 0, 0);
		var script = root.AddComponent<road_script>();
		script.handel = handle(root, script.move_truck, script.stop_truck);
		next(script.gotonext);
	}

	// the road scenes: the moving background, the loading panel that gotonext shows (child 1), and the handle, hidden
	static GameObject handle(GameObject root, Action move_truck, Action stop_truck)
	{
		// bg must be added before loading so that loading is child 1 of root; the handle has no
		// parent and is not one of root's children.
		obj("bg", 0, 0, root.transform);
		obj("loading", 0, 0, root.transform).SetActive(false);
		var handel = button("handel", move_truck, stop_truck, true);
		handel.SetActive(false);
		return handel;
	}

	static GameObject obj(string name, float x, float y, Transform parent = null)
	{
		var o = new GameObject(name);
		// The parent is set first because the parent setter keeps the world position by rewriting
		// localPosition; setting localPosition afterwards makes x and y relative to the parent.
		o.transform.parent = parent;
		o.transform.localPosition = new Vector3(x, y, 0);
		return o;
	}

	static GameObject box(GameObject o, bool enabled, float width = 1f, float height = 1f)
	{
		var collider = o.AddComponent<BoxCollider>();
		collider.enabled = enabled;
		collider.size = new Vector3(width, height, 1f);
		return o;
	}

	// the scripts turn the collider on when the object may be dragged
	static void draggable(string name, string tag, float x, float y, Transform parent)
	{
		var o = box(obj(name, x, y, parent), false);
		o.tag = tag;
		o.AddComponent<Drag>();
	}

	// buttons that the scripts enable start disabled
	static GameObject button(string name, Action press, Action release = null, bool enabled = false)
	{
		var o = obj(name, 0, 0);
		o.AddComponent<Button>().enabled = enabled;
		presses[o] = (press, release);
		return o;
	}

	// the next button waits off screen until a script moves it in
	static void next(Action gotonext)
	{
		button("next", gotonext, null, true).transform.localPosition = new Vector3(368f, 400f, 0);
	}
}
