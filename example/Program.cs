// Stand-in for Unity's player: starts at level 0 and turns typed commands into frames, taps, drags and contacts.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host
{
	public static void Main()
	{
		Layouts.Use();
		Application.LoadLevel(0);
		Console.WriteLine("commands: wait S | tap NAME | drag NAME X Y [STEPS] | touch A B [S] | send NAME METHOD [ARG] | show NAME | level N | quit");
		string line;
		// ReadLine gives null at the end of input, which ends the loop as quit does. Only
		// FormatException is caught, so a bad number is reported and reading goes on, while any
		// other exception leaves Main.
		while ((line = Console.ReadLine()) != null)
		{
			try
			{
				if (!Command(line))
					return;
			}
			catch (FormatException)
			{
				Console.WriteLine("not a number in: " + line);
			}
		}
	}

	public static bool Command(string line)
	{
		var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return true;
		if (w[0] == "quit")
			return false;
		// Every branch checks its word count, so a line that fits none, such as wait without a
		// number, prints unknown command. Before an object command runs, its first name must
		// resolve through GameObject.Find, even when the word count is wrong; touch checks its
		// second name too. For send, a fourth word that parses as an int goes as an int and any
		// other word as a string, and with three words the message carries null. Drag defaults to
		// 10 steps and touch to 0 seconds.
		if (w[0] == "wait" && w.Length == 2)
			Engine.Run(Layouts.Number(w[1]));
		else if (w[0] == "level" && w.Length == 2)
			Application.LoadLevel(int.Parse(w[1]));
		else if (new[] { "tap", "drag", "touch", "send", "show" }.Contains(w[0]) && w.Length > 1 && GameObject.Find(w[1]) == null)
			Console.WriteLine("no object " + w[1]);
		else if (w[0] == "tap" && w.Length == 2)
			Tap(w[1]);
		else if (w[0] == "drag" && (w.Length == 4 || w.Length == 5))
			Drag(w[1], Layouts.Number(w[2]), Layouts.Number(w[3]), w.Length == 5 ? int.Parse(w[4]) : 10);
		else if (w[0] == "touch" && (w.Length == 3 || w.Length == 4) && GameObject.Find(w[2]) == null)
			Console.WriteLine("no object " + w[2]);
		else if (w[0] == "touch" && (w.Length == 3 || w.Length == 4))
			Touch(w[1], w[2], w.Length == 4 ? Layouts.Number(w[3]) : 0f);
		else if (w[0] == "send" && (w.Length == 3 || w.Length == 4))
			GameObject.Find(w[1]).SendMessage(w[2], w.Length == 4 ? (int.TryParse(w[3], out var n) ? n : (object)w[3]) : null);
		else if (w[0] == "show" && w.Length == 2)
			Console.WriteLine(Show(w[1]));
		else
			Console.WriteLine("unknown command: " + line);
		return true;
	}

	// Mouse messages reach only an object that has a collider, as in Unity.
	static void Mouse(GameObject go, string message)
	{
		if (HasCollider(go))
			go.SendMessage(message);
	}

	static bool HasCollider(GameObject go) => go.GetComponent<Collider>() != null || go.GetComponent<Collider2D>() != null;

	// Of the objects of that name, the first that can still be touched.
	static GameObject Find(string name) => Engine.Objects.Where(g => g.name == name).OrderBy(g => HasCollider(g) ? 0 : 1).FirstOrDefault();

	public static void Tap(string name)
	{
		// Among objects of that name, Find prefers one with a collider, so the tap reaches the
		// touchable copy even when a copy without a collider comes first.
		var go = Find(name);
		Input.mousePosition = go.transform.position;
		Mouse(go, "OnMouseDown");
		Engine.Frames(1);
		Mouse(go, "OnMouseUp");
	}

	public static void Drag(string name, float x, float y, int steps)
	{
		var go = Find(name);
		var start = go.transform.position;
		Input.mousePosition = start;
		Mouse(go, "OnMouseDown");
		for (int i = 1; i <= steps; i++)
		{
			// Step i of n puts the pointer i/n of the way from the start to (x, y) and keeps the
			// start's z. From (0, 0) to (3, 3) in 10 steps, the first drag message sees (0.3, 0.3)
			// and the last sees (3, 3); with no steps, the press goes straight to the release.
			Input.mousePosition = start + (new Vector3(x, y, start.z) - start) * ((float)i / steps);
			Mouse(go, "OnMouseDrag");
			Engine.Frames(1);
		}
		Mouse(go, "OnMouseUp");
	}

	// A and B meet: the enter messages, the stay messages each frame for that many seconds (one frame at least), the exit.
	public static void Touch(string a, string b, float seconds)
	{
		GameObject first = Find(a), second = Find(b);
		Contact(first, second, "Enter");
		Contact(second, first, "Enter");
		// Seconds become frames by rounding seconds / FrameTime, with one frame at least, so a
		// time of three frame lengths gives three rounds of stay messages.
		for (int i = Math.Max(1, (int)Math.Round(seconds / Engine.FrameTime)); i > 0; i--)
		{
			Contact(first, second, "Stay");
			Contact(second, first, "Stay");
			Engine.Frames(1);
		}
		Contact(first, second, "Exit");
		Contact(second, first, "Exit");
	}

	static void Contact(GameObject self, GameObject other, string phase)
	{
		// If both objects have 3D colliders, the first gets OnTrigger plus the phase, with the
		// other's Collider. If both have 2D colliders, Enter and Exit go as the 2D trigger
		// messages with the other's Collider2D, while Stay goes as OnCollisionStay2D carrying a
		// Collision2D that names the other.
		if (self.GetComponent<Collider>() != null && other.GetComponent<Collider>() != null)
			self.SendMessage("OnTrigger" + phase, other.GetComponent<Collider>());
		if (self.GetComponent<Collider2D>() != null && other.GetComponent<Collider2D>() != null)
			self.SendMessage(phase == "Stay" ? "OnCollisionStay2D" : "OnTrigger" + phase + "2D",
				phase == "Stay" ? new Collision2D { gameObject = other } : other.GetComponent<Collider2D>());
	}

	public static string Show(string name)
	{
		var go = Find(name);
		var sprite = go.GetComponent<tk2dSprite>();
		var button = go.GetComponent<tk2dButton>();
		// InvariantCulture keeps a dot as the decimal point. With no sprite, the name shows as -
		// and alpha shows as nothing, since a null argument formats as an empty string.
		return string.Format(CultureInfo.InvariantCulture, "{0} position ({1:0.###}, {2:0.###}) scale ({3:0.###}, {4:0.###}) z {5:0.#} sprite {6} alpha {7:0.###} text {8} button {9}",
			name, go.transform.position.x, go.transform.position.y, go.transform.localScale.x, go.transform.localScale.y,
			go.transform.eulerAngles.z, sprite == null ? "-" : sprite.Collection.spriteNames[sprite.spriteId], sprite?.color.a,
			go.GetComponent<tk2dTextMesh>()?.text ?? "-", button == null ? "-" : button.enabled ? "on" : "off");
	}
}
