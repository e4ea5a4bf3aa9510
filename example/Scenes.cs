// The game's seven scenes, made in code as the engine would load them: each gets the objects that
// its scripts find by name, with their components, tags, buttons, collider sizes and places. The
// screen is about 11 by 6.4 units around 0,0; x 8 is off it to the right.
using System;
using UnityEngine;

static class Scenes {
	/// <summary>The spots of the twelve holes, four a row from the right, bottom row first.</summary>
	static readonly float[,] holes = {
		{ 2.4796f, -2.014403f }, { 1.12f, -2.014403f }, { -0.39f, -2.014403f }, { -1.84f, -2.014403f },
		{ 2.525388f, -0.9076939f }, { 1.2f, -0.9076939f }, { -0.11f, -0.9076939f }, { -1.56f, -0.9076939f },
		{ 2.335608f, 0.008919477f }, { 1.19f, 0.008919477f }, { 0.03f, 0.008919477f }, { -1.13f, 0.008919477f } };

	public static void Build(string level) {
		Console.WriteLine(level + " loaded (level " + Application.loadedLevel + ")");
		GameObject scene = Make(level, 0, 0);
		switch (level) {
		case "Scene1": scene.AddComponent<PlaceholderScene>(); break;
		case "Scene2": Scene2(scene); break;
		case "Scene3": Scene3(scene); break;
		case "Scene4": Scene4(scene); break;
		case "Scene5": Scene5(scene); break;
		case "Scene6": Scene6(scene); break;
		case "Scene7": Scene7(scene); break;
		}
	}

	static void Scene2(GameObject scene) {
		scene.AddComponent<SceneSelection>();
		for (int i = 1; i <= 4; i++) Button("crop" + i, -3.9f + 2.6f * (i - 1), 0, scene, "select", i);
	}

	static void Scene3(GameObject scene) {
		GameObject truck = Sprite("truck", -8f, -1.22f);
		Sprite("t1", -8.6f, -1.6f).transform.parent = truck.transform;
		Sprite("t2", -7.4f, -1.6f).transform.parent = truck.transform;
		GameObject curve = Sprite("curve", -6.9f, -1.3f);
		curve.transform.parent = truck.transform;
		curve.transform.localRotation = Quaternion.Euler(0, 0, 324.78f);
		// field3 is the first row that the truck cuts, field1 the last.
		float[] rows = { 1.12f, 0.05f, -1.22f };
		for (int i = 1; i <= 3; i++) Sprite("field" + i, 4.3f, rows[i - 1]).AddComponent<tk2dSpriteAnimator>();
		Button("truckbtn", -4.5f, -2.6f, scene, "truckstart");
		Sounds("trucksound");
		Finish(scene);
		scene.AddComponent<TruckIntroController>();
	}

	static void Scene4(GameObject scene) {
		Rows("dig", -0.7186571f, 2.4796f, -2.014403f, 2.525388f, -0.9076939f, 2.335608f, 0.008919477f);
		for (int i = 1; i <= 12; i++) Sprite("dig" + i, holes[i - 1, 0], holes[i - 1, 1]).transform.localScale = Vector3.zero;
		Finish(scene);
		scene.AddComponent<DigSequenceController>();
	}

	static void Scene5(GameObject scene) {
		GameObject bucket = Rows("bucket", -0.8537756f, 2.740496f, -1.075181f, 2.718487f, 0.03105474f, 2.488249f, 0.8952065f);
		// The seeds and their home markers sit in the bucket, in its local place.
		for (int i = 1; i <= 3; i++) {
			Sprite("bee" + i, 8f, -0.6f).transform.parent = bucket.transform;
			Make("bee" + i + "st", 8f, -0.6f).transform.parent = bucket.transform;
		}
		Seeds(0);
		Finish(scene);
		scene.AddComponent<BeeDropScenario>();
	}

	static void Scene6(GameObject scene) {
		Rows("water", -0.7186571f, 3.339451f, -0.573572f, 3.276799f, 0.3035489f, 3.030f, 1.274647f);
		Sprite("Arrow10", 3.72f, 0.2f);
		Sprite("watercol", -2.56f, -2.5f);
		Particles("waterpar");
		Sounds("watersound");
		Seeds(1);
		for (int i = 1; i <= 12; i++) {
			float x = holes[i - 1, 0], y = holes[i - 1, 1];
			Make("flower" + i, x, y + 0.2f).AddComponent<tk2dTiledSprite>().spriteName = "flower";
			GameObject sample = Make("sample" + i, x, y);
			sample.AddComponent<tk2dTiledSprite>().spriteName = "sample";
			Box(sample, 0.5f, 0.5f).tag = "bowl";
			GameObject carrot = Button("carrot" + i, x, y, scene, "carrot", i);
			carrot.tag = "bowl";
			carrot.transform.localScale = Vector3.zero;
		}
		GameObject bowl = Sprite("bowl", 8f, -0.689905f);
		bowl.AddComponent<CollisionScript>();
		Box(bowl, 1f, 0.6f).GetComponent<BoxCollider>().isTrigger = true;
		Finish(scene);
		scene.AddComponent<GardenScene>();
	}

