// Stand-in for Unity's scenes: lays out the objects of each level that the scripts load, one line an object.
// A line: Name or Name/Parent, then tokens: x,y (local position), s0 (scale 0), a0 (sprite alpha 0), #tag,
// a component's type name, Type.field=value (a GameObject field takes a prefab of the level), >Target.method[:arg]
// (a button whose click sends that message), ^Target.method (its message on press). A line starting with * is a
// prefab, kept out of the scene. Every object carries a blank tk2dSprite.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Layouts
{
	/// <summary>
	/// Keyed by level number and laid line by line, so a parent, a button target or a prefab must
	/// be on an earlier line of the same level, as Box comes before ReplayBtn/Box.
	/// </summary>
	static readonly Dictionary<int, string[]> levels = new Dictionary<int, string[]>
	{
		[0] = new[] {
			"BgSound AudioSource BgSoundController",
			"Ads TsAdsManager TsAdsManager.GooglePackage=com.kidsfood.game TsAdsManager.BannerPosition=Bottom TsAdsManager.GameAccount=JalvaNex",
			"LogoObject Logo", "Kids s0", "Fun s0", "Studio s0", "HatAnim tk2dSpriteAnimator",
			"MainMenu 0,8", "MenuObj MainMenu", "Hand", "Title 0.4,5",
			"PlayB 2.9,-6 >MenuObj.play", "RateB 3,-6 >MenuObj.rate" },
		[1] = new[] {
			"Selection SelectionL", "Dialog1", "Dialog2", "Dialog3",
			"Kid1 -3,0 >Selection.kidB:1", "Kid2 0,0 >Selection.kidB:2", "Kid3 3,0 >Selection.kidB:3" },
		[2] = new[] {
			"MiniGame1 MiniGame1", "Time tk2dTextMesh", "Text",
			"Btn1 -3.15,-4.5 >MiniGame1.jumping", "Btn2 3.58,-4.5 >MiniGame1.jumpingD",
			"Char Rigidbody2D CircleCollider2D", "tk2dCamera", "NextBtn 51,-4 >MiniGame1.next",
			"Box 0,6", "ReplayBtn/Box 0,0 >MiniGame1.replay", "D AudioSource",
			"Over 5,-3 CollisionScript CircleCollider2D", "Rod 47,0 CollisionScript CircleCollider2D",
			"Bg1 0,-1 CollisionScript CircleCollider2D", "Bg2 2,-1 CollisionScript CircleCollider2D",
			"Bg3 4,-1 CollisionScript CircleCollider2D", "Bg4 6,-1 CollisionScript CircleCollider2D",
			"Bg5 8,-1 CollisionScript CircleCollider2D", "Bg6 10,-1 CollisionScript CircleCollider2D",
			"Fruit 2,0 #f CollisionScript CircleCollider2D" },
		[3] = new[] {
			"*P CircleCollider2D", "*M CircleCollider2D", "Vegetable Vegetable Vegetable.P=P Vegetable.M=M",
			"Btn1 -3.1,4 >Vegetable.items:1", "Btn2 -1.7,4 >Vegetable.items:2", "Btn3 -0.3,4 >Vegetable.items:3",
			"Btn4 1.1,4 >Vegetable.items:4", "Btn5 2.5,4 >Vegetable.items:5",
			"BtnM1 -3.1,4.3 >Vegetable.itemsO:1", "BtnM2 -1.7,4.3 >Vegetable.itemsO:2", "BtnM3 -0.3,4.3 >Vegetable.itemsO:3",
			"BtnM4 1.1,4.3 >Vegetable.itemsO:4", "BtnM5 2.5,4.3 >Vegetable.itemsO:5",
			"NextBtn 5.6,-1.9 >Vegetable.next_itms", "Wave1", "Wave2", "Wave3", "PS ParticleSystem",
			"Water -0.2,-2 CollisionScript CircleCollider2D" },
		[4] = new[] {
			"Stove Stove", "ClrW", "ClrW2", "CWave1", "CWave2", "CWave3", "Water2", "Btn -3,-2 >Stove.btnOn", "Btn1 -3,-2",
			"Text", "Wave1", "Wave2", "Wave3", "Stove2 tk2dSpriteAnimator", "Bar 9,9", "Spoon 1.5,0.5 Rigidbody BoxCollider",
			"D 1.9,-1", "NextBtn 5.6,-1.9 >Stove.nextScene", "Bl -0.2,-0.2 BoxCollider SpoonColl" },
		[5] = new[] {
			"Feeding Feading", "BowlL -1.5,-1.5 BoxCollider", "Layer", "Spoon 6.5,-2.3 BoxCollider",
			"Sip/Spoon -0.5,0.3 BoxCollider SuapFeeding", "Char 0,1 AudioSource BoxCollider", "Task ParticleSystem AudioSource",
			"HomeBtn 6,0.7 >Feeding.home", "ReplayBtn 6,-0.3 >Feeding.replay", "RateBtn 6,-1.4 >Feeding.rate" },
		[6] = new[] {
			"*F CircleCollider2D", "JuiceMaker Juice Juice.F=F", "Arrow", "Off", "FL", "On 2,-2 >JuiceMaker.onBtn",
			"Jug 6.5,-1.6", "Milk", "JuicerU", "JL -0.3,-1.3 JuiceColl CircleCollider2D", "JuicerF", "MilkP ParticleSystem AudioSource",
			"D -0.4,-1", "BubblesP ParticleSystem",
			"BtnM1 -3.1,5 >JuiceMaker.Flvr:1", "BtnM2 -1.7,5 >JuiceMaker.Flvr:2", "BtnM3 -0.3,5 >JuiceMaker.Flvr:3",
			"BtnM4 1.1,5 >JuiceMaker.Flvr:4", "BtnM5 2.5,5 >JuiceMaker.Flvr:5",
			"NextBtn 3.6,-4 >JuiceMaker.next", "Lid", "Bar 9,9", "JuicerB AudioSource",
			"BPW ParticleSystem", "BPR ParticleSystem", "BPY ParticleSystem", "BPP ParticleSystem", "BP ParticleSystem", "D1 1,-1" },
		[7] = new[] {
			"Drink Drink", "Glass -0.08179653,-1.903949 DragJuice AudioSource", "Straw/Glass 0,1.2 BoxCollider DrinkColl",
			"Char 0,2 BoxCollider", "F", "HomeBtn 6,0.7 >Drink.home", "ReplayBtn 6,-0.3 >Drink.replay", "RateBtn 6,-1.4 >Drink.rate" },
		[8] = new[] {
			"Feader Feader", "Bottle 3.12,-0.3 DragJuice", "Nipple -2.194197,-0.6940263", "Fead 0,-5 >Feader.feaderD",
			"Arrow 3.119058,0.4570315 DownArrowEffect", "Arrow1 -1,0 a0", "Milk FeaderColl CircleCollider2D", "Milk2 a0",
			"D1 -1.6,0", "Bar", "Char 0,1", "Text",
			"HomeBtn 6,0.7 >Feader.home", "ReplayBtn 6,-0.3 >Feader.replay", "RateBtn 6,-1.4 >Feader.rate" },
		[10] = new[] {
			"*f #Mini2 BoxCollider Rigidbody", "*f1 #Mini2 BoxCollider Rigidbody", "*f2 #Mini2 BoxCollider Rigidbody",
			"*L1 #Loss BoxCollider Rigidbody", "*L2 #Loss BoxCollider Rigidbody",
			"MiniGame2 MiniGame2 MiniGame2.f=f MiniGame2.f1=f1 MiniGame2.f2=f2 MiniGame2.L1=L1 MiniGame2.L2=L2",
			"Text", "D1", "Bar 9,0", "NextBtn 6,-0.9 >MiniGame2.nextBtn",
			"Baskit 0,-2.51282 BaskitDrag", "B/Baskit 0,0.3 BoxCollider MiniGame2Col", "Bg 0,-4 BoxCollider MiniGame2Col" },
		[11] = new[] {
			"*t BoxCollider", "*t2 BoxCollider", "*t3 BoxCollider", "*t4 BoxCollider",
			"MiniGame3 MiniGame3 MiniGame3.t=t MiniGame3.t2=t2 MiniGame3.t3=t3 MiniGame3.t4=t4",
			"Time tk2dTextMesh", "Text", "Char 0.72,5 MiniGame3Coll BoxCollider",
			"RB 3.7,-4.1 ^MiniGame3.right >MiniGame3.up", "LB -3.5,-4.1 ^MiniGame3.left >MiniGame3.up",
			"NextBtn 6,-0.3 >MiniGame3.next", "Bg 0,-4 MiniGame3Coll BoxCollider" },
	};

	/// <summary>
	/// Engine.Load calls LevelLoader after clearing the scene, so Use must run before the first
	/// level is loaded or nothing is laid.
	/// </summary>
	public static void Use()
	{
		Engine.LevelLoader = level =>
		{
			Console.WriteLine("level " + level);
			// A new prefab table for each level, so Type.field=name can only name a prefab laid
			// earlier in the same level.
			var prefabs = new Dictionary<string, GameObject>();
			// A level number with no entry, such as 9, lays nothing and leaves only the objects
			// that survived the change of level.
			foreach (var line in levels.TryGetValue(level, out var lines) ? lines : new string[0])
				Lay(line, prefabs);
		};
	}

	static void Lay(string line, Dictionary<string, GameObject> prefabs)
	{
		var tokens = line.Split(' ');
		// The first token names the object and, after a slash, its parent; the star is trimmed, so
		// *P is stored and looked up as P.
		var names = tokens[0].TrimStart('*').Split('/');
		// Engine.Prefab takes the new object out of the scene, so GameObject.Find and the frame
		// loop never see prefabs.
		var go = tokens[0].StartsWith("*") ? prefabs[names[0]] = Engine.Prefab(names[0]) : new GameObject(names[0]);
		if (names.Length > 1)
			go.transform.parent = GameObject.Find(names[1]).transform;
		// Added before the tokens are read so that a0 finds a sprite whose alpha it can clear.
		go.AddComponent<tk2dSprite>();
		foreach (var token in tokens.Skip(1))
		{
			// The tests run in this order, so a token holding a comma counts as a position even if
			// it also holds '=', and a token matching no form is read as a component type name.
			if (token == "s0")
				go.transform.localScale = new Vector3(0f, 0f, 0f);
			else if (token == "a0")
				go.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			else if (token.StartsWith("#"))
				go.tag = token.Substring(1);
			else if (token.StartsWith(">") || token.StartsWith("^"))
				Wire(go, token);
			else if (token.Contains(","))
				go.transform.localPosition = new Vector3(Number(token.Split(',')[0]), Number(token.Split(',')[1]), 0f);
			else if (token.Contains("="))
				Set(go, token, prefabs);
			else
				Attach(go, token);
		}
	}

	static void Wire(GameObject go, string token)
	{
		// Attach returns an existing component, so two button tokens on one line share one button:
		// RB gets TouchDown right from ^MiniGame3.right and TouchUp up from >MiniGame3.up.
		var button = (tk2dButton)Attach(go, "tk2dButton");
		Attach(go, "BoxCollider");
		// Splitting on dots and colons turns >Selection.kidB:1 into Selection, kidB and 1.
		var parts = token.Substring(1).Split('.', ':');
		// Looked up once, at lay time; if no object has that name, the button sends its message to
		// its own object.
		button.targetObject = GameObject.Find(parts[0]);
		if (token[0] == '^')
			button.TouchDown = parts[1];
		else
			button.TouchUp = parts[1];
		if (parts.Length > 2)
			button.messageArg = int.Parse(parts[2]);
	}

	static void Set(GameObject go, string token, Dictionary<string, GameObject> prefabs)
	{
		// Only the part before the first '=' is split on dots, so a value containing dots stays
		// whole.
		var value = token.Substring(token.IndexOf('=') + 1);
		var names = token.Remove(token.IndexOf('=')).Split('.');
		var component = Attach(go, names[0]);
		var field = component.GetType().GetField(names[1]);
		// The field type picks the conversion: a GameObject field takes the prefab of that name
		// (Vegetable.P=P stores prefab P), an enum field parses the name (BannerPosition=Bottom),
		// and any other field gets the raw string.
		field.SetValue(component, field.FieldType == typeof(GameObject) ? prefabs[value]
			: field.FieldType.IsEnum ? Enum.Parse(field.FieldType, value) : value);
	}

	// The component of that type name on the object, added where it is missing.
	static Component Attach(GameObject go, string typeName)
	{
		// Each assembly is tried by bare name, then with the UnityEngine prefix, so Rigidbody2D
		// resolves to UnityEngine.Rigidbody2D; a name found in neither makes First throw.
		var type = new[] { typeof(Drink).Assembly, typeof(GameObject).Assembly }
			.Select(a => a.GetType(typeName) ?? a.GetType("UnityEngine." + typeName)).First(t => t != null);
		// The type is known only as a string, so the generic methods are built by reflection;
		// GetMethod without flags sees only the public generic overloads, not the internal ones
		// taking a Type.
		return (Component)typeof(GameObject).GetMethod("GetComponent", Type.EmptyTypes).MakeGenericMethod(type).Invoke(go, null)
			?? (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(go, null);
	}

	/// <summary>
	/// The invariant culture makes the dot the decimal separator whatever the machine's locale.
	/// </summary>
	public static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);
}
