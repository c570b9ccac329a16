using System.IO;
using System.Text;

namespace LevelEditor.Tests
{
	/// <summary>
	/// Builds a small ROM in the layout that README.md describes. Level 0 has two segments, the
	/// first with two rooms; levels 1 to 7 share one segment of one room.
	/// </summary>
	static class TestRom
	{
		public static byte[] Build()
		{
			byte[] Rom = new byte[0x8000];
			Encoding.ASCII.GetBytes("TESTGAME").CopyTo(Rom, 0x134);
			for (int l = 0; l < 8; l++)
			{
				Word(Rom, 0x0A29 + l * 2, 0x4000);
				Bytes(Rom, 0x140F + l * 4, 1, l == 0 ? 2 : 1, 0x00, 0x42);
			}
			// Four tiles at VRAM 0x1000, then a tileset that reaches past the end of VRAM
			Bytes(Rom, 0x4000, 4, 0x10, 1, 0x00, 0x41, 0x20, 0x17, 1, 0x00, 0x41);
			for (int i = 0; i < 8; i++)
			{
				Bytes(Rom, 0x4110 + i * 2, 0xFF, 0xFF);
				Bytes(Rom, 0x4120 + i * 2, 0xFF, 0x00);
				Bytes(Rom, 0x4130 + i * 2, 0xF0, 0x0F);
			}
			// Segment headers; the first segment's collision lies below 0x4000, in bank 0
			Segment(Rom, 0x4200, 0x4300, 0x2F00, 0x4400, 40);
			Segment(Rom, 0x420E, 0x4340, 0x4390, 0x4460, 80);
			Bytes(Rom, 0x4300, 3, 0, 0, 0, 0, 1, 1, 1, 1, 2, 3, 3, 2);
			Bytes(Rom, 0x2F00, 0, 1, 2);
			Bytes(Rom, 0x4340, 2, 3, 3, 3, 3, 0, 1, 1, 0);
			Bytes(Rom, 0x4390, 3, 1);
			Room(Rom, 0x4400, 0, 0x4500, 0x4420);
			Room(Rom, 0x4420, 1, 0x4600, 0);
			Room(Rom, 0x4460, 0, 0x4700, 0);
			// Room 1: block 2 down the left column, block 1 along the bottom; two objects
			Map(Rom, 0x4500, 12, 9, (x, y) => y == 8 ? 1 : x == 0 ? 2 : 0, 5, 2, 3, 1, 6, 5, 6, 2);
			Map(Rom, 0x4600, 10, 9, (x, y) => y >= 7 ? 1 : 0, 7, 1, 1, 0);
			Map(Rom, 0x4700, 10, 9, (x, y) => (x + y) % 2);
			for (int t = 0; t < 128; t++)
			{
				Bytes(Rom, 0x3000 + t * 8, t, 0xFF, 1, 3, 4, 5, 6, 7);
			}
			for (int i = 0; i < 8; i++)
			{
				Bytes(Rom, 0x3400 + i * 16, i, 3, 0, 2, 0x34, 0x12, 0, 0, 9, 1, 0x00, 0x50, 0x00, 0x60, 0, 0);
			}
			return Rom;
		}

		public static string Write(byte[] Rom)
		{
			string FilePath = Path.GetTempFileName();
			File.WriteAllBytes(FilePath, Rom);
			return FilePath;
		}

		public static void Word(byte[] Rom, int Offset, int Value)
		{
			Bytes(Rom, Offset, Value & 0xFF, Value >> 8);
		}

		private static void Bytes(byte[] Rom, int Offset, params int[] Values)
		{
			for (int i = 0; i < Values.Length; i++)
			{
				Rom[Offset + i] = (byte)Values[i];
			}
		}

		private static void Segment(byte[] Rom, int Offset, int Blocks, int Collision, int FirstRoom, int InitialX)
		{
			Word(Rom, Offset + 1, Blocks);
			Word(Rom, Offset + 3, Collision);
			Word(Rom, Offset + 9, InitialX);
			Word(Rom, Offset + 12, FirstRoom);
		}

		// Previous-room exit: an up triangle at block (1, 0); next-room exit: a down triangle at (4, 8)
		private static void Room(byte[] Rom, int Offset, int No, int Map, int Next)
		{
			Rom[Offset] = (byte)No;
			Word(Rom, Offset + 3, Map);
			Bytes(Rom, Offset + 9, 2, 0, 1, 0);
			Bytes(Rom, Offset + 15, 8, 0, 2, 0, 4, 2);
			Word(Rom, Offset + 21, Next);
		}

		private static void Map(byte[] Rom, int Offset, int Width, int Height, System.Func<int, int, int> Block, params int[] Objects)
		{
			Bytes(Rom, Offset, Width, Height);
			for (int i = 0; i < Width * Height; i++)
			{
				Rom[Offset + 2 + i] = (byte)Block(i % Width, i / Width);
			}
			for (int o = 0; o < Objects.Length / 4; o++)
			{
				Bytes(Rom, Offset + 2 + Width * Height + o * 7, Objects[o * 4], Objects[o * 4 + 1], Objects[o * 4 + 2], Objects[o * 4 + 3], 0, 0, 0x80);
			}
		}
	}
}