	static void Scene7(GameObject scene) {
		// The falling items are prefabs: made, then taken out of the scene.
		GameObject[] prefabs = new GameObject[3];
		for (int i = 0; i < prefabs.Length; i++) {
			prefabs[i] = Box(Sprite("item" + i, 0, 0), 0.5f, 0.5f);
			Engine.objects.Remove(prefabs[i]);
		}
		Sprite("sample", -4.6f, 2.7f);
		GameObject bucket = Box(Sprite("bucket", 0, -2.3f), 1.2f, 0.6f);
		bucket.GetComponent<BoxCollider>().isTrigger = true;
		bucket.AddComponent<ObjectTrigger>();
		Button("home", -1.64317f, -5f, scene, "home");
		Button("retry", 0.13f, -5f, scene, "retry");
		Button("rateus", 1.91f, -5f, scene, "rateus");
		Sounds("task3", "task4");
		Particles("finalpar", "finalpar1");
		scene.AddComponent<DiamondMinigame>().prefabs = prefabs;
	}

	/// <summary>The tool, bucket or can ("object"), off the screen until it lands at its start, the three spots col1 to
	/// col3 where CollisionScript snaps it (col2 and col3 off), and the arrows over them.</summary>
	static GameObject Rows(string tag, float startY, params float[] spots) {
		GameObject tool = Box(Sprite("object", 8f, startY), 0.5f, 0.5f);
		tool.AddComponent<CollisionScript>();
		for (int i = 1; i <= 3; i++) {
			GameObject spot = Box(Make("col" + i, spots[2 * i - 2], spots[2 * i - 1]), 0.3f, 0.3f);
			spot.tag = tag;
			spot.GetComponent<BoxCollider>().enabled = i == 1;
			Sprite("Arrow" + i, spots[2 * i - 2], spots[2 * i - 1] + 0.6f);
		}
		GameObject.Find("Arrow1").AddComponent<DownArrowEffect>();
		return tool;
	}

	/// <summary>b1 to b36, three to a hole: Scene5's progress, see-through at first.</summary>
	static void Seeds(float alpha) {
		for (int i = 1; i <= 36; i++)
			Sprite("b" + i, holes[(i - 1) / 3, 0] + 0.2f * ((i - 1) % 3 - 1), holes[(i - 1) / 3, 1] - 0.2f).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, alpha);
	}

	/// <summary>The random clips, the particles and the next button, off the screen, that every
	/// farm scene plays at its end.</summary>
	static void Finish(GameObject scene) {
		for (int i = 1; i <= 14; i++) Sounds("random" + i);
		Sounds("task3", "task4");
		Particles("fixparversion1", "finalpar", "finalpar1");
		Button("next", 8f, -0.6347161f, scene, "next");
	}

	static GameObject Make(string name, float x, float y) {
		GameObject made = new GameObject(name);
		made.transform.position = new Vector2(x, y);
		return made;
	}

	static GameObject Sprite(string name, float x, float y) {
		GameObject made = Make(name, x, y);
		made.AddComponent<tk2dSprite>().spriteName = name;
		return made;
	}

	static GameObject Box(GameObject target, float width, float height) {
		target.AddComponent<BoxCollider>().size = new Vector3(width, height, 1);
		return target;
	}

	static GameObject Button(string name, float x, float y, GameObject target, string message, int number = 0) {
		GameObject made = Box(Sprite(name, x, y), 1f, 0.6f);
		tk2dButton button = made.AddComponent<tk2dButton>();
		button.targetObject = target;
		button.messageName = message;
		button.number = number;
		return made;
	}

	static void Sounds(params string[] names) {
		foreach (string name in names) Make(name, 0, 0).AddComponent<AudioSource>();
	}

	static void Particles(params string[] names) {
		foreach (string name in names) Make(name, 0, 0).AddComponent<ParticleSystem>();
	}
}
