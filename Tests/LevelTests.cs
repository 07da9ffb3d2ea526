/*
 * Each fact loads a level through Game.Play, drives it with the player's text commands, and checks
 * positions, alphas, sprite names, the loaded level and the ad lines printed. GameManager.Instance
 * keeps its values across tests, so the tests that depend on camCheck set it first. The theories
 * take their commands as one string split on semicolons and check several levels at once.
 * Something let go off its drop place returns to its saved place with sorting order 0, and a
 * disabled or unseen button prints takes no tap and leaves the loaded level unchanged.
 */
using UnityEngine;
using Xunit;
using static Game;

/// <summary>
/// Each level played from its load to its next level by taps, drags and waits, then the rules the
/// levels rest on.
/// </summary>
public class LevelTests
{
	[Fact]
	public void MainMenu_slides_the_camera_in_brings_the_menu_and_plays_on_to_level_1()
	{
		// camCheck 1 makes the menu slide the camera in from x -12.8, while the next fact shows
		// that another value puts the camera at the origin at once.
		GameManager.Instance.camCheck = 1;
		string printed = Play(0, "wait 1.5");
		Assert.True(Get<AudioSource>("BgSound").isPlaying);
		Assert.Contains("ad: banner", printed);
		// After 1.5 s the camera is still at its start, so the slide has not begun.
		Assert.Equal(-12.8f, At("tk2dCamera").x);
		Run("wait 6");
		Assert.Equal(new Vector3(0, 0, -10), At("tk2dCamera"));
		Assert.Equal(new Vector3(1.16f, -1.06f), At("play"));
		Near(-2.28f, At("rate").y);
		Assert.NotNull(Get<ScaleBtnEffect>("play"));
		Near(1, GameObject.Find("candy2").transform.localScale.x);
		Run("tap rate");
		Assert.Contains("details?id=", Application.openedURL);
		// key escape sets quitRequested, and the tap play after it still runs because only
		// Program's loop reads that flag.
		Run("key escape");
		Assert.True(Application.quitRequested);
		Assert.Contains("ad: interstitial", Run("tap play"));
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void MainMenu_puts_the_camera_in_place_at_once_unless_camCheck_is_1()
	{
		GameManager.Instance.camCheck = 2;
		Play(0);
		Assert.Equal(new Vector3(0, 0, -10), At("tk2dCamera"));
		Run("wait 4.5");
		Assert.Equal(new Vector3(1.16f, -1.06f), At("play"));
	}

	[Fact]
	public void Mixing_pours_the_four_items_mixes_the_layers_and_goes_to_level_2()
	{
		Play(1, Mixing);
		Assert.True(Get<ParticleSystem>("flame").isPlaying);
		Assert.Equal(new Vector3(-4.06f, -1.1f), At("item4"));
		Assert.Equal(0, GameObject.Find("sugar").transform.localScale.x);
		Assert.Equal(0, Get<tk2dTiledSprite>("water").dimensions.y);
		// After mixing, layer3 is fully shown and layer1 fully faded.
		Assert.True(Alpha("layer3") >= 1 && Alpha("layer1") <= 0);
		Run("tap next");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void DoughPress_fills_and_racks_four_plates_and_goes_to_level_3()
	{
		Play(2, DoughPress);
		Assert.Equal(new Vector3(1.08f, -0.97f), At("plate1"));
		Assert.Equal(new Vector3(2.94f, -0.06f), At("plate4"));
		Near(1, Alpha("doughp4"));
		// The door ends back at x 0, where Levels built it.
		Assert.Equal(0, At("door").x);
		Assert.Contains("ad: interstitial", Run("tap next"));
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void DoughRoll_grows_the_layer_in_four_passes_and_goes_to_level_4()
	{
		Play(3, DoughRoll);
		Assert.Equal(1, GameObject.Find("doughlayer").transform.localScale.x);
		Assert.Equal("off", Get<tk2dSprite>("switch").CurrentSpriteName);
		Run("tap next");
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void CandyMachine_presses_nine_candies_and_goes_to_level_5()
	{
		// One tap and 3.5 s bring all nine candies in and fade doughlayer out.
		Play(4, "tap switch", "wait 3.5");
		for (int i = 1; i <= 9; i++) Assert.Equal(1, Alpha("candy" + i));
		Assert.Equal(0, Alpha("doughlayer"));
		Run("tap next");
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void Colouring_colours_each_candy_in_turn_and_keeps_the_row_into_level_6()
	{
		Play(5, Colouring);
		Assert.Equal(3, GameManager.Instance.candyColor3);
		Assert.Equal(8, GameManager.Instance.candyColor8);
		// The first tap, candybtn3, gives candy1 the sprite candy3 and its pressed sprite candy31,
		// and the last tap, candybtn4, gives candy8 the sprite candy4.
		Assert.Equal("candy3", Get<tk2dSprite>("dcandy1").CurrentSpriteName);
		Assert.Equal("candy31", Get<tk2dSprite>("rcandy1").CurrentSpriteName);
		Assert.Equal("candy4", Get<tk2dSprite>("dcandy8").CurrentSpriteName);
		Near(1, Alpha("dcandy8"));
		Run("tap next");
		Assert.Equal(6, Application.loadedLevel);
		// dcandy8 still shows candy4 after the load, so the row came along into level 6.
		Assert.Equal("candy4", Get<tk2dSprite>("dcandy8").CurrentSpriteName);
	}

	[Fact]
	public void CandyStand_presses_each_kept_candy_then_drops_the_row_and_goes_to_level_7()
	{
		// Level 6 needs the coloured row, so it is reached by playing level 5 and tapping next.
		Play(5, Colouring);
		Run("tap next", "wait 3");
		for (int i = 0; i < 8; i++) Run("tap btn", "wait 1.5");
		// Every candy ends with its dcandy sprite hidden and its rcandy sprite shown.
		for (int i = 1; i <= 8; i++) Assert.Equal((0f, 1f), (Alpha("dcandy" + i), Alpha("rcandy" + i)));
		Assert.Contains("ad: interstitial", Run("wait 1", "tap next"));
		Assert.Equal(7, Application.loadedLevel);
		Assert.Null(GameObject.Find("rcandy1"));
	}

	[Fact]
	public void CandyBox_boxes_each_candy_once_in_any_order_and_goes_to_level_8()
	{
		Play(7, "wait 2.5");
		// The drop point (1.3, -1.2) lies on the box at (1.3, -1.4), and the candies go in a mixed
		// order.
		foreach (int candy in new[] { 3, 1, 2, 5, 4, 8, 6, 7 }) Run("drag candy" + candy + " 1.3 -1.2", "wait 2.5");
		for (int i = 1; i <= 8; i++)
		{
			Assert.Equal("box", GameObject.Find("candy" + i).transform.parent.name);
			// A boxed candy is reparented to box and loses its s7_drag component.
			Assert.Null(Get<s7_drag>("candy" + i));
		}
		Assert.Equal(8, GameManager.Instance.candySort);
		Assert.Contains("ad: Unity ad", Run("wait 1"));
		Assert.Equal(new Vector3(1.38f, -1.43f), At("cover"));
		Run("tap next");
		Assert.Equal(8, Application.loadedLevel);
	}

	[Fact]
	public void Truck_loads_three_boxes_top_first_leaves_only_then_and_goes_to_level_9()
	{
		Play(8, "wait 3", "drag box3 1.2 0.3", "wait 1.5", "drag box2 1.2 0.3", "wait 3");
		// With two of the three boxes loaded, the truck stays parked at x 1.99.
		Assert.Equal(new Vector3(1.99f, -0.85f), At("truck"));
		Run("drag box1 1.2 0.3", "wait 3");
		Assert.Equal(new Vector3(8.33f, -0.85f), At("truck"));
		// box1 rides along as a child of the truck: 8.33 - 0.77 = 7.56, where 0.77 is the x offset
		// inside() gives a loaded box.
		Near(7.56f, At("box1").x);
		Run("tap next");
		Assert.Equal(9, Application.loadedLevel);
	}

	[Fact]
	public void Final_pans_to_home_and_rate_and_home_goes_back_to_the_menu_without_the_slide()
	{
		GameManager.Instance.camCheck = 1;
		// Eight seconds let the camera pan to x 28.8, between home at 27.8 and rate at 29.8.
		string printed = Play(9, "wait 8");
		Assert.Contains("ad: Chartboost", printed);
		Assert.Equal(28.8f, At("tk2dCamera").x);
		float tire = GameObject.Find("tire1").transform.eulerAngles.z;
		Run("wait 1");
		// The angle is unchanged a second later, so the tire has stopped turning once the pan
		// ends.
		Assert.Equal(tire, GameObject.Find("tire1").transform.eulerAngles.z);
		Assert.True(GameObject.Find("home").transform.localScale.x >= 1);
		Run("tap home");
		// home sets camCheck to 2 before loading level 0, so that level's camera starts at the
		// origin.
		Assert.Equal((2, 0), (GameManager.Instance.camCheck, Application.loadedLevel));
		Assert.Equal(0, At("tk2dCamera").x);
	}

	[Fact]
	public void Final_rate_opens_the_store_page_and_counts_in_camCheck()
	{
		GameManager.Instance.camCheck = 1;
		Play(9, "wait 8", "tap rate");
		Assert.Equal(2, GameManager.Instance.camCheck);
		Assert.Contains("details?id=", Application.openedURL);
	}

	[Theory]
	[InlineData(1, "wait 2;tap valve1;wait 1.5", "item1")]
	[InlineData(2, "tap door;wait 2.5;tap valve;wait 3.5", "plate1")]
	[InlineData(3, "wait 1.5", "dough")]
	[InlineData(7, "wait 2.5", "candy1")]
	[InlineData(8, "wait 3", "box3")]
	public void What_is_let_go_outside_its_drop_place_goes_back_to_its_place_and_order(int level, string setup, string name)
	{
		Play(level, setup.Split(';'));
		Vector3 place = At(name);
		// The point (-5, 2.5) lies outside the drop place of every level listed.
		Run("drag " + name + " -5 2.5");
		Assert.Equal(place, At(name));
		Assert.Equal(0, Get<tk2dSprite>(name).SortingOrder);
		Transform item = GameObject.Find(name).transform;
		// Children such as item1's four sprites must also be back at order 0.
		for (int i = 0; i < item.childCount; i++) Assert.Equal(0, item.GetChild(i).GetComponent<tk2dBaseSprite>().SortingOrder);
		// This is each level's own drop point, and 0.1 s later the object has left its place.
		Run("drag " + name + " " + (level == 7 ? "1.3 -1.2" : level == 8 ? "1.2 0.3" : "0 0.5"), "wait 0.1");
		Assert.NotEqual(place, At(name));
	}

	/// <summary>
	/// Each case taps too early or a second time: valve2 first, valve before the door, the switch
	/// twice, candybtn3 twice, and play while the menu is out of view.
	/// </summary>
	[Theory]
	[InlineData(1, "tap valve2")]
	[InlineData(2, "tap valve")]
	[InlineData(3, "wait 1.5;drag dough 0 0.5;wait 1.5;tap switch;tap switch")]
	[InlineData(5, "wait 4.5;tap candybtn3;wait 5.5;tap candybtn3")]
	[InlineData(0, "tap play")]
	public void A_disabled_or_unseen_button_ignores_a_tap(int level, string commands)
	{
		// camCheck 1 matters only to level 0, where it keeps play out of view during the slide.
		GameManager.Instance.camCheck = 1;
		string printed = Play(level, commands.Split(';'));
		Assert.Contains("takes no tap", printed);
		Assert.Equal(level, Application.loadedLevel);
	}

	[Fact]
	public void The_player_reports_a_name_it_cannot_find_and_goes_on()
	{
		string printed = Play(4, "tap nothing", "show switch");
		Assert.Contains("error: no object named nothing", printed);
		Assert.Contains("switch: at (4, -2)", printed);
	}
}
