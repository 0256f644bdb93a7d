// The scene table: it stands in for the build settings, in their order, and builds each scene in
// code as its scene file would hold it. No art: each field that a script reads is set to a plain
// placeholder object of the field's name.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	public static readonly (string name, Action build)[] Table =
	{
		("Loading", () => Script<Loading>("")),
		("Startmenu", () => Script<StartMenu>("")),
		("Gun selection", GunShop),
		("AnimalSelection2", () => Script<AnimalSelection>("")),
		("lvlselection 1", () => Script<LevelSelection1>(Locks(10), "loading")),
		("lvlselection 2", () => Script<LevelSelection2>(Locks(10), "loading")),
		("lvlselection 3", () => Script<LevelSelection3>(Locks(10), "loading")),
		("lvlselection 4", () => Script<LevelSelection4>(Locks(5), "loading")),
		("lvlselection 5", () => Script<LevelSelection5>(Locks(5), "loading")),
		("lv-2", Gameplay),
		// Gamecontroller2.scene() goes back to the animal selection under this name.
		("Scenes", () => Script<AnimalSelection>("")),
	};

	static readonly string[] Kinds = { "stag", "loin", "Elephant", "Zebra", "HIPPOPOTAMUS" };

	// Enemies/friends in each level of a kind, as Gamecontroller2.Awake counts them.
	static readonly string[] Levels =
	{
		"1/2 2/2 3/2 4/3 5/3 2/2 2/1 3/1 4/1 5/1",
		"1/1 2/1 3/2 4/2 5/2 1/1 2/1 3/1 4/1 5/1",
		"1/2 2/2 3/2 4/2 2/2 1/1 2/1 3/1 4/1 4/1",
		"1/1 2/1 3/1 4/1 5/1",
		"1/2 2/1 3/1 4/2 5/2",
	};

	// Where each kind's animals are spawned: within the 2000 units at which they walk to the player.
	static readonly Vector3[] Spawns =
	{
		new Vector3(2000, 130, 2350),
		new Vector3(1700, 150, 1850),
		new Vector3(1800, 135, 2300),
		new Vector3(550, 80, 450),
		new Vector3(350, 50, 400),
	};

	/// <summary>
	/// The scene's script on an object named after its class, with an object named "Click" that
	/// holds an AudioSource, the click clip, and a placeholder for each field named.
	/// </summary>
	static T Script<T>(string shown, string hidden = "") where T : MonoBehaviour, new()
	{
		T script = new GameObject(typeof(T).Name).AddComponent<T>();
		new GameObject("Click").AddComponent<AudioSource>();
		var click = typeof(T).GetField("click");
		if (click != null)
		{
			click.SetValue(script, new AudioClip { name = "click" });
		}
		foreach (string name in shown.Split(' ', StringSplitOptions.RemoveEmptyEntries))
		{
			Place(script, name, true);
		}
		foreach (string name in hidden.Split(' ', StringSplitOptions.RemoveEmptyEntries))
		{
			Place(script, name, false);
		}
		return script;
	}

	static GameObject Place(MonoBehaviour script, string name, bool shown)
	{
		var field = script.GetType().GetField(name);
		var placeholder = new GameObject(name);
		placeholder.SetActive(shown);
		field.SetValue(script, field.FieldType == typeof(Text) ? placeholder.AddComponent<Text>() : (object)placeholder);
		return placeholder;
	}

	static string Locks(int levels)
	{
		return string.Join(" ", Enumerable.Range(2, levels - 1).Select(level => "l" + level));
	}

	static GameObject Child(string name, GameObject parent)
	{
		var child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}

	static void Under(string child, string parent)
	{
		Game.Find(child).transform.parent = Game.Find(parent).transform;
	}

	static void GunShop()
	{
		Script<GunSeletion>("Buybtn SniperRifelpanel Locksniper Lockbow Totalcashtext", "BowPanel Bow2Panel UnabletoBuyPanel sucessfullbuy");
		Under("Locksniper", "SniperRifelpanel");
		Under("Lockbow", "Bow2Panel");
	}

	/// <summary>
	/// The gameplay scene with its 40 hidden levels; each holds the spawners of its enemies, its
	/// friends, an OnStag and a Destroy, as its prefab would.
	/// </summary>
	static void Gameplay()
	{
		var game = Script<Gamecontroller2>("player2 Pusebtn Sound remaining_enemy TimeDisplay Gameplaycash",
			"Enviroment Hippo Zebra cleared paused failed");
		game.player2.tag = "Player";
		game.playerTag = game.player2;
		Under("Gameplaycash", "cleared");
		var prefabs = new GameObject("Prefabs");
		prefabs.SetActive(false);
		for (int kind = 0; kind < Kinds.Length; kind++)
		{
			var animal = Child(Kinds[kind], prefabs);
			animal.tag = "Enemy";
			var walk = animal.AddComponent<EnemyController>();
			walk.animation = animal.AddComponent<Animation>();
			walk.walkAnimation = new AnimationClip { name = "walk" };
			walk.runAnimation = new AnimationClip { name = "run" };
			string[] levels = Levels[kind].Split(' ');
			for (int level = 1; level <= levels.Length; level++)
			{
				var holder = Place(game, "lv" + level + "_" + Kinds[kind], false);
				string[] counts = levels[level - 1].Split('/');
				for (int enemy = 0; enemy < int.Parse(counts[0]); enemy++)
				{
					var spawner = Child("GenerateAnimal", holder).AddComponent<GenerateAnimal>();
					spawner.transform.position = new Vector3(Spawns[kind].x + 10 * enemy, Spawns[kind].y, Spawns[kind].z);
					spawner.Animal = animal;
				}
				for (int friend = 0; friend < int.Parse(counts[1]); friend++)
				{
					Child("Friend", holder).tag = "Friend";
				}
				var onStag = Child("OnStag", holder).AddComponent<OnStag>();
				onStag.Stag1 = Child("Stag1", onStag.gameObject);
				onStag.Stag1.SetActive(false);
				Child("Destroy", holder).AddComponent<Destroy>();
			}
		}
	}
}
