/*
 * Drives the game through Program.Start and Program.Do using text commands such as tap, drag, wait
 * and back, the way a user plays it. Each test then checks object positions, sprites, button and
 * animator state, the "level N" lines written to output, and the ad and URL calls that land in the
 * error log. Parallel runs are turned off because every test shares static state: Engine.objects,
 * GameManager.Instance and the redirected Console.Error.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the player at level 0 and plays its commands as a user does.</summary>
public class GameTests
{
	/// <summary>
	/// Plays from the menu through the whole making level into decoration. The making test replays
	/// it in exclusive slices: [..3] is play, jar 3 and the wait; [3..5] pours; [5..7] starts the
	/// machine; [7..9] picks stick 2; [9..11] picks color 3; [11..13] and [13] are the three stick
	/// drags; [14..16] stops the machine; [16] taps next.
	/// </summary>
	static readonly string[] Making = { "tap play", "tap jar3", "wait 2", "drag bottle 0.5 -1", "wait 4.5", "tap off", "wait 4.5", "tap stick2", "wait 1", "tap color3", "wait 1", "drag stick 0.5 -1", "drag stick 0.5 -1", "drag stick 0.5 -1", "tap off", "wait 3", "tap next", "wait 4" };
	/// <summary>
	/// Makes one pick in each of the four decoration groups, then waits. The decorating test splits
	/// it after the third pick, so the log can be checked before the last group is chosen.
	/// </summary>
	static readonly string[] Picks = { "tap selCandy1", "tap selStick2", "tap selFruit3", "tap selRibbon4", "wait 1.5" };

	/// <summary>
	/// xUnit builds a new instance for each test, so both writers start empty. Program's output
	/// goes to one; Console.Error goes to the other.
	/// </summary>
	readonly StringWriter output = new StringWriter(), log = new StringWriter();

	/// <summary>
	/// Console.Error is redirected before Start, so anything the level writes while loading already
	/// reaches the log.
	/// </summary>
	public GameTests()
	{
		Console.SetError(log);
		Program.Start(output);
	}

	/// <summary>
	/// Fails the test as soon as any command returns a non-null result, so later commands never run
	/// on a broken state.
	/// </summary>
	static void Do(params string[] commands)
	{
		foreach (string command in commands) Assert.Null(Program.Do(command));
	}

	/// <summary>
	/// Returns the first object in Engine.objects whose name matches.
	/// </summary>
	static GameObject Find(string name) { return Engine.objects.Find(o => o.name == name); }

	static T Part<T>(string name) { return Find(name).GetComponent<T>(); }

	/// <summary>
	/// Compares only x and y, each within 0.01, and ignores z. On failure the message shows the
	/// actual position.
	/// </summary>
	static void At(string name, float x, float y)
	{
		Vector3 p = Find(name).transform.position;
		Assert.True(Math.Abs(p.x - x) < 0.01f && Math.Abs(p.y - y) < 0.01f, name + " is at " + p);
	}

	static string Sprite(string name) { return Part<SpriteRenderer>(name).sprite.name; }

	/// <summary>
	/// The text is escaped, so it is matched literally, and only non-overlapping occurrences are
	/// counted.
	/// </summary>
	static int Count(string text, string what) { return Regex.Matches(text, Regex.Escape(what)).Count; }

	[Fact]
	public void MenuIntroBringsTheCameraThenTitleAndButtons()
	{
		// With the intro on, the camera is at x 10 after 1.5 s and at 0 after 3.1 s. The title and
		// buttons are in place after 5.6 s.
		GameManager.Instance.checkSplash = true;
		Do("wait 1.5");
		At("Main Camera", 10, 0);
		Do("wait 1.6");
		At("Main Camera", 0, 0);
		Do("wait 2.5");
		At("title", 0, 2.95f);
		At("playBtn", 0.09f, 1.74f);
		At("rate", 2.07f, -1.31f);
		Assert.True(Part<Animator>("play").enabled && Part<Animator>("rate").enabled);
		Assert.True(Part<AudioSource>("BgSound").isPlaying);

		// With the intro off, a restarted menu has the camera at rest after only 0.1 s.
		GameManager.Instance.checkSplash = false;
		Program.Start(output);
		Do("wait 0.1");
		Assert.Equal(new Vector3(0, 0, -10), Find("Main Camera").transform.position);
	}

	[Fact]
	public void MenuRateOpensTheStorePageAndPlayOpensTheJars()
	{
		Do("tap rate");
		Assert.Contains("OpenURL market://details?id=" + Application.identifier, log.ToString());
		Do("tap play");
		Assert.EndsWith("level 1", output.ToString().Trim());
	}

	[Fact]
	public void BackSlidesTheQuitDialogInAndNoOutAndYesQuits()
	{
		// The 1.1 s wait lets the slide finish. While the dialog is shown, both menu buttons are
		// disabled.
		Do("back", "wait 1.1");
		At("QuitBox", 0, 0);
		Assert.False(Part<tk2dButton>("play").enabled || Part<tk2dButton>("rate").enabled);
		Do("tap No", "wait 1.1");
		At("QuitBox", -15, 0);
		Assert.True(Part<tk2dButton>("play").enabled && Part<tk2dButton>("rate").enabled);
		Do("back", "wait 1.1", "tap Yes");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void JarPagerStopsAtBothEnds()
	{
		// Each tap moves Obj by 10 to the left, and taps given before the wait add up. After
		// three, x is -30, the last page. There the right button is disabled and faded to alpha
		// 0.5.
		Do("tap play", "tap BtnRight", "tap BtnRight", "wait 0.6");
		At("Obj", -20, 0);
		Do("tap BtnRight", "wait 0.6");
		At("Obj", -30, 0);
		Assert.False(Part<tk2dButton>("BtnRight").enabled);
		Assert.Equal(0.5f, Part<tk2dSprite>("BtnRight").color.a);
		Assert.True(Part<tk2dButton>("BtnLeft").enabled);
		Do("tap BtnLeft", "tap BtnLeft", "wait 0.6");
		At("Obj", -10, 0);
		Do("tap BtnLeft", "wait 0.6");
		At("Obj", 0, 0);
		Assert.False(Part<tk2dButton>("BtnLeft").enabled);
		Assert.Equal(0.5f, Part<tk2dSprite>("BtnLeft").color.a);
		Assert.True(Part<tk2dButton>("BtnRight").enabled);
		// A left tap on the first page leaves Obj at x 0.
		Do("tap BtnLeft", "wait 0.6");
		At("Obj", 0, 0);
	}

	[Fact]
	public void ChosenJarOpensTheMakingLevelWithItsArt()
	{
		// The tapped jar's number becomes jarCount and picks art ending in 5.
		Do("tap play", "tap jar5", "wait 0.1");
		Assert.Equal(5, GameManager.Instance.jarCount);
		Assert.EndsWith("level 2", output.ToString().Trim());
		Assert.Equal("s1_Making/bottle_5", Sprite("bottle"));
		Assert.Equal("s1_Making/sugar/sugar_5", Sprite("sugar"));
		Assert.Equal("s1_Making/machine layer/machine_item5_1", Sprite("machine_item"));
		Assert.Equal("a5", Part<Renderer>("par").material.name);
	}

	[Fact]
	public void MakingPoursSpinsAndStopsTheMachine()
	{
		Do(Making[..3]);
		Assert.Equal("s1_Making/bottle_3", Sprite("bottle"));
		Assert.Equal("a3", Part<Renderer>("par").material.name);
		Assert.Contains("AdMob interstitial", log.ToString());
		// Dropping the bottle away from the pour spot leaves it unturned, and the off button stays
		// disabled.
		Do("drag bottle 3 3", "wait 0.5");
		At("bottle", 3, 3);
		Assert.Equal(0, Find("bottle").transform.eulerAngles.z);
		Assert.False(Part<tk2dButton>("off").enabled);
		Do(Making[3..5]);
		Assert.Equal(new Vector3(1, 1, 0), Find("machine_item").transform.localScale);
		Assert.Equal("tapBtn", Part<tk2dButton>("off").TouchUp);
		Assert.True(Part<tk2dButton>("off").enabled);
		// Once poured, the bottle no longer follows a drag and rests at (-5, -3.12).
		Do("drag bottle 3 3");
		At("bottle", -5, -3.12f);
		Do(Making[5..7]);
		At("panel", -2.45f, 1.16f);
		Assert.True(Part<Animator>("machine_ani3").enabled && Part<tk2dButton>("stick4").enabled);
		// A stick drag before a color is chosen leaves the candy at x scale 0.
		Do("drag stick 0.5 -1");
		Assert.Equal(0, Find("candy").transform.localScale.x);
		Do(Making[7..9]);
		Assert.Equal(2, GameManager.Instance.stickCount);
		Assert.Equal(new[] { false, true, false, false }, new[] { 1, 2, 3, 4 }.Select(i => Find("cottonColor" + i).activeSelf));
		Do(Making[9..11]);
		Assert.Equal("s1_Making/cottons/shape-2/candy2_3", Sprite("candy"));
		Do("drag stick 3 3");
		Assert.Equal(0, Find("candy").transform.localScale.x);
		// Two drags on target still leave off set to tapBtn. The third grows the candy to full
		// size, removes the stick's s1_drag and switches off to stopMachine.
		Do(Making[11..13]);
		Assert.Equal("tapBtn", Part<tk2dButton>("off").TouchUp);
		Do(Making[13]);
		Assert.Equal(1, Find("candy").transform.localScale.x);
		Assert.Null(Part<s1_drag>("stick"));
		Assert.Equal("stopMachine", Part<tk2dButton>("off").TouchUp);
		Assert.True(Part<tk2dButton>("off").enabled);
		Do(Making[14..16]);
		Assert.False(Part<Animator>("machine_ani3").enabled);
		// A 0.2 s wait shows the next button is moving in.
		float x = Find("next").transform.position.x;
		Do("wait 0.2");
		Assert.NotEqual(x, Find("next").transform.position.x);
		Do(Making[16]);
		Assert.EndsWith("level 3", output.ToString().Trim());
		Assert.Contains("Unity Ads video", log.ToString());
	}

	[Fact]
	public void DecoratingPicksShowTheEndButtonsOnceThenHomeAndReplay()
	{
		Do(Making);
		Assert.Equal("s1_Making/cottons/shape-2/candy2_3", Sprite("candy"));
		Do("tap stick3");
		Assert.Equal(new[] { false, false, true, false }, new[] { 1, 2, 3, 4 }.Select(i => Find("cottonColor" + i).activeSelf));
		Do(Picks[..3]);
		Assert.DoesNotContain("Chartboost", log.ToString());
		Do(Picks[3..]);
		Assert.Equal("s2_Decor/candy/candy1", Sprite("candy1"));
		Assert.Equal("s2_Decor/cotonstick/stick2", Sprite("stick"));
		Assert.Equal("s2_Decor/fruit/fruit3", Sprite("fruit3"));
		Assert.Equal("s2_Decor/ribon/ribon4", Sprite("ribbon"));
		Assert.Equal(new Vector3(1, 1, 1), Find("replay").transform.localScale);
		Assert.True(Part<Animator>("home").enabled && Part<Animator>("rate").enabled);
		// At this point the log holds exactly one Chartboost interstitial.
		Do("tap selCandy2", "wait 1");
		Assert.Equal(1, Count(log.ToString(), "Chartboost interstitial"));
		// Going home logs a second AdMob interstitial, zeroes jarCount, stickCount and candyColor,
		// and returns the camera to (0, 0, -10).
		Do("tap home", "wait 0.1");
		Assert.Equal(2, Count(log.ToString(), "AdMob interstitial"));
		Assert.Equal(0, GameManager.Instance.jarCount + GameManager.Instance.stickCount + GameManager.Instance.candyColor);
		Assert.EndsWith("level 0", output.ToString().Trim());
		Assert.Equal(new Vector3(0, 0, -10), Find("Main Camera").transform.position);

		Do(Making);
		Do(Picks);
		Do("tap replay");
		Assert.EndsWith("level 1", output.ToString().Trim());
	}

	[Fact]
	public void LevelComponentsMoveTurnScaleScrollAndFade()
	{
		GameManager.Instance.checkSplash = false;
		Do("wait 0.5");
		// Half a second in, the logo is still mid-fade.
		float alpha = Part<tk2dSprite>("logo").color.a;
		Assert.InRange(alpha, 0.3f, 0.7f);
		float star = Find("star").transform.eulerAngles.z, sun = Find("sun").transform.eulerAngles.z, cloud = Find("cloud").transform.position.x;
		Do("drag balloon 0 0");
		At("balloon", 0, 0);
		Assert.Equal(0.1f, (Find("eye").transform.position - new Vector3(-2, -3)).magnitude, 3);
		Assert.True(Find("star").transform.eulerAngles.z < star && Find("sun").transform.eulerAngles.z < sun);
		// The cloud is expected to have moved 3 * 32 / 30 = 3.2 units left during the drag.
		Assert.Equal(cloud - 3 * 32 / 30f, Find("cloud").transform.position.x, 3);
		Assert.InRange(Find("bubble").transform.localScale.x, 1, 1.1f);
		Assert.Equal(1, Part<tk2dSprite>("logo").color.a, 1);

		// Drag keeps the grab offset, holds z at 0 and raises its events.
		Drag drag = Part<Drag>("balloon");
		// The weights 1, 10 and 100 sum to 111 when down, move and up each fire once.
		int events = 0;
		drag.ActionDownEvent += () => events += 1;
		drag.ActionMoveEvent += () => events += 10;
		drag.ActionUpEvent += () => events += 100;
		Camera cam = Camera.main;
		// The grab is 0.5 right of the balloon at (0, 0). Moving the pointer to (1.5, 1) keeps
		// that offset, so the balloon ends at (1, 1, 0).
		Input.mousePosition = cam.WorldToScreenPoint(new Vector3(0.5f, 0));
		Engine.Mouse(Find("balloon"), "OnMouseDown");
		Input.mousePosition = cam.WorldToScreenPoint(new Vector3(1.5f, 1));
		Engine.Mouse(Find("balloon"), "OnMouseDrag");
		Engine.Mouse(Find("balloon"), "OnMouseUp");
		Assert.Equal(new Vector3(1, 1, 0), Find("balloon").transform.position);
		Assert.Equal(111, events);

		// bgScrollling wraps its texture offset and restores it when disabled.
		Do("wait 11");
		Material bg = Part<Renderer>("bg").material;
		// The offset follows the previous frame's time times 0.1, wrapped into 0..1. It is checked
		// to 2 decimals.
		Assert.Equal(Mathf.Repeat((Time.time - Time.deltaTime) * 0.1f, 1), bg.GetTextureOffset("_MainTex").x, 2);
		Assert.True(Part<ParticleSystem>("collision").isPlaying && Part<Renderer>("partical1").sortingOrder == 50);
		Part<bgScrollling>("bg").enabled = false;
		Assert.Equal(0, bg.GetTextureOffset("_MainTex").x);

		// iTweens' calls on the named object.
		iTweens calls = Part<iTweens>("Main Camera");
		calls.Moves("logo", 1, 2, 0.5f, 0, iTween.EaseType.linear, null, null);
		calls.Rotations("logo", 90, 0.5f, 0, iTween.EaseType.linear, null, null);
		calls.Scales("logo", 2, 2, 0.5f, 0, iTween.EaseType.linear, null, null);
		calls.Clr("logo", 0.5f);
		calls.ChangeSprite("logo", "logo_shine");
		calls.SortingOrders("logo", 7);
		// The 0.6 s wait outlasts each 0.5 s tween with no delay, so every tween has reached its
		// end value.
		Do("wait 0.6");
		At("logo", 1, 2);
		Assert.Equal(90, Find("logo").transform.eulerAngles.z);
		Assert.Equal(2, Find("logo").transform.localScale.x);
		// ToString shows the changed sprite name, the 0.5 alpha and sorting order 7.
		Assert.Equal("tk2dSprite(logo_shine rgba(1,1,1,0.5) order 7)", Part<tk2dSprite>("logo").ToString());
	}
}
