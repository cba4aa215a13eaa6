// Stand-in for the blog's and the video service's cover and thumb images: one blank 1x1 PNG, built in code.
using System.IO;
using System.IO.Compression;
using System.Text;

namespace ZallatixApi
{
	internal static class PlaceholderImage
	{
		private static readonly byte[] Signature = { 137, 80, 78, 71, 13, 10, 26, 10 };

		/// <summary>
		/// A 1x1 transparent RGBA PNG.
		/// </summary>
		public static byte[] Create()
		{
			var header = new byte[] { 0, 0, 0, 1, 0, 0, 0, 1, 8, 6, 0, 0, 0 };
			// One scanline: filter type 0, then one white pixel with zero alpha.
			var scanline = new byte[] { 0, 255, 255, 255, 0 };

			var pixels = new MemoryStream();
			using (var zlib = new ZLibStream(pixels, CompressionLevel.Optimal, true))
			{
				zlib.Write(scanline, 0, scanline.Length);
			}

			var png = new MemoryStream();
			png.Write(Signature, 0, Signature.Length);
			WriteChunk(png, "IHDR", header);
			WriteChunk(png, "IDAT", pixels.ToArray());
			WriteChunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		/// <summary>
		/// Length, type, data and the CRC-32 of type and data, numbers big-endian.
		/// </summary>
		private static void WriteChunk(Stream png, string type, byte[] data)
		{
			var typeAndData = new byte[4 + data.Length];
			Encoding.ASCII.GetBytes(type, 0, 4, typeAndData, 0);
			data.CopyTo(typeAndData, 4);

			WriteBigEndian(png, (uint)data.Length);
			png.Write(typeAndData, 0, typeAndData.Length);
			WriteBigEndian(png, Crc32(typeAndData));
		}

		private static void WriteBigEndian(Stream stream, uint value)
		{
			stream.Write(new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value }, 0, 4);
		}

		private static uint Crc32(byte[] bytes)
		{
			var crc = 0xFFFFFFFFu;
			foreach (var b in bytes)
			{
				crc ^= b;
				for (var bit = 0; bit < 8; bit++)
				{
					crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
				}
			}

			return ~crc;
		}
	}
}
