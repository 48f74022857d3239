// Stand-in for the Unity engine: encodes the blank (black) picture that ScreenCapture writes.
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
	internal static class BlankPng
	{
		internal static byte[] Make (int width, int height)
		{
			MemoryStream raw = new MemoryStream ();
			using (ZLibStream z = new ZLibStream (raw, CompressionLevel.Fastest, true)) {
				// Each scanline is filter byte 0 followed by width*3 zero bytes, so the picture is
				// black whatever the scene holds.
				byte[] row = new byte[1 + width * 3];
				for (int y = 0; y < height; y++) z.Write (row, 0, row.Length);
			}
			MemoryStream png = new MemoryStream ();
			png.Write (new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
			MemoryStream ihdr = new MemoryStream ();
			WriteInt (ihdr, width); WriteInt (ihdr, height);
			ihdr.Write (new byte[] { 8, 2, 0, 0, 0 });
			Chunk (png, "IHDR", ihdr.ToArray ());
			Chunk (png, "IDAT", raw.ToArray ());
			Chunk (png, "IEND", new byte[0]);
			return png.ToArray ();
		}

		static void WriteInt (Stream s, int v) { s.Write (new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v }); }

		static uint Crc (byte[] data)
		{
			uint c = 0xFFFFFFFF;
			foreach (byte b in data) {
				c ^= b;
				for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
			}
			return ~c;
		}

		static void Chunk (Stream s, string type, byte[] data)
		{
			WriteInt (s, data.Length);
			byte[] body = new byte[4 + data.Length];
			System.Text.Encoding.ASCII.GetBytes (type).CopyTo (body, 0);
			data.CopyTo (body, 4);
			s.Write (body);
			WriteInt (s, (int)Crc (body));
		}
	}
}
