// The layouts of the four levels, in place of the engine's scenes (not written): each object that a
// script finds by name, with its components and the values that the inspector would set. Art is a
// blank placeholder. Each level's script sits on its "Main Camera", the target of its buttons.
using System;
using UnityEngine;

static class Levels
{
	/// <summary>
	/// Called by the host each time a level loads, after the engine has emptied its object list; a
	/// level other than 0 to 3 gets only the camera.
	/// </summary>
	public static void Lay(int level)
	{
		// Made first and named "Main Camera", the name by which Camera.main and s1_drag find it.
		GameObject cam = Make("Main Camera", 0, 0, 1, typeof(Camera));
		// At z -10 a pointer's round trip lands on z 0: world z 0 maps to screen depth 0 - (-10) =
		// 10, and back to -10 + 10 = 0.
		cam.transform.position = new Vector3(0, 0, -10);
		if (level == 0) Menu(cam);
		if (level == 1) Jars(cam);
		if (level == 2) Making(cam);
		if (level == 3) Decor(cam);
	}

	static void Menu(GameObject cam)
	{
		// Away from (0,0) for the splash: MainMenu brings the camera in, or puts it there at once.
		cam.transform.position = new Vector3(10, 0, -10);
		cam.AddComponent<MainMenu>();
		cam.AddComponent<iTweens>();
		Make("BgSound", 0, 0, 1, typeof(AudioSource));
		Make("title", 0, 7, 1, typeof(SpriteRenderer));
		Make("playBtn", -5, 1.74f, 1, typeof(SpriteRenderer));
		Off<Animator>(Button("play", 0.09f, 1.74f, cam, "play"));
		Off<Animator>(Button("rate", 5, -1.31f, cam, "rate"));
		Make("cir", 0, -1, 1, typeof(SpriteRenderer));
		// Off screen at x -15; its Yes and No buttons target the QuitBox object, not the camera.
		GameObject box = Make("QuitBox", -15, 0, 1, typeof(SpriteRenderer), typeof(QuitBox));
		Button("Yes", -1, -1, box, "BtnYes");
		Button("No", 1, -1, box, "BtnNo");

		// The components that no script adds.
		GameObject bg = Make("bg", 0, 0, 1, typeof(SpriteRenderer));
		bg.GetComponent<Renderer>().material = new Material("bg");
		bg.AddComponent<bgScrollling>().speed = 0.1f;
		Make("collision", 0, 0, 1, typeof(ParticleSystem), typeof(Renderer));
		Make("partical1", 0, 0, 1, typeof(ParticleSystem), typeof(Renderer));
		Make("eye", -2, -3, 1, typeof(SpriteRenderer), typeof(Eye));
		Make("balloon", 2, -3, 1, typeof(SpriteRenderer), typeof(Drag));
		GameObject logo = Make("logo", 0, 4, 1);
		tk2dSprite sprite = logo.AddComponent<tk2dSprite>();
		sprite.Collection = new tk2dSpriteCollectionData { spriteNames = new[] { "logo", "logo_shine" } };
		logo.AddComponent<ImageFadeInOut>().img = sprite;
		Make("star", 2, 3, 1, typeof(SpriteRenderer), typeof(LoopRotate));
		Make("sun", -2, 3, 1, typeof(SpriteRenderer), typeof(Rotation));
		Make("bubble", 0, -3, 1, typeof(SpriteRenderer), typeof(ScaleBtnEffect));
		Make("cloud", 3, 4, 1, typeof(SpriteRenderer), typeof(ScrollScript));
	}

	static void Jars(GameObject cam)
	{
		cam.AddComponent<Sel>();
		Make("Obj", 0, 0, 1);
		Button("BtnLeft", -2.5f, -3.5f, cam, "btnLeft").AddComponent<tk2dSprite>();
		Button("BtnRight", 2.5f, -3.5f, cam, "btnRight").AddComponent<tk2dSprite>();
		// Odd i gives x -1.5 and even i gives 1.5, e.g. jar4: -1.5 + 3 * (3 % 2) = 1.5; all six
		// share y 0, and each sends selJar with its own number.
		for (int i = 1; i <= 6; i++) Button("jar" + i, -1.5f + 3 * ((i - 1) % 2), 0, cam, "selJar", i);
	}

