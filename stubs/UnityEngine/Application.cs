// Stand-in for Unity's engine (UnityEngine): screen, levels, saved settings, log and the GUI pass,
// which records what it drew for the host's `show`.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine {

	public static class Screen {
		public static int width { get; private set; } = 1136;
		public static int height { get; private set; } = 640;

		public static void SetResolution (int width, int height, bool fullscreen) {
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }
		internal static int pending = -1;

		// Takes effect at the end of the frame (Frame.Load).
		public static void LoadLevel (int index) {
			pending = index;
		}

		// A blank PNG of the screen's size in the working folder.
		public static void CaptureScreenshot (string filename) {
			using (MemoryStream pixels = new MemoryStream ()) {
				using (ZLibStream zlib = new ZLibStream (pixels, CompressionLevel.Optimal))
					zlib.Write (new byte[(Screen.width + 1) * Screen.height]);
				using (BinaryWriter png = new BinaryWriter (File.Create (filename))) {
					png.Write (new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
					byte[] header = new byte[13];
					BinaryPrimitives.WriteInt32BigEndian (header.AsSpan (0), Screen.width);
					BinaryPrimitives.WriteInt32BigEndian (header.AsSpan (4), Screen.height);
					header[8] = 8; // 8-bit grey
					Chunk (png, "IHDR", header);
					Chunk (png, "IDAT", pixels.ToArray ());
					Chunk (png, "IEND", new byte[0]);
				}
			}
			Console.WriteLine ("Screenshot " + filename);
		}

		static void Chunk (BinaryWriter png, string type, byte[] data) {
			byte[] body = new byte[4 + data.Length];
			System.Text.Encoding.ASCII.GetBytes (type, 0, 4, body, 0);
			data.CopyTo (body, 4);
			uint crc = 0xffffffff;
			foreach (byte b in body) {
				crc ^= b;
				for (int k = 0; k < 8; k++) crc = (crc >> 1) ^ (0xedb88320 & (0 - (crc & 1)));
			}
			png.Write (BinaryPrimitives.ReverseEndianness (data.Length));
			png.Write (body);
			png.Write (BinaryPrimitives.ReverseEndianness (~crc));
		}
	}

	// Kept in one key=value file in the working folder, so a later run sees them.
	public static class PlayerPrefs {
		const string File = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		public static int GetInt (string key, int defaultValue) {
			Read ();
			return values.TryGetValue (key, out int value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value) {
			Read ();
			if (values.TryGetValue (key, out int old) && old == value) return;
			values[key] = value;
			List<string> lines = new List<string> ();
			foreach (var pair in values) lines.Add (pair.Key + "=" + pair.Value);
			System.IO.File.WriteAllLines (File, lines);
			Console.WriteLine ("PlayerPrefs " + key + " = " + value);
		}

		static void Read () {
			if (values != null) return;
			values = new Dictionary<string, int> ();
			if (!System.IO.File.Exists (File)) return;
			foreach (string line in System.IO.File.ReadAllLines (File)) {
				string[] pair = line.Split ('=');
				values[pair[0]] = int.Parse (pair[1]);
			}
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public class Texture : Object {
	}

	public class GUIStyle {
		public string name;
	}

	public class GUISkin : Object {
		public GUIStyle[] customStyles;
	}

	public static class GUI {
		// What the last GUI pass drew.
		public static List<string> drawn = new List<string> ();

		public static void DrawTexture (Rect position, Texture image) {
			drawn.Add ("texture " + image.name);
		}

		public static void Label (Rect position, string text, GUIStyle style) {
			drawn.Add ("label \"" + text + "\" " + style.name);
		}

		// True when the frame's click lies in its rect.
		public static bool Button (Rect position, string text, GUIStyle style) {
			drawn.Add ("button " + style.name + " " + position);
			return Input.click.HasValue && position.Contains (Input.click.Value);
		}
	}
}
