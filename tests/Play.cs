using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the game as the example does: its layouts, its frames and its typed commands.
static class Play
{
	// A fresh run of the program: no objects left, the game's statics as at launch, level 0 laid out.
	public static void Fresh()
	{
		Layouts.Use();
		// Copied first, since destroying objects can change the live list.
		foreach (var go in Engine.Objects.ToArray())
			UnityEngine.Object.Destroy(go);
		// Clearing the singletons makes the next Instance build a new one. If a field is renamed,
		// GetField gives null and this line throws.
		typeof(GameManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		typeof(BgSoundController).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		TsAdsManager.FirstTimeFlag = false;
		ChartboostSDK.Chartboost.cachedInterstitial = null;
		// A jump test leaves the time scale at 3.
		Time.timeScale = 1f;
		Application.LoadLevel(0);
	}

	// Starts the program, lets level 0 start, then goes to the level.
	public static void Start(int level)
	{
		Fresh();
		Engine.Frames(1);
		Application.LoadLevel(level);
	}

	public static void Do(params string[] commands)
	{
		foreach (var command in commands)
			Host.Command(command);
	}

	public static string Output(params string[] commands)
	{
		var was = Console.Out;
		var text = new StringWriter();
		// Console.Out is put back even if a command throws.
		Console.SetOut(text);
		try
		{
			Do(commands);
		}
		finally
		{
			Console.SetOut(was);
		}
		return text.ToString();
	}

	public static GameObject O(string name) => GameObject.Find(name);

	public static Vector3 At(string name) => O(name).transform.position;

	public static tk2dSprite Sprite(string name) => O(name).GetComponent<tk2dSprite>();

	public static string SpriteName(string name) => Sprite(name).Collection.spriteNames[Sprite(name).spriteId];

	public static bool On(string button) => O(button).GetComponent<tk2dButton>().enabled;

	/// <summary>
	/// Passes within 0.01 either way.
	/// </summary>
	public static void Near(float expected, float actual) => Assert.InRange(actual, expected - 0.01f, expected + 0.01f);
}
