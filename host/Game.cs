// The host: plays the Unity player's part for the game's scripts. It registers the levels, loads
// level 0 and takes one command a line (README.md lists them).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Host
{
	public class Game
	{
		/// <summary>
		/// Receives every host reply; the constructor also routes Engine.Log here, so script errors
		/// and level loads appear in the same stream.
		/// </summary>
		readonly TextWriter output;

		public bool Ended { get; private set; }

		public Game(TextWriter output)
		{
			this.output = output;
			// Engine keeps its scene, levels, input and prefs in static fields, so Reset must run
			// before Register, which only appends levels.
			Engine.Reset();
			Engine.Log = output.WriteLine;
			Levels.Register();
			// Index 0 is the first level Register added, "splash"; loading before Register would
			// index an empty list.
			Engine.LoadLevel(0);
		}

		public static void Main()
		{
			var game = new Game(Console.Out);
			string line;
			while (!game.Ended && (line = Console.ReadLine()) != null)
				game.Do(line);
		}

		public void Do(string line)
		{
			// Runs of spaces count as one separator, and a blank line gives no words and is
			// skipped.
			var words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				return;
			// For "touch gas Began": rest is "gas Began", middle "gas", last "Began", second
			// "Began"; for a one-word line Take(-1) yields nothing, so middle and rest are empty.
			string rest = string.Join(" ", words.Skip(1));
			string middle = string.Join(" ", words.Skip(1).Take(words.Length - 2));
			string last = words[words.Length - 1];
			string second = string.Join(" ", words.Skip(2));
			switch (words[0])
			{
				case "frames": Run(int.Parse(last)); break;
				// Seconds become whole frames at 60 per second: "wait 0.5" runs 30 frames, and
				// "wait 0.01" rounds 0.6 up to 1.
				case "wait": Run((int)Math.Round(Number(last) * 60)); break;
				// The whole remainder is the name, so names with spaces such as "Main Camera"
				// work.
				case "click": Send(rest, "OnMouseDown", null); break;
				case "touch": Finger(middle, last); break;
				case "release": Input.touches = new Touch[0]; break;
				case "axis": Input.axes[middle] = Number(last); break;
				case "key":
					// Any state word other than "down" releases the key.
					if (last == "down")
						Input.keys.Add(middle);
					else
						Input.keys.Remove(middle);
					break;
				case "tilt": Input.acceleration = new Vector3(Number(last), 0, 0); break;
				case "speed":
					var player = GameObject.FindGameObjectWithTag("Player");
					// The speed points along the player's facing: with no rotation, "speed 10"
					// gives (0, 0, 10), which Engine.Frame adds at 10/60 per frame.
					player.rigidbody.velocity = player.transform.rotation * Vector3.forward * Number(last);
					break;
				// Only the first name must be one word; each object is told of the other, first
				// then second.
				case "collide": Both(words[1], second, "OnCollisionEnter", go => new Collision { gameObject = go }); break;
				case "enter": Both(words[1], second, "OnTriggerEnter", ColliderOf); break;
				case "exit": Both(words[1], second, "OnTriggerExit", ColliderOf); break;
				case "show": Show(rest); break;
				case "prefs":
					foreach (var pref in PlayerPrefs.values)
						output.WriteLine(pref.Key + "=" + Text(pref.Value));
					break;
				case "scene":
					// Objects passed to Engine.Prefab are out of Scene, so templates never show
					// here.
					output.WriteLine(Application.loadedLevelName + ": " + string.Join(", ", Engine.Scene.Where(go => go.activeInHierarchy).Select(go => go.name)));
					break;
				case "pref": PlayerPrefs.SetInt(middle, int.Parse(last)); break;
				case "quit": Ended = true; break;
				default: output.WriteLine("unknown command " + words[0]); break;
			}
			// A click or collision can make a script call quit, so the check follows every
			// command, not only frames.
			Quitting();
		}

		void Run(int frames)
		{
			// Stops mid-run once quit is seen, leaving the remaining frames unrun.
			for (int i = 0; i < frames && !Ended; i++)
			{
				Engine.Frame();
				Quitting();
			}
		}

		void Quitting()
		{
			// The Ended test keeps "quit" from printing twice or after the quit command.
			if (Engine.quitCalled && !Ended)
			{
				output.WriteLine("quit");
				Ended = true;
			}
		}

		static float Number(string word)
		{
			// Invariant culture makes "0.5" parse alike under any system locale.
			return float.Parse(word, CultureInfo.InvariantCulture);
		}

		GameObject Active(string name)
		{
			var go = GameObject.Find(name);
			if (go == null)
				output.WriteLine("no active object " + name);
			return go;
		}

		void Send(string name, string message, object arg)
		{
			var go = Active(name);
			if (go != null)
				go.SendMessage(message, arg);
		}

		void Both(string a, string b, string message, Func<GameObject, object> with)
		{
			var first = Active(a);
			var second = Active(b);
			// If either name is missing, neither object gets the message.
			if (first == null || second == null)
				return;
			first.SendMessage(message, with(second));
			second.SendMessage(message, with(first));
		}

		static object ColliderOf(GameObject go)
		{
			// An object without a Collider gains one for good.
			return go.GetComponent<Collider>() ?? go.AddComponent<Collider>();
		}

		void Finger(string name, string phase)
		{
			// The Scene search has no activity filter, so it also reaches inactive objects.
			var go = GameObject.Find(name) ?? Engine.Scene.Find(o => o.name == name);
			if (go == null || go.guiTexture == null)
			{
				output.WriteLine("no GUI texture " + name);
				return;
			}
			// The touch lands on the inset's centre: a 64 by 64 button at (680, 40) is touched at
			// (712, 72).
			var inset = go.guiTexture.pixelInset;
			Input.touches = new[]
			{
				new Touch
				{
					// The phase word is matched ignoring case; an unknown one throws out of Do.
					phase = (TouchPhase)Enum.Parse(typeof(TouchPhase), phase, true),
					position = new Vector2(inset.x + inset.width / 2, inset.y + inset.height / 2)
				}
			};
		}

		void Show(string name)
		{
			foreach (var go in Engine.Scene.Where(o => o.name == name).ToArray())
			{
				output.WriteLine(name + " active=" + go.activeInHierarchy + " pos=" + go.transform.position);
				foreach (var c in go.components)
				{
					var line = c.GetType().Name;
					// DeclaredOnly with the walk up to Component lists each public member once, at
					// the type declaring it, most derived type first.
					for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
					{
						var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly;
						foreach (var f in t.GetFields(flags))
							line += Member(f.Name, f.FieldType, f.GetValue(c));
						// Indexers are skipped because they cannot be read without an index.
						foreach (var p in t.GetProperties(flags).Where(p => p.GetIndexParameters().Length == 0))
							line += Member(p.Name, p.PropertyType, p.GetValue(c));
					}
					output.WriteLine("  " + line);
				}
			}
		}

		static string Member(string name, Type type, object value)
		{
			bool simple = type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(Vector3) || type == typeof(Color);
			// Other types, such as Rect, print nothing; Unity objects print by name.
			if (!simple && !typeof(UnityEngine.Object).IsAssignableFrom(type))
				return "";
			return " " + name + "=" + Text(value);
		}

		static string Text(object value)
		{
			var obj = value as UnityEngine.Object;
			// References print the object's name; null prints "null".
			if (obj != null || value == null)
				return obj ? obj.name : "null";
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}
	}
}
