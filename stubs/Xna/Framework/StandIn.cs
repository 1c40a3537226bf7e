// Stand-in for the XNA Framework 3.x (shared/DESIGN.md §2): not part of XNA. This is the console
// that replaces the window, the pad and the guide: button lines in, screen text out, and the
// calls a test uses to drive a frame at a time.
using System;
using System.Collections.Generic;
using System.Threading;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Microsoft.Xna.Framework
{
	/// <summary>
	/// The stand-in's console. Pad One is driven by input lines: a line naming a Buttons value
	/// (Up, Down, Left and Right are short for the DPad ones) presses it for a few frames and
	/// releases it, a number waits that many frames, Invite accepts a game invite. The strings
	/// drawn in a frame are its screen text.
	/// </summary>
	public static class StandIn
	{
		#region Member Vars:
		const int PressFrames = 3;
		const int ReleaseFrames = 3;
		const float ShadowPixels = 4;
		const float LinePixels = 6;

		static readonly object g_lock = new object();
		static readonly Queue<string> g_lines = new Queue<string>();
		static bool g_bInputEnded = false;

		static Buttons g_heldButton = 0;
		static int g_pressLeft = 0;
		static int g_waitLeft = 0;
		static Buttons g_pressed = 0;
		static readonly bool[] g_connected = new bool[] { true, false, false, false };

		static bool g_bPurchased = false;
		static bool g_bGamerServices = true;
		static int g_frame = 0;

		static List<Action> g_deferred = new List<Action>();
		static readonly List<TextRecord> g_drawn = new List<TextRecord>();
		static List<string> g_screenText = new List<string>();

		struct TextRecord
		{
			public string Text;
			public float X;
			public float Y;
			public int Order;
		}
		#endregion

		#region Input:
		/// <summary>
		/// Queues input lines, one button, number or Invite per line, as if read from standard
		/// input.
		/// </summary>
		public static void Input(params string[] lines)
		{
			lock (g_lock)
			{
				foreach (string line in lines)
				{
					foreach (string part in line.Split('\n'))
						g_lines.Enqueue(part);
				}
			}
		}

		/// <summary>
		/// True while queued lines, a press or a wait are still to be played.
		/// </summary>
		public static bool InputPending
		{
			get { lock (g_lock) { return g_lines.Count > 0 || g_pressLeft > 0 || g_waitLeft > 0 || g_heldButton != 0; } }
		}

		/// <summary>
		/// Reads standard input on a thread of its own until it ends.
		/// </summary>
		internal static void StartReadingConsole()
		{
			Thread reader = new Thread(() =>
			{
				string line;
				while ((line = Console.In.ReadLine()) != null)
					Input(line);
				lock (g_lock) { g_bInputEnded = true; }
			});
			reader.IsBackground = true;
			reader.Start();
		}

		/// <summary>
		/// True once standard input has ended and every line of it has been played.
		/// </summary>
		internal static bool InputFinished
		{
			get { lock (g_lock) { return g_bInputEnded; } }
		}

		/// <summary>
		/// Raised on the frame an Invite line is played.
		/// </summary>
		internal static event Action InviteLine;

		static void StepInput()
		{
			Action invite = null;
			lock (g_lock)
			{
				g_pressed = 0;
				if (g_waitLeft > 0)
				{
					g_waitLeft--;
					return;
				}
				if (g_pressLeft > 0)
				{
					g_pressed = g_heldButton;
					if (--g_pressLeft == 0)
					{
						g_heldButton = 0;
						g_waitLeft = ReleaseFrames;
					}
					return;
				}
				while (g_lines.Count > 0)
				{
					string line = g_lines.Dequeue().Trim();
					if (line.Length == 0 || line.StartsWith("#"))
						continue;

					int frames;
					Buttons button;
					if (int.TryParse(line, out frames))
					{
						g_waitLeft = Math.Max(0, frames - 1);
					}
					else if (line.Equals("Invite", StringComparison.OrdinalIgnoreCase))
					{
						invite = InviteLine;
					}
					else if (TryParseButton(line, out button))
					{
						g_heldButton = button;
						g_pressed = button;
						g_pressLeft = PressFrames - 1;
					}
					else
					{
						Console.Error.WriteLine("stand-in: unknown input line '" + line + "'");
						continue;
					}
					break;
				}
			}
			if (invite != null)
				invite();
		}

		static bool TryParseButton(string line, out Buttons button)
		{
			switch (line.ToLowerInvariant())
			{
				case "up": button = Buttons.DPadUp; return true;
				case "down": button = Buttons.DPadDown; return true;
				case "left": button = Buttons.DPadLeft; return true;
				case "right": button = Buttons.DPadRight; return true;
			}
			return Enum.TryParse<Buttons>(line, true, out button) && Enum.IsDefined(typeof(Buttons), button);
		}

		/// <summary>
		/// The buttons held on pad One in this frame.
		/// </summary>
		internal static Buttons PressedButtons
		{
			get { return g_pressed; }
		}

		/// <summary>
		/// Connects or disconnects a pad; pad One is connected and Two to Four are not.
		/// </summary>
		public static void SetConnected(PlayerIndex index, bool connected)
		{
			g_connected[(int)index] = connected;
		}

		internal static bool IsConnected(PlayerIndex index)
		{
			return g_connected[(int)index];
		}
		#endregion

		#region Purchase:
		/// <summary>
		/// The game is unpaid (trial) unless a test buys it with this call.
		/// </summary>
		public static void SetPurchased(bool purchased)
		{
			g_bPurchased = purchased;
		}

		internal static bool IsPurchased
		{
			get { return g_bPurchased; }
		}

		/// <summary>
		/// Takes the gamer services away (the guide then throws, as XNA's does when they are not
		/// running) or gives them back.
		/// </summary>
		public static void SetGamerServicesAvailable(bool available)
		{
			g_bGamerServices = available;
		}

		internal static bool GamerServicesAvailable
		{
			get { return g_bGamerServices; }
		}
		#endregion

		#region Frames:
		/// <summary>
		/// The number of the frame being run or last run.
		/// </summary>
		public static int Frame
		{
			get { return g_frame; }
		}

		/// <summary>
		/// Runs an action at the start of a later frame, never in the one that asks for it.
		/// </summary>
		internal static void Defer(Action action)
		{
			lock (g_lock) { g_deferred.Add(action); }
		}

		/// <summary>
		/// Starts a frame: plays the input and completes the guide and session calls that were
		/// waiting for it.
		/// </summary>
		public static void BeginFrame()
		{
			g_frame++;
			List<Action> due;
			lock (g_lock)
			{
				due = g_deferred;
				g_deferred = new List<Action>();
			}
			foreach (Action action in due)
				action();
			StepInput();
		}

		/// <summary>
		/// Starts recording the strings drawn in this frame.
		/// </summary>
		public static void BeginDraw()
		{
			g_drawn.Clear();
		}

		internal static void RecordString(string text, Vector2 position, Color color)
		{
			if (string.IsNullOrEmpty(text) || color.A == 0)
				return;
			TextRecord record;
			record.Text = text;
			record.X = position.X;
			record.Y = position.Y;
			record.Order = g_drawn.Count;
			g_drawn.Add(record);
		}

		/// <summary>
		/// Ends the frame's drawing; returns true when its screen text differs from the last
		/// frame's.
		/// </summary>
		public static bool EndDraw()
		{
			// Strings whose tops lie within a few pixels of a line's first string are on that line,
			// read left to right, so a string moving by a pixel does not change the reading order.
			g_drawn.Sort((a, b) => a.Y != b.Y ? a.Y.CompareTo(b.Y) : a.Order.CompareTo(b.Order));
			for (int start = 0; start < g_drawn.Count; )
			{
				int end = start + 1;
				while (end < g_drawn.Count && g_drawn[end].Y - g_drawn[start].Y <= LinePixels)
					end++;
				g_drawn.Sort(start, end - start, Comparer<TextRecord>.Create((a, b) => a.X != b.X ? a.X.CompareTo(b.X) : a.Order.CompareTo(b.Order)));
				start = end;
			}
			// A string drawn again within a few pixels (a shadow under it) is one string on screen.
			List<string> text = new List<string>(g_drawn.Count);
			for (int i = 0; i < g_drawn.Count; i++)
			{
				bool shadow = false;
				for (int j = 0; j < i && !shadow; j++)
				{
					shadow = g_drawn[j].Text == g_drawn[i].Text
						&& Math.Abs(g_drawn[j].X - g_drawn[i].X) <= ShadowPixels
						&& Math.Abs(g_drawn[j].Y - g_drawn[i].Y) <= ShadowPixels;
				}
				if (!shadow)
					text.Add(g_drawn[i].Text);
			}

			bool changed = text.Count != g_screenText.Count;
			for (int i = 0; !changed && i < text.Count; i++)
				changed = text[i] != g_screenText[i];
			if (changed)
				g_screenText = text;
			return changed;
		}

		/// <summary>
		/// True when the last frame's screen text differs from the one before.
		/// </summary>
		internal static bool IsScreenChanged;

		/// <summary>
		/// A graphics device with a back buffer of the given size, for a test that draws views
		/// without a Game.
		/// </summary>
		public static GraphicsDevice CreateDevice(int width, int height)
		{
			return new GraphicsDevice(width, height);
		}

		/// <summary>
		/// The strings drawn in the last frame, top to bottom, left to right.
		/// </summary>
		public static IList<string> ScreenText
		{
			get { return g_screenText.AsReadOnly(); }
		}

		/// <summary>
		/// The screen text as the console shows it: one string a line.
		/// </summary>
		public static string Screen
		{
			get { return string.Join("\n", g_screenText); }
		}
		#endregion

		/// <summary>
		/// Puts the console back as a new process finds it: no input, pad One connected, unpaid, no
		/// network sessions open (those still open are disposed).
		/// </summary>
		public static void Reset()
		{
			lock (g_lock)
			{
				g_lines.Clear();
				g_deferred.Clear();
				g_bInputEnded = false;
			}
			g_heldButton = 0;
			g_pressLeft = 0;
			g_waitLeft = 0;
			g_pressed = 0;
			g_connected[0] = true;
			g_connected[1] = g_connected[2] = g_connected[3] = false;
			g_bPurchased = false;
			g_bGamerServices = true;
			g_frame = 0;
			GamerServices.Gamer.ResetSignedInGamers();
			GamerServices.Guide.Reset();
			Net.NetworkSession.DisposeAll();
			g_drawn.Clear();
			g_screenText = new List<string>();
		}
	}
}
