/*
 * Each test starts a fresh game with Play.from, plays typed moves, then checks one rule through
 * the scene's objects, the GameManager counters or the loaded scene name. Several tests reuse the
 * move strings from SceneTests.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The rules the scenes rest on.
public class RuleTests
{
	/// <summary>
	/// Each row is the winning sequence from SceneTests minus its last item. For example, scene 1
	/// drags the wheat 10 times where the full run drags it 11 times.
	/// </summary>
	public static TheoryData<int, string> one_short = new TheoryData<int, string>
	{
		{ 1, SceneTests.cut_all_stalks + SceneTests.wheat_into_basket(10) + "\nwait 10" },
		{ 2, SceneTests.two_baskets + "\nwait 10\nhold handel 12\nwait 3" },
		{ 4, SceneTests.two_buttons + "\nwait 10" },
		{ 6, SceneTests.two_pans + "\nclick oven_on\nwait 10" },
		{ 10, SceneTests.two_packets + "\nwait 10" },
	};

	[Theory, MemberData(nameof(one_short))]
	public void a_scene_ends_only_when_its_count_is_full(int build_index, string moves)
	{
		Play.from(build_index, moves);
		// The next button must never reach its end position.
		Assert.False(Play.next_in_place());
	}

	[Theory]
	[InlineData(2, "packets", "van")]
	[InlineData(3, "pans", "flour_machine")]
	[InlineData(6, "wheet", "grill")]
	[InlineData(7, "pans", "needle")]
	[InlineData(10, "baskets", "van")]
	public void a_trigger_ignores_what_has_the_wrong_tag_or_name(int build_index, string tag, string target)
	{
		// The stray object's tag is used elsewhere in the scene, but the object is not one the
		// target accepts, so it must stay unparented, keep its Drag and leave load_count at 0.
		Play.from(build_index, "");
		var stray = new GameObject("stray");
		stray.tag = tag;
		// The drag starts from this position, because Moves.drag puts the pointer on the object's
		// transform position.
		stray.transform.position = new Vector3(0f, 5f, 0f);
		stray.AddComponent<BoxCollider>();
		stray.AddComponent<Drag>();
		Play.then("drag stray " + target + "\nwait 3");
		Assert.Null(stray.transform.parent);
		Assert.NotNull(stray.GetComponent<Drag>());
		Assert.Equal(0, GameManager.Instance.load_count);
	}

	[Fact]
	public void releasing_the_truck_handle_stops_the_road()
	{
		// bg must have moved left past -5 while the handle was held, then stay still through 3
		// more seconds after release.
		Play.from(11, "wait 8.5\nhold handel 3");
		var x = Play.find("bg").transform.localPosition.x;
		Play.then("wait 3");
		Assert.True(x < -5f);
		Assert.Equal(x, Play.find("bg").transform.localPosition.x);
		Assert.False(Play.next_in_place());
	}

	[Theory]
	[InlineData(0, "wait 1\nclick play\nwait 2", "main_menu")]
	[InlineData(1, "click next\nwait 1.5", "wheat_cutting")]
	public void a_button_does_nothing_before_its_script_enables_it(int build_index, string moves, string scene)
	{
		Play.from(build_index, moves);
		Assert.Equal(scene, SceneManager.loaded);
	}

	[Fact]
	public void game_manager_counters_survive_a_scene_load()
	{
		Play.from(2, "wait 10.5\ndrag basket1 van");
		Assert.Equal(1, GameManager.Instance.load_count);
		// Scenes.start is used because Play.from would zero the counters.
		Scenes.start(3);
		Play.then("wait 7.5\ndrag wheat_1 flour_machine");
		Assert.Equal(2, GameManager.Instance.load_count);
	}
}
