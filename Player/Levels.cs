/*
 * Builds a scene of plain GameObjects for each of the ten level numbers, with the names, tags,
 * positions and components that each level's script and the tests look up. Register gives Host one
 * closure per level index, which prints the index and the builder's name and then runs the
 * builder. Each builder starts with Stage or Level, which make the main camera and the object
 * holding the level's script. The rest are sprites, hidden or zero-scaled sprites, buttons aimed
 * at that script object, particle systems and audio sources, all made by the small helpers at the
 * end.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The host's builders of the ten levels: the objects that each level's scripts look up, with blank
/// sprites. Buttons send their message to the level's script.
/// </summary>
public static class Levels
{
	public static void Register()
	{
		// The array index is the level number: index 0 builds the main menu and index 9 the final
		// scene.
		Action[] builders = { MainMenu, Mixing, DoughPress, DoughRoll, CandyMachine, Colouring, CandyStand, CandyBox, Truck, Final };
		for (int i = 0; i < builders.Length; i++)
		{
			// Copying i gives each closure its own index; capturing i itself would leave every
			// closure with the loop's final value of 10.
			int level = i;
			Host.Register(level, () =>
			{
				Console.WriteLine("level " + level + ": " + builders[level].Method.Name);
				builders[level]();
			});
		}
	}

	static void MainMenu()
	{
		// The camera starts off-screen; the script slides or puts it to the origin.
		GameObject stage = Stage<MainMenu>("s0", -12.8f);
		Sounds("BgSound");
		foreach (string name in new[] { "title", "boy", "candy1", "candy2" }) Small(Sprite(name));
		Sprite("arm");
		Button("play", 1.16f, -6, stage, "play");
		Button("rate", 1.67f, -6, stage, "rate");
	}

	static void Mixing()
	{
		GameObject stage = Level<MixingStage>("s1");
		DragSounds();
		// Both valves send valveBtn, and the argument 1 or 2 tells which valve was tapped.
		Button("valve1", -5.5f, 2.8f, stage, "valveBtn", 1);
		Button("valve2", -4.5f, 2.8f, stage, "valveBtn", 2);
		Hidden("arrw1");
		Hidden("arrw2");
		Hidden("arrw");
		// water is a tiled sprite, whose dimensions the tests read.
		Obj("water").AddComponent<tk2dTiledSprite>();
		Sprite("stand", 0, 0.5f);
		// butter1 to butter3 sit at x 1, 2 and 3, all at y 2.
		for (int i = 1; i <= 3; i++) Sprite("butter" + i, i, 2);
		Sprite("sugar", -2.29f, -2);
		Small(Sprite("layer1", 0, 0.5f));
		Small(Sprite("layer2", 0, 0.5f));
		Hidden("layer3", 0, 0.5f);
		// At the places rePos returns them to, with four, no, two and one children.
		Children(Item("item1", -3.9f, -2.49f), 4);
		Item("item2", -2.44f, -0.48f);
		Children(Item("item3", -2.29f, -2.3f), 2);
		// item4's only child, item4_1, is a tiled sprite, unlike the plain sprite children that
		// Children makes.
		Obj("item4_1", 0, 0, Item("item4", -4.06f, -1.1f)).AddComponent<tk2dTiledSprite>();
		Particles("flame", "milky", "sugarp", "watery");
		Sounds("waterpour");
	}

	static void DoughPress()
	{
		GameObject stage = Level<DoughPressStage>("s2");
		DragSounds();
		Button("door", 0, 0.33f, stage, "tapDoor");
		Button("valve", -3.21f, 1.5f, stage, "tapValve");
		Hidden("arrw1");
		Hidden("arrw");
		for (int i = 1; i <= 4; i++)
		{
			// The four plates start stacked at (-9, -1.96) and share the plates tag; each has a
			// hidden dough fill 0.1 above it and a rim.
			GameObject plate = Sprite("plate" + i, -9, -1.96f);
			plate.tag = "plates";
			Hidden("doughp" + i, 0, 0.1f, plate);
			Sprite("rim" + i, 0, 0, plate);
		}
		Particles("doughp");
	}

	static void DoughRoll()
	{
		GameObject stage = Level<DoughRollStage>("s3");
		DragSounds();
		// The trailing strings become the switch's sprite names off and on.
		Button("switch", 4, -2, stage, "switchOn", null, "off", "on");
		Hidden("arrw1");
		Hidden("arrw");
		Sprite("dough", 0, 0.23f, Sprite("plate", -9, -0.04f));
		Sprite("machine", 0, 1);
		Small(Sprite("doughlayer", 0, -1));
		Particles("doughp");
	}

	static void CandyMachine()
	{
		GameObject stage = Level<CandyMachineStage>("s4");
		Button("switch", 4, -2, stage, "switchOn", null, "off", "on");
		Hidden("arrw");
		Sprite("machine", 0.24f, 1.69f);
		Sprite("doughlayer");
		// candy1 to candy9 form a hidden row from x -4 to 4, one unit apart.
		for (int i = 1; i <= 9; i++) Hidden("candy" + i, i - 5, -1);
	}

	static void Colouring()
	{
		GameObject stage = Level<CandyColoringScene>("s5");
		// The buttons sit 1.5 apart at zero scale: candybtn1 at x -5.25 and candybtn8 at 5.25.
		for (int i = 1; i <= 8; i++) Small(Button("candybtn" + i, 1.5f * i - 6.75f, -2.8f, stage, "candyBtn", i));
		// Every dcandy sprite can take the names candy1 to candy8, and every rcandy sprite the
		// same names with 1 appended, such as candy31.
		string[] colours = Enumerable.Range(1, 8).Select(i => "candy" + i).ToArray();
		// The row starts at x -10 under belt, and candy i sits at local x 1 - i, so candy1 is at 0
		// and candy8 at -7.
		GameObject candies = Obj("candies", -10, 0.58f, Obj("belt"));
		for (int i = 1; i <= 8; i++)
		{
			GameObject candy = Obj("candy" + i, 1 - i, 0, candies);
			Hidden("dcandy" + i, 0, 0, candy, colours);
			Hidden("rcandy" + i, 0, 0, candy, colours.Select(name => name + "1").ToArray());
		}
		// The particle names replace candy with color, giving color1 to color8.
		Particles(colours.Select(name => name.Replace("candy", "color")).ToArray());
	}

	/// <summary>The row "candies" comes kept from level 5.</summary>
	static void CandyStand()
	{
		GameObject stage = Level<CandyStandScene>("s6");
		Button("btn", 0.16f, -2.5f, stage, "Btn", null, "off", "on");
		Sprite("stand");
		Sprite("machine", 0.16f, 5);
		Hidden("arrw");
	}

	static void CandyBox()
	{
		GameObject stage = Level<CandyBoxScene>("s7");
		DragSounds();
		Small(Sprite("box", 1.3f, -1.4f));
		Sprite("cover", 1.38f, 5);
		Hidden("arrw");
		// Each row's first candy is in view; each step of three units brings its next one in.
		for (int row = 1; row <= 2; row++)
		{
			// Row 1 holds candies 1, 3, 5 and 7, and row 2 holds 2, 4, 6 and 8, at local x 0, -3,
			// -6 and -9.
			GameObject candies = Obj("candies" + row, -5.5f, row == 1 ? 0.58f : -1.65f);
			for (int k = 0; k < 4; k++) Sprite("candy" + (2 * k + row), -3 * k, 0, candies).tag = "candies";
		}
	}

	static void Truck()
	{
		GameObject stage = Level<TruckBoxScene>("s8");
		DragSounds();
		// tire is a child of truck, so it moves with it.
		Sprite("tire", 0.5f, -0.6f, Sprite("truck", -12, -0.85f));
		for (int i = 1; i <= 3; i++) Sprite("box" + i, -3.5f, 6);
	}

	/// <summary>home and rate wait where the camera pans to.</summary>
	static void Final()
	{
		GameObject stage = Stage<MenuScene>("s9");
		Tasks();
		Sprite("tire1", -2, -2);
		Sprite("tire2", 2, -2);
		Small(Button("home", 27.8f, -2, stage, "home"));
		Small(Button("rate", 29.8f, -2, stage, "rate"));
	}

	/// <summary>The main camera and the object holding the level's script.</summary>
	static GameObject Stage<T>(string name, float cameraX = 0) where T : MonoBehaviour
	{
		// The camera's z of -10 leaves the scene's z 0 plane in front of it; only the main menu
		// passes a cameraX.
		Obj("tk2dCamera").AddComponent<Camera>().transform.localPosition = new Vector3(cameraX, 0, -10);
		GameObject stage = Obj(name);
		stage.AddComponent<T>();
		return stage;
	}

	/// <summary>A level that ends with next: its stage, task, finaltask and next.</summary>
	static GameObject Level<T>(string name) where T : MonoBehaviour
	{
		GameObject stage = Stage<T>(name);
		// task and finaltask come before next, each with a particle system and a sound.
		Tasks();
		Next(stage);
		return stage;
	}

	static void Tasks()
	{
		foreach (string name in new[] { "task", "finaltask" })
		{
			GameObject obj = Obj(name);
			obj.AddComponent<ParticleSystem>();
			obj.AddComponent<AudioSource>();
		}
	}

	/// <summary>Off-screen until the script moves it in.</summary>
	static void Next(GameObject stage)
	{
		Button("next", 9, -1.06f, stage, "next");
	}

	static void DragSounds()
	{
		Sounds("downsound", "random1", "random2", "random3", "random4", "random5", "random6");
	}

	static GameObject Obj(string name, float x = 0, float y = 0, GameObject parent = null)
	{
		GameObject obj = new GameObject(name);
		if (parent != null) obj.transform.parent = parent.transform;
		// The position is local to the parent when one is given and in the world otherwise; z is
		// always 0.
		obj.transform.localPosition = new Vector3(x, y);
		return obj;
	}

	static GameObject Sprite(string name, float x = 0, float y = 0, GameObject parent = null, params string[] spriteNames)
	{
		GameObject obj = Obj(name, x, y, parent);
		// The given names are added to the sprite's collection list, and nothing is added when
		// none are given.
		obj.AddComponent<tk2dSprite>().Collection.spriteNames.AddRange(spriteNames);
		return obj;
	}

	/// <summary>A sprite at alpha 0.</summary>
	static GameObject Hidden(string name, float x = 0, float y = 0, GameObject parent = null, params string[] spriteNames)
	{
		GameObject obj = Sprite(name, x, y, parent, spriteNames);
		obj.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		return obj;
	}

	static GameObject Small(GameObject obj)
	{
		// Setting x and y scale to 0 makes the object vanish, while z stays 1.
		obj.transform.localScale = new Vector3(0, 0, 1);
		return obj;
	}

	/// <summary>A draggable ingredient of level 1, at scale 0.</summary>
	static GameObject Item(string name, float x, float y)
	{
		GameObject item = Small(Sprite(name, x, y));
		item.tag = "items";
		return item;
	}

	static void Children(GameObject parent, int count)
	{
		// The children are named after the parent with _1, _2 and so on, and sit at the parent's
		// origin.
		for (int i = 1; i <= count; i++) Sprite(parent.name + "_" + i, 0, 0, parent);
	}

	static GameObject Button(string name, float x, float y, GameObject stage, string message, object argument = null, params string[] spriteNames)
	{
		// Buttons are never parented, and the trailing names become the button's sprite names.
		GameObject obj = Sprite(name, x, y, null, spriteNames);
		tk2dButton button = obj.AddComponent<tk2dButton>();
		button.targetObject = stage;
		button.messageName = message;
		// The argument stays null unless a level passes one, as the valves and candy buttons do.
		button.messageArgument = argument;
		return obj;
	}

	static void Particles(params string[] names)
	{
		foreach (string name in names) Obj(name).AddComponent<ParticleSystem>();
	}

	static void Sounds(params string[] names)
	{
		foreach (string name in names) Obj(name).AddComponent<AudioSource>();
	}
}
