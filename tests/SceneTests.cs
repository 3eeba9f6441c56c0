/*
 * Each fact loads one scene by build index, plays a winning move list, then calls Play.ends_in.
 * That call checks that the next button is in place and that clicking it goes through LoadingScene
 * to the following scene number. The waits give animations whole frames to finish, since
 * Moves.wait runs frames. RuleTests reuses the shared constants, dropping their last item.
 */
using System.Linq;
using UnityEngine.SceneManagement;
using Xunit;

// One test a scene: loaded through the example's build list and played with the moves a player types.
public class SceneTests
{
	/// <summary>
	/// The quotes keep "stalk (10)" as one word in Moves.play's split.
	/// </summary>
	public const string cut_all_stalks = "wait 8\ndrag ari \"stalk (10)\"\nwait 4";
	/// <summary>
	/// Each repeat begins with a newline, so the result can be appended directly after another
	/// move. For example, a count of 3 adds three drag lines.
	/// </summary>
	public static string wheat_into_basket(int count) => string.Concat(Enumerable.Repeat("\ndrag \"wheat (1)\" basket", count));
	public const string two_baskets = "wait 10.5\ndrag basket1 van\ndrag \"basket1 (1)\" van";
	public const string two_pans = "wait 11.5\ndrag pan1 grill\nwait 6.5\ndrag pan2 grill\nwait 6.5";
	public const string two_packets = "wait 13\ndrag packet1 van\nwait 8\ndrag packet2 van\nwait 8";
	public const string two_buttons = "wait 9.5\nclick button_1\nwait 1\nclick button_2\nwait 1";

	[Fact]
	public void main_menu_opens_the_store_pages_and_plays()
	{
		// Play is clicked only after 2.1 seconds, since RuleTests shows that a click after 1
		// second does nothing.
		var output = Play.from(0, "wait 2.1\nclick rateus\nclick more\nclick play\nwait 0.6");
		Assert.Contains("ad banner: Left", output);
		Assert.Contains("open https://play.google.com/store/apps/details?id=com.galtebex.cookies.factory.girls.games", output);
		Assert.Contains("open https://play.google.com/store/apps/developer?id=galtebex", output);
		Assert.Equal("LoadingScene", SceneManager.loaded);
		Assert.Equal(1, LoadingScene.SceneNumber);
	}

	[Fact]
	public void loading_scene_waits_then_loads_the_scene_number()
	{
		// The number is set before loading LoadingScene by name. At 0.5 seconds its one-second
		// wait has not passed, and by 1.1 seconds build index 4 has loaded.
		LoadingScene.SceneNumber = 4;
		Play.from(0, "");
		SceneManager.LoadScene("LoadingScene");
		Play.then("wait 0.5");
		Assert.Equal("LoadingScene", SceneManager.loaded);
		Play.then("wait 0.6");
		Assert.Equal("pan_filling", SceneManager.loaded);
	}

	// once the cart and the basket are in, all the wheat can be dragged, with no wait between
	[Fact]
	public void wheat_cutting_ends_when_all_wheat_is_in_the_basket()
	{
		// This run has 11 wheat drags, one more than RuleTests' short case.
		Play.from(1, cut_all_stalks + wheat_into_basket(11) + "\nwait 3");
		Play.ends_in(2);
	}

	[Fact]
	public void truck_loading_ends_when_the_van_has_driven_down_the_road()
	{
		// The third basket completes the count.
		Play.from(2, two_baskets + "\ndrag \"basket1 (2)\" van\nwait 8\nhold handel 12\nwait 2.5");
		Play.ends_in(3);
	}

	[Fact]
	public void mixing_ends_when_the_bowl_is_poured()
	{
		Play.from(3, "wait 7.5\ndrag wheat_1 flour_machine\nwait 2.2\nclick flour_machine_buttton\nwait 3\ndrag wheat_2 flour_machine\nwait 2.2\nclick flour_machine_buttton\nwait 3"
			+ "\nclick flour_machine_buttton2\nwait 5.5\nclick baking_button\nwait 5.5\nclick sugar_button\nwait 7.5\nclick egg_button\nwait 4.5\nclick vanilla_button\nwait 5.5"
			+ "\nclick coco_button\nwait 5.5\nclick milk_button\nwait 5.5\nclick mixer_button\nwait 9.5\ndrag bowl flour_machine\nwait 6.5\nclick lastbutton\nwait 6.5");
		Play.ends_in(4);
	}

	[Fact]
	public void pan_filling_ends_after_three_pours()
	{
		// button_3 is the third pour that two_buttons lacks.
		Play.from(4, two_buttons + "\nclick button_3\nwait 8");
		Play.ends_in(5);
	}

	[Fact]
	public void topping_ends_after_three_toppings()
	{
		Play.from(5, two_buttons + "\nclick button_3\nwait 11");
		Play.ends_in(6);
	}

	[Fact]
	public void baking_ends_when_the_baked_pans_are_out()
	{
		// Each baked pan is dragged to colider after the oven has run.
		Play.from(6, two_pans + "\ndrag pan3 grill\nwait 4.5\nclick oven_on\nwait 9.5\ndrag after_backed_pan1 colider\nwait 3.5"
			+ "\ndrag after_backed_pan2 colider\nwait 3.5\ndrag after_backed_pan3 colider\nwait 5.5");
		Play.ends_in(7);
	}

	[Fact]
	public void picking_ends_when_the_needle_has_lifted_three_fillings()
	{
		// The machine is started three times, about 11 seconds apart, and the third filling must
		// end up under picking_scene.
		Play.from(7, "wait 11.5\nclick machine_on\nwait 11\nclick machine_on\nwait 11\nclick machine_on\nwait 12");
		Assert.Equal("picking_scene", Play.find("pan3_filling").transform.parent.name);
		Play.ends_in(8);
		Play.then("wait 1.1");
		Assert.Equal("LoadingScene", SceneManager.loaded);
	}

	[Fact]
	public void filling_ends_after_three_fillings()
	{
		Play.from(9, two_buttons + "\nclick button_3\nwait 11");
		Play.ends_in(10);
	}

	[Fact]
	public void packing_ends_when_the_van_drives_off_with_three_packets()
	{
		// The third packet must be parented to the van before it drives off.
		Play.from(10, two_packets + "\ndrag packet3 van\nwait 7");
		Assert.Equal("van", Play.find("packet3").transform.parent.name);
		Play.ends_in(11);
	}

	[Fact]
	public void road_ends_when_the_road_is_driven()
	{
		// The 12-second hold drives the whole road, whereas RuleTests holds for only 3 seconds.
		Play.from(11, "wait 8.5\nhold handel 12\nwait 2.5");
		Play.ends_in(100);
	}
}