	static void Making(GameObject cam)
	{
		s1_Making making = cam.AddComponent<s1_Making>();
		// s1_Making must have public fields a1 to a6, since Set finds them by name.
		for (int i = 1; i <= 6; i++) Set(making, "a" + i, new Material("a" + i));
		// Engine.Mouse reaches only objects with an enabled collider, so this collider lets the
		// bottle be tapped and dragged.
		Make("bottle", -6, -3, 1, typeof(SpriteRenderer), typeof(BoxCollider));
		Make("sugar", -1.86f, -2.2f, 1, typeof(SpriteRenderer));
		Make("machine", 0.5f, -1.5f, 0, typeof(SpriteRenderer));
		Make("machine_item", 0.5f, -1, 0, typeof(SpriteRenderer));
		Make("par", 0.5f, 0, 1, typeof(ParticleSystem), typeof(Renderer)).GetComponent<Renderer>().material = new Material("par");
		Sound("charge1", "charge2", "finaltask");
		Make("sound1", 0, 0, 1, typeof(AudioSource));
		Off<Animator>(Make("top", 0.5f, 1, 1, typeof(SpriteRenderer)));
		for (int i = 1; i <= 6; i++) Off<Animator>(Clear("machine_ani" + i, 0.5f, -1));
		Clear("pointer1", 1.5f, -3);
		Clear("dim", 0, 0);
		Clear("rays", 0, 0);
		Button("off", 0.5f, -3, cam, "tapBtn", 0, false);
		Make("panel", -7, 1.16f, 1);
		Make("panel2", 7, 0, 1);
		for (int i = 1; i <= 4; i++)
		{
			// Rows fall at y = 2.5 - i, that is 1.5, 0.5, -0.5 and -1.5; the stick buttons start
			// disabled at scale 0.
			Button("stick" + i, -2.45f, 2.5f - i, cam, "selCandy", i, false, 0);
			Panel(making, i, 1.38f, 0, false);
			Button("color" + i, 1.38f, 2.5f - i, cam, "selStick", i);
		}
		// Its collider and s1_drag both start off, so Engine.Mouse ignores the stick until a
		// script turns them on.
		GameObject stick = Make("stick", 2, 1.5f, 0, typeof(SpriteRenderer), typeof(BoxCollider));
		stick.GetComponent<BoxCollider>().enabled = false;
		Off<s1_drag>(stick);
		// Starts at scale 0; each drag frame in the bowl adds Time.deltaTime / 2 = 1/60, so full
		// size takes 60 frames, two 30-step drag commands.
		Make("candy", 0.5f, -1, 0, typeof(SpriteRenderer));
		// Bowl bounds: x -1 to 2, y -2 to 0 and z -0.5 to 0.5, so a dragged object at z 0 can fall
		// inside.
		Make("col", 0.5f, -1, 1, typeof(BoxCollider)).GetComponent<BoxCollider>().size = new Vector3(3, 2, 1);
		Off<LeftArrowEffect>(Button("next", 0, -4, cam, "next", 0, true, 0));
	}

	static void Decor(GameObject cam)
	{
		s2_Decor decor = cam.AddComponent<s2_Decor>();
		Make("candy", 0, 0.5f, 1, typeof(SpriteRenderer));
		Make("stick", 0, -1.5f, 1, typeof(SpriteRenderer));
		Make("ribbon", 0, -0.8f, 0, typeof(SpriteRenderer));
		Make("panel", -7, 0.5f, 1);
		Make("panel2", 7, -0.38f, 1);
		Sound("charge1", "spiral", "finaltask");
		string[] picks = { "selCandy", "selStick", "selFruit", "selRibbon" };
		for (int i = 1; i <= 4; i++)
		{
			Button("stick" + i, -2.42f, 2.5f - i, cam, "tapOptions", i, false, 0);
			// Only panel 1 starts shown; the four panels fill s2_Decor's fields cottonColor1 to
			// cottonColor4.
			Panel(decor, i, 2.37f, -0.38f, i == 1);
			Make("candy" + i, i - 2.5f, 1.5f, 0, typeof(SpriteRenderer));
			Make("fruit" + i, i - 2.5f, -0.2f, 0, typeof(SpriteRenderer));
			// For example, selFruit3 sits at (2.37, -1) and sends selFruit with 3; these buttons
			// are not children of the panels, so hiding a panel leaves them active.
			for (int n = 1; n <= 4; n++) Button(picks[i - 1] + n, 2.37f, 2 - n, cam, picks[i - 1], n);
		}
		Off<Animator>(Button("home", -2, -4, cam, "home", 0, true, 0));
		Off<Animator>(Button("replay", 0, -4, cam, "replay", 0, true, 0));
		Off<Animator>(Button("rate", 2, -4, cam, "rate", 0, true, 0));
	}

	/// <summary>
	/// Places the object at z 0 with scale (s, s, 1); AddComponent adds any type a part requires
	/// before the part itself.
	/// </summary>
	static GameObject Make(string name, float x, float y, float scale, params Type[] parts)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y);
		o.transform.localScale = new Vector3(scale, scale, 1);
		foreach (Type part in parts) o.AddComponent(part);
		return o;
	}

	/// <summary>A button that sends its message, with its number where it has one, to the target.</summary>
	static GameObject Button(string name, float x, float y, GameObject target, string message, int number = 0, bool on = true, float scale = 1)
	{
		GameObject o = Make(name, x, y, scale, typeof(SpriteRenderer));
		tk2dButton button = o.AddComponent<tk2dButton>();
		button.targetObject = target;
		button.TouchUp = message;
		button.number = number;
		button.enabled = on;
		return o;
	}

	/// <summary>The panel of colours or options that the script's field cottonColorN holds.</summary>
	static void Panel(object script, int i, float x, float y, bool shown)
	{
		GameObject panel = Make("cottonColor" + i, x, y, 1);
		panel.SetActive(shown);
		Set(script, "cottonColor" + i, panel);
	}

	/// <summary>A sprite that starts transparent.</summary>
	static GameObject Clear(string name, float x, float y)
	{
		GameObject o = Make(name, x, y, 1, typeof(SpriteRenderer));
		o.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		return o;
	}

	static void Sound(params string[] names)
	{
		foreach (string name in names) Make(name, 0, 0, 1, typeof(ParticleSystem), typeof(AudioSource));
	}

	static void Off<T>(GameObject o) where T : Behaviour
	{
		// Disabling right after adding runs the component's OnDisable, if it has one, before it
		// ever starts.
		o.AddComponent<T>().enabled = false;
	}

	/// <summary>Sets a script's field by name, as the inspector does.</summary>
	static void Set(object script, string field, object value)
	{
		// A name with no public instance field makes GetField give null and SetValue throw; a
		// value of the wrong type also throws.
		script.GetType().GetField(field).SetValue(script, value);
	}
}
