using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace MegamanGB
{
	/// <summary>
	/// The ROM model: reads a level's segments, rooms, blocks and objects out of the ROM, draws
	/// them, and writes the edits back. README.md describes the layout it reads.
	/// </summary>
	public class MegaHandler
	{
		private const int TitleOffset = 0x0134;
		private const int TilesetTableOffset = 0x0A29;
		private const int LevelTableOffset = 0x140F;
		private const int ObjectPropsOffset = 0x3000;
		private const int WeaponPropsOffset = 0x3400;

		public bool Ready = false;
		// Set when the current room's map or objects differ from the ROM in memory
		public bool Changed = false;
		// Set when the ROM in memory differs from the file
		public bool ROMChanged = false;
		public string FilePath;
		public string GameTitle;
		public int ZoomFactor = 1;

		public int CurrentLevelNo = 0;
		public int CurrentSegmentNo = 0;
		public int CurrentRoomNo = 0;
		public int SegmentCount = 0;
		public int RoomCount = 0;
		public int BlockCount = 0;
		public int ObjectCount = 0;
		public int MapWidth = 0;
		public int MapHeight = 0;

		public List<MegaBaseData> BaseData = new List<MegaBaseData>();
		public List<MegaRoomData> RoomData = new List<MegaRoomData>();
		public List<MegaObjectData> ObjectData = new List<MegaObjectData>();
		public List<MegaObjectProperties> ObjectProps = new List<MegaObjectProperties>();
		public List<MegaWeaponProperties> WeaponProps = new List<MegaWeaponProperties>();
		public byte[] MapData = new byte[0];
		public byte[] ColData = new byte[0];
		public string[] ObjectNames = new string[0];
		public Bitmap MapImage;
		public Bitmap BlockImage;

		private byte[] ROM;
		private List<MegaTilesetHeader> Tilesets = new List<MegaTilesetHeader>();
		private byte[] BlockData = new byte[0];
		private byte[] VRAM = new byte[0x1800];
		private int Bank;
		// File offsets of the current room's block numbers and objects
		private int MapOffset;
		private int ObjectOffset;

		/// <summary>
		/// Every level, segment and room is read once on a trial handler first, so a file that
		/// isn't in the layout leaves an open ROM as it was.
		/// </summary>
		public bool LoadROM(string Path)
		{
			MegaHandler Trial = new MegaHandler();
			try
			{
				Trial.ROM = File.ReadAllBytes(Path);
				Trial.ReadTables();
				for (Trial.CurrentLevelNo = 0; Trial.CurrentLevelNo < 8; Trial.CurrentLevelNo++)
				{
					Trial.CurrentSegmentNo = 0;
					do
					{
						Trial.CurrentRoomNo = 0;
						do
						{
							Trial.ReadLevel();
						}
						while (++Trial.CurrentRoomNo < Trial.RoomCount);
					}
					while (++Trial.CurrentSegmentNo < Trial.SegmentCount);
				}
			}
			catch
			{
				ShowError("ROMLoadError", Path);
				return false;
			}
			ROM = Trial.ROM;
			FilePath = Path;
			ReadTables();
			string NamesPath = System.IO.Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "objects.txt");
			ObjectNames = File.Exists(NamesPath) ? File.ReadAllLines(NamesPath) : new string[0];
			CurrentLevelNo = 0;
			CurrentSegmentNo = 0;
			CurrentRoomNo = 0;
			LoadLevel(0);
			Changed = false;
			ROMChanged = false;
			Ready = true;
			return true;
		}

		public bool SaveROM(string Path)
		{
			CheckChanges();
			int Offset = ObjectPropsOffset;
			foreach (MegaObjectProperties Props in ObjectProps)
			{
				WriteRecord(Props, ref Offset);
			}
			Offset = WeaponPropsOffset;
			foreach (MegaWeaponProperties Props in WeaponProps)
			{
				WriteRecord(Props, ref Offset);
			}
			try
			{
				File.WriteAllBytes(Path, ROM);
			}
			catch
			{
				ShowError("ROMSaveError", Path);
				return false;
			}
			Changed = false;
			ROMChanged = false;
			return true;
		}

		/// <summary>
		/// Another level starts at its first segment and room; the same level keeps the segment
		/// and room that the caller set.
		/// </summary>
		public void LoadLevel(int Level)
		{
			if (Level != CurrentLevelNo)
			{
				CurrentSegmentNo = 0;
				CurrentRoomNo = 0;
			}
			CurrentLevelNo = Level;
			ReadLevel();
			DrawEverything();
		}

		/// <summary>
		/// Writes the current room's blocks and objects into the ROM in memory.
		/// </summary>
		public void CheckChanges()
		{
			if (Changed)
			{
				Array.Copy(MapData, 0, ROM, MapOffset, MapData.Length);
				int Offset = ObjectOffset;
				foreach (MegaObjectData Obj in ObjectData)
				{
					WriteRecord(Obj, ref Offset);
				}
				Changed = false;
			}
		}

		/// <summary>
		/// Draws the tile sheet from VRAM, the block sheet from the tiles and the room from the
		/// blocks, then scales the last two by ZoomFactor.
		/// </summary>
		public void DrawEverything()
		{
			UnsafeBitmap Sheet = new UnsafeBitmap(128, 192);
			Sheet.AssembleVRAMImage(VRAM, 0);
			UnsafeBitmap Blocks = new UnsafeBitmap(32, (BlockCount + 1) / 2 * 16);
			Blocks.AssembleBlockImage(Sheet.Bitmap, BlockData, BlockCount);
			UnsafeBitmap Map = new UnsafeBitmap(MapWidth * 16, MapHeight * 16);
			Map.AssembleMapImage(Blocks.Bitmap, MapData, MapWidth, MapHeight);
			if (MapImage != null)
			{
				MapImage.Dispose();
				BlockImage.Dispose();
			}
			BlockImage = Scale(Blocks);
			MapImage = Scale(Map);
			Sheet.Dispose();
			Blocks.Dispose();
			Map.Dispose();
		}

		/// <summary>
		/// The public fields of a record class in declaration order, which is their order in the
		/// ROM.
		/// </summary>
		public static FieldInfo[] RecordFields(Type RecordType)
		{
			return RecordType.GetFields().OrderBy(Field => Field.MetadataToken).ToArray();
		}

		private void ReadTables()
		{
			GameTitle = Encoding.ASCII.GetString(ROM, TitleOffset, 16).Split('\0')[0];
			ObjectProps.Clear();
			WeaponProps.Clear();
			int Offset = ObjectPropsOffset;
			for (int i = 0; i < 128; i++)
			{
				ObjectProps.Add(ReadRecord<MegaObjectProperties>(ref Offset));
			}
			Offset = WeaponPropsOffset;
			for (int i = 0; i < 8; i++)
			{
				WeaponProps.Add(ReadRecord<MegaWeaponProperties>(ref Offset));
			}
		}

		/// <summary>
		/// Reads the current level's segment headers and tilesets, the current segment's blocks
		/// and rooms, and the current room's map and objects. Throws where the ROM ends early.
		/// </summary>
		private void ReadLevel()
		{
			int Entry = LevelTableOffset + CurrentLevelNo * 4;
			Bank = ROM[Entry];
			SegmentCount = ROM[Entry + 1];
			int Offset = FileOffset(Bank, ReadWord(Entry + 2));
			BaseData.Clear();
			for (int i = 0; i < SegmentCount; i++)
			{
				BaseData.Add(ReadRecord<MegaBaseData>(ref Offset));
			}

			Tilesets.Clear();
			Array.Clear(VRAM, 0, VRAM.Length);
			for (Offset = FileOffset(Bank, ReadWord(TilesetTableOffset + CurrentLevelNo * 2)); ROM[Offset] != 0; Offset += 5)
			{
				MegaTilesetHeader Tileset = new MegaTilesetHeader();
				Tileset.TileAmount = ROM[Offset];
				Tileset.SheetTarget = ROM[Offset + 1];
				Tileset.TileDataOffset = FileOffset(ROM[Offset + 2], ReadWord(Offset + 3));
				Tilesets.Add(Tileset);
				int Length = Math.Min(Tileset.TileAmount * 16, VRAM.Length - Tileset.SheetTarget * 0x100);
				if (Length > 0)
				{
					Array.Copy(ROM, Tileset.TileDataOffset, VRAM, Tileset.SheetTarget * 0x100, Length);
				}
			}

			MegaBaseData Segment = BaseData[CurrentSegmentNo];
			Offset = FileOffset(Bank, Segment.BlockDataOffset);
			BlockCount = ROM[Offset];
			BlockData = new byte[BlockCount * 4];
			Array.Copy(ROM, Offset + 1, BlockData, 0, BlockData.Length);
			ColData = new byte[BlockCount];
			Array.Copy(ROM, FileOffset(Bank, Segment.CollisionDataOffset), ColData, 0, BlockCount);

			RoomData.Clear();
			for (int Address = Segment.FirstRoomOffset; Address != 0; Address = RoomData[RoomData.Count - 1].NextRoomOffset)
			{
				// RoomNo is a byte, so a longer chain runs in a circle
				if (RoomData.Count == 256)
				{
					throw new InvalidDataException();
				}
				Offset = FileOffset(Bank, Address);
				RoomData.Add(ReadRecord<MegaRoomData>(ref Offset));
			}
			RoomCount = RoomData.Count;

			Offset = FileOffset(Bank, RoomData[CurrentRoomNo].MapDataOffset);
			MapWidth = ROM[Offset];
			MapHeight = ROM[Offset + 1];
			MapOffset = Offset + 2;
			MapData = new byte[MapWidth * MapHeight];
			Array.Copy(ROM, MapOffset, MapData, 0, MapData.Length);
			ObjectData.Clear();
			Offset = ObjectOffset = MapOffset + MapData.Length;
			while (ROM[Offset] != 0)
			{
				ObjectData.Add(ReadRecord<MegaObjectData>(ref Offset));
			}
			ObjectCount = ObjectData.Count;
			// Nothing could be drawn
			if (BlockCount == 0 || MapData.Length == 0)
			{
				throw new InvalidDataException();
			}
		}

		/// <summary>
		/// Inside a level, an address of 0x4000 or more lies in the level's bank.
		/// </summary>
		private int FileOffset(int BankNo, int Address)
		{
			return Address >= 0x4000 ? BankNo * 0x4000 + Address - 0x4000 : Address;
		}

		private int ReadWord(int Offset)
		{
			return ROM[Offset] | ROM[Offset + 1] << 8;
		}

		private T ReadRecord<T>(ref int Offset) where T : new()
		{
			T Record = new T();
			foreach (FieldInfo Field in RecordFields(typeof(T)))
			{
				if (Field.FieldType == typeof(int))
				{
					Field.SetValue(Record, ReadWord(Offset));
					Offset += 2;
				}
				else if (Field.FieldType == typeof(sbyte))
				{
					Field.SetValue(Record, (sbyte)ROM[Offset++]);
				}
				else
				{
					Field.SetValue(Record, ROM[Offset++]);
				}
			}
			return Record;
		}

		private void WriteRecord(object Record, ref int Offset)
		{
			foreach (FieldInfo Field in RecordFields(Record.GetType()))
			{
				int Value = Convert.ToInt32(Field.GetValue(Record));
				ROM[Offset++] = (byte)Value;
				if (Field.FieldType == typeof(int))
				{
					ROM[Offset++] = (byte)(Value >> 8);
				}
			}
		}

		private Bitmap Scale(UnsafeBitmap Source)
		{
			int Width = Source.Bitmap.Width * ZoomFactor;
			int Height = Source.Bitmap.Height * ZoomFactor;
			UnsafeBitmap Target = new UnsafeBitmap(Width, Height);
			Source.LockBitmap();
			Target.LockBitmap();
			for (int y = 0; y < Height; y++)
			{
				for (int x = 0; x < Width; x++)
				{
					Target.SetPixel(x, y, Source.GetPixel(x / ZoomFactor, y / ZoomFactor));
				}
			}
			Source.UnlockBitmap();
			Target.UnlockBitmap();
			return Target.Bitmap;
		}

		private void ShowError(string Key, string Path)
		{
			MessageBox.Show(Program.MF.GetLocalizedString(Key) + "\n" + Path, Program.MF.GetLocalizedString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
		}
	}
}
