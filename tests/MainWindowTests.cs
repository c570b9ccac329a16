/*
 * Exercises the main window against a ROM built by TestRom: the start state, opening good and bad
 * files, navigation, map and object editing, collision marking, saving, closing and the side
 * windows. Images measure 32 pixels per 16-pixel block, so pixel (x, y) falls in block (x / 32, y
 * / 32).
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

using MegamanGB;

namespace LevelEditor.Tests
{
	public class MainWindowTests
	{
		/// <summary>
		/// xUnit makes a new instance for each test, so every test writes and edits its own ROM
		/// file.
		/// </summary>
		private readonly string Rom = TestRom.Write(TestRom.Build());

		[Fact]
		public void StartShowsTitleMapModeAndNoROM()
		{
			Ui.Run(() =>
			{
				MainForm MF = Ui.Start();
				Assert.Equal(MF.ProgName + " v0.5.1", MF.Text);
				Assert.Equal("Map mode", Ui.Text("tSMode"));
				Assert.Equal("No ROM loaded", Ui.Text("tSStatus"));
				Assert.False(Ui.Enabled("saveROMToolStripMenuItem"));
				Assert.False(Ui.Enabled("levelToolStripMenuItem"));
				Assert.False(Ui.Enabled("tsbGameProps"));
			});
		}

		[Fact]
		public void OpenROMShowsTheFirstRoomAndThePalette()
		{
			Ui.Run(() =>
			{
				MainForm MF = Ui.Start(Rom);
				Assert.Equal(MF.ProgName + " v0.5.1 - TESTGAME", MF.Text);
				Assert.Equal("Level #1, Segment #1, Room #1", Ui.Text("tSStatus"));
				Bitmap Map = (Bitmap)Ui.Get<PictureBoxCtrl.PictureBox>(MF, "picLevel").Image;
				Assert.Equal(new Size(12 * 32, 9 * 32), Map.Size);
				// Block 1 is black along the bottom row, block 0 the lightest grey, block 2 darker
				Assert.Equal(Color.FromArgb(0, 0, 0).ToArgb(), Map.GetPixel(100, 8 * 32 + 5).ToArgb());
				Assert.Equal(Color.FromArgb(248, 248, 248).ToArgb(), Map.GetPixel(100, 5).ToArgb());
				Assert.Equal(Color.FromArgb(168, 168, 168).ToArgb(), Map.GetPixel(2, 2).ToArgb());
				// 32 pixels wide by 2 is 64; the height is (3 blocks + 1) / 2 rows × 16 × 2 = 64,
				// for the three blocks of segment 1.
				Assert.Equal(new Size(64, 64), Ui.Get<PictureBoxCtrl.PictureBox>(MF, "picBlocks").Image.Size);
				// Nothing has been edited yet.
				Assert.False(Ui.Enabled("saveROMToolStripMenuItem"));
				Assert.True(Ui.Enabled("tsbGameProps"));
			});
		}

		[Theory]
		[InlineData("short")]
		[InlineData("pointer past the end")]
		[InlineData("room chain in a circle")]
		public void OpenROMRefusesAFileNotInTheLayoutAndKeepsTheOpenROM(string Fault)
		{
			byte[] Bad = TestRom.Build();
			if (Fault == "short")
			{
				// The object properties at 0x3000 now lie past the end, so the first table read
				// throws.
				System.Array.Resize(ref Bad, 0x3000);
			}
			else if (Fault == "pointer past the end")
			{
				// Level #4's table pointer becomes 0x7FFF, which FileOffset maps past the end of
				// the file.
				TestRom.Word(Bad, 0x140F + 3 * 4 + 2, 0x7FFF);
			}
			else
			{
				// Points the second room's next-room word back to 0x4400, so the chain loops until
				// ReadLevel's 256-room limit throws.
				TestRom.Word(Bad, 0x4420 + 21, 0x4400);
			}
			Ui.Run(() =>
			{
				MainForm MF = Ui.Start(Rom);
				// Moving to room 2 first makes the kept state visible: room index 1 and a width of
				// 10 belong only to that room.
				Ui.Click("nextRoomToolStripMenuItem");
				Assert.Equal(new[] { "Error" }, Ui.Open(TestRom.Write(Bad)));
				Assert.Equal(MF.ProgName + " v0.5.1 - TESTGAME", MF.Text);
				Assert.Equal(Rom, MF.Mega.FilePath);
				Assert.Equal(1, MF.Mega.CurrentRoomNo);
				Assert.Equal(10, MF.Mega.MapWidth);
			});
		}

		[Fact]
		public void LevelSegmentAndRoomNavigation()
		{
			Ui.Run(() =>
			{
				MainForm MF = Ui.Start(Rom);
				Assert.False(Ui.Enabled("previousLevelToolStripMenuItem"));
				Assert.False(Ui.Enabled("tsbPrevLevel"));
				Assert.False(Ui.Enabled("previousSegmentToolStripMenuItem"));
				Assert.False(Ui.Enabled("previousRoomToolStripMenuItem"));
				Assert.True(Ui.Enabled("nextSegmentToolStripMenuItem"));
				Assert.True(Ui.Enabled("nextRoomToolStripMenuItem"));

				Ui.Click("nextRoomToolStripMenuItem");
				Assert.Equal("Level #1, Segment #1, Room #2", Ui.Text("tSStatus"));
				Assert.Equal(new Size(10 * 32, 9 * 32), Ui.Get<PictureBoxCtrl.PictureBox>(MF, "picLevel").Image.Size);
				Assert.False(Ui.Enabled("nextRoomToolStripMenuItem"));
				Assert.True(Ui.Enabled("previousRoomToolStripMenuItem"));
				Ui.Click("previousRoomToolStripMenuItem");
				Assert.Equal("Level #1, Segment #1, Room #1", Ui.Text("tSStatus"));

				Ui.Click("nextSegmentToolStripMenuItem");
				Assert.Equal("Level #1, Segment #2, Room #1", Ui.Text("tSStatus"));
				// One row of blocks: (n + 1) / 2 × 16 × 2 = 32 for one or two blocks; segment 2
				// also has a single room.
				Assert.Equal(new Size(64, 32), Ui.Get<PictureBoxCtrl.PictureBox>(MF, "picBlocks").Image.Size);
				Assert.False(Ui.Enabled("nextSegmentToolStripMenuItem"));
				Assert.False(Ui.Enabled("nextRoomToolStripMenuItem"));
				Ui.Click("previousSegmentToolStripMenuItem");
				Assert.Equal("Level #1, Segment #1, Room #1", Ui.Text("tSStatus"));

				// Another level starts again at its first segment and room
				Ui.Click("nextRoomToolStripMenuItem");
				Ui.Click("tsbNextLevel");
				Assert.Equal("Level #2, Segment #1, Room #1", Ui.Text("tSStatus"));
				Assert.True(Ui.Enabled("tsbPrevLevel"));
				// Six more steps from level 2 reach level 8, the last of the eight that LoadROM
				// reads.
				for (int i = 0; i < 6; i++)
				{
					Ui.Click("nextLevelToolStripMenuItem");
				}
				Assert.Equal("Level #8, Segment #1, Room #1", Ui.Text("tSStatus"));
				Assert.False(Ui.Enabled("nextLevelToolStripMenuItem"));
				Assert.False(Ui.Enabled("tsbNextLevel"));
				Ui.Click("previousLevelToolStripMenuItem");
				Assert.Equal("Level #7, Segment #1, Room #1", Ui.Text("tSStatus"));
			});
		}

		[Fact]
		public void RoomShowsExitsAndTheSpawnLineInTheFirstRoomOnly()
		{
			Ui.Run(() =>
			{
				MainForm MF = Ui.Start(Rom);
				PictureBoxCtrl.PictureBox Level = Ui.Get<PictureBoxCtrl.PictureBox>(MF, "picLevel");
				Bitmap Shown = new Bitmap(Level.Width, Level.Height);
				Level.DrawToBitmap(Shown, new Rectangle(0, 0, Level.Width, Level.Height));
				// The spawn line at X 40, the up exit at block (1, 0), the down exit at block (4, 8)
				Assert.NotEqual(MF.Mega.MapImage.GetPixel(80, 100), Shown.GetPixel(80, 100));
				Assert.NotEqual(MF.Mega.MapImage.GetPixel(48, 28), Shown.GetPixel(48, 28));
				Assert.NotEqual(MF.Mega.MapImage.GetPixel(160, 8 * 32 + 4), Shown.GetPixel(160, 8 * 32 + 4));
				Ui.Click("nextRoomToolStripMenuItem");
				Level.DrawToBitmap(Shown, new Rectangle(0, 0, Level.Width, Level.Height));
				Assert.Equal(MF.Mega.MapImage.GetPixel(80, 100), Shown.GetPixel(80, 100));
			});
		}

		[Fact]
		public void MapModePicksAndPaintsBlocks()
		{
			Ui.Run(() =>
			{
				MainForm MF = Ui.Start(Rom);
				Ui.Mouse("picBlocks", "MouseMove", MouseButtons.None, 40, 10);
				Assert.Equal("Block 01", Ui.Text("tSCoords"));
				Ui.Mouse("picBlocks", "MouseDown", MouseButtons.Left, 40, 10);
				Assert.Equal("0x01", Ui.Get<Label>(MF, "lblSelectedBlock").Text);
				// (70, 40) is block (2, 1), map index 1 × 12 + 2 = 14; the drag to (100, 40) adds
				// index 15.
				Ui.Mouse("picLevel", "MouseDown", MouseButtons.Left, 70, 40);
				Ui.Mouse("picLevel", "MouseMove", MouseButtons.Left, 100, 40);
				Assert.Equal("X: 3, Y: 1", Ui.Text("tSCoords"));
				// Indices 12 to 16 are row 1, columns 0 to 4; only 14 and 15 changed.
				Assert.Equal(new byte[] { 2, 0, 1, 1, 0 }, new[] { MF.Mega.MapData[12], MF.Mega.MapData[13], MF.Mega.MapData[14], MF.Mega.MapData[15], MF.Mega.MapData[16] });
				Assert.True(MF.Mega.Changed);
				Assert.True(Ui.Enabled("saveROMToolStripMenuItem"));
				Bitmap Map = (Bitmap)Ui.Get<PictureBoxCtrl.PictureBox>(MF, "picLevel").Image;
				Assert.Equal(Color.FromArgb(0, 0, 0).ToArgb(), Map.GetPixel(70, 40).ToArgb());

				// Dragging past the left or top edge paints nothing and keeps the coordinates shown
				Ui.Mouse("picLevel", "MouseMove", MouseButtons.Left, -40, 40);
				Ui.Mouse("picLevel", "MouseMove", MouseButtons.Left, 5, -40);
				Assert.Equal("X: 3, Y: 1", Ui.Text("tSCoords"));
				// Index 0 and index 11, the ends of row 0, are untouched.
				Assert.Equal(new byte[] { 2, 0 }, new[] { MF.Mega.MapData[0], MF.Mega.MapData[11] });

				// Cancelling File > Open keeps the open ROM and its edits
				Assert.Equal(new[] { "Open" }, Ui.Answer(() => Ui.Click("openROMToolStripMenuItem"), Ui.Press("Cancel")));
				Assert.Equal(1, MF.Mega.MapData[14]);
				Assert.True(Ui.Enabled("saveROMToolStripMenuItem"));

				// A right click on the map picks the block under it, one below the map nothing; a
				// click right of the palette picks nothing, one below it the last
				Ui.Mouse("picLevel", "MouseDown", MouseButtons.Right, 10, 40);
				Assert.Equal("0x02", Ui.Get<Label>(MF, "lblSelectedBlock").Text);
				// Row 9 lies below the 9-row map, so the selection stays 0x02.
				Ui.Mouse("picLevel", "MouseDown", MouseButtons.Right, 100, 9 * 32 + 10);
				Ui.Mouse("picBlocks", "MouseDown", MouseButtons.Left, 10, 10);
				// x 70 is past the 64-pixel palette, so block 0 stays picked.
				Ui.Mouse("picBlocks", "MouseDown", MouseButtons.Left, 70, 10);
				Assert.Equal("0x00", Ui.Get<Label>(MF, "lblSelectedBlock").Text);
				// y 300 is far below the two palette rows and clamps to block 2, the last of
				// three.
				Ui.Mouse("picBlocks", "MouseDown", MouseButtons.Left, 10, 300);
				Assert.Equal("0x02", Ui.Get<Label>(MF, "lblSelectedBlock").Text);
			});
		}

		[Fact]
		public void ObjectModeSelectsMovesAndChangesObjects()
		{
			Ui.Run(() =>
			{
				MainForm MF = Ui.Start(Rom);
				Ui.Click("tsbObjectEdit");
				Assert.Equal("Object mode", Ui.Text("tSMode"));
				Assert.True(Ui.Get<Panel>(MF, "pnlObjectEdit").Visible);
				// (163, 195) falls in block (5, 6), where object 1 stands; object positions are in
				// blocks.
				Ui.Mouse("picLevel", "MouseDown", MouseButtons.Left, 5 * 32 + 3, 6 * 32 + 3);
				Assert.Equal(1, Ui.Get<NumericUpDown>(MF, "nudObjectNumber").Value);
				Assert.Equal("X: 5, Y: 6", Ui.Get<Label>(MF, "lblObjectInfo").Text);
				// Selecting an object alone doesn't mark the room changed.
				Assert.False(MF.Mega.Changed);
				Ui.Mouse("picLevel", "MouseMove", MouseButtons.Left, 7 * 32 + 3, 2 * 32 + 3);
				Assert.Equal(new byte[] { 7, 2 }, new[] { MF.Mega.ObjectData[1].X, MF.Mega.ObjectData[1].Y });
				Assert.Equal("X: 7, Y: 2", Ui.Get<Label>(MF, "lblObjectInfo").Text);
				// Dragging past the left edge leaves the object where it was
				Ui.Mouse("picLevel", "MouseMove", MouseButtons.Left, -40, 2 * 32 + 3);
				Assert.Equal(new byte[] { 7, 2 }, new[] { MF.Mega.ObjectData[1].X, MF.Mega.ObjectData[1].Y });
				Ui.Get<NumericUpDown>(MF, "nudObjectType").Value = 0x21;
				Ui.Get<NumericUpDown>(MF, "nudObjectVar").Value = 9;
				Assert.Equal(new byte[] { 0x21, 9 }, new[] { MF.Mega.ObjectData[1].Type, MF.Mega.ObjectData[1].Var });
				// Choosing object 0 by number shows its own position.
				Ui.Get<NumericUpDown>(MF, "nudObjectNumber").Value = 0;
				Assert.Equal("X: 2, Y: 3", Ui.Get<Label>(MF, "lblObjectInfo").Text);
				Assert.True(Ui.Enabled("tsbSaveROM"));

				// A click on the mode in the status bar goes back to map mode; so does the Edit menu
				Ui.Click("tSMode");
				Assert.Equal("Map mode", Ui.Text("tSMode"));
				Assert.False(Ui.Get<Panel>(MF, "pnlObjectEdit").Visible);
				Ui.Click("objectEditorToolStripMenuItem");
				Ui.Click("mapEditorToolStripMenuItem");
				Assert.Equal("Map mode", Ui.Text("tSMode"));
			});
		}

		[Fact]
		public void MarkCollisionColoursTheMapAndPaletteAndOffAgain()
		{
			Ui.Run(() =>
			{
				MainForm MF = Ui.Start(Rom);
				Ui.Click("markCollisionToolStripMenuItem");
				Assert.True(Ui.Get<ToolStripButton>(MF, "tsbMarkCollision").Checked);
				Bitmap Map = (Bitmap)Ui.Get<PictureBoxCtrl.PictureBox>(MF, "picLevel").Image;
				Bitmap Blocks = (Bitmap)Ui.Get<PictureBoxCtrl.PictureBox>(MF, "picBlocks").Image;
				// The collision overlay changes the map's top row, which differs from the bottom
				// row, and the palette.
				Assert.NotEqual(MF.Mega.MapImage.GetPixel(100, 5), Map.GetPixel(100, 5));
				Assert.NotEqual(Map.GetPixel(100, 5), Map.GetPixel(100, 8 * 32 + 5));
				Assert.NotEqual(MF.Mega.BlockImage.GetPixel(5, 5), Blocks.GetPixel(5, 5));
				// The toolbar button turns marking off and the menu check follows it.
				Ui.Click("tsbMarkCollision");
				Map = (Bitmap)Ui.Get<PictureBoxCtrl.PictureBox>(MF, "picLevel").Image;
				Assert.Equal(MF.Mega.MapImage.GetPixel(100, 5), Map.GetPixel(100, 5));
				Assert.False(Ui.Get<ToolStripMenuItem>(MF, "markCollisionToolStripMenuItem").Checked);
			});
		}

		[Fact]
		public void SaveROMWritesTheEditsAndReopeningShowsThem()
		{
			Ui.Run(() =>
			{
				MainForm MF = Ui.Start(Rom);
				Ui.Click("nextRoomToolStripMenuItem");
				// Room 2's first block is painted with the starting selection, then switching
				// rooms must keep that edit for the save.
				Ui.Mouse("picLevel", "MouseDown", MouseButtons.Left, 3, 3);
				Ui.Click("previousRoomToolStripMenuItem");
				Ui.Click("objectEditorToolStripMenuItem");
				// (64, 96) is block (2, 3), object 0, which is dragged to block (9, 1).
				Ui.Mouse("picLevel", "MouseDown", MouseButtons.Left, 2 * 32, 3 * 32);
				Ui.Mouse("picLevel", "MouseMove", MouseButtons.Left, 9 * 32, 1 * 32);
				Ui.Click("saveROMToolStripMenuItem");
				Assert.Equal("ROM saved.", Ui.Text("tSStatus"));
				Assert.False(Ui.Enabled("saveROMToolStripMenuItem"));

				Assert.Empty(Ui.Open(Rom));
				Assert.Equal(new byte[] { 9, 1 }, new[] { MF.Mega.ObjectData[0].X, MF.Mega.ObjectData[0].Y });
				Ui.Click("nextRoomToolStripMenuItem");
				Assert.Equal(0, MF.Mega.MapData[0]);
				// Index 80 is row 8, column 0 of room 2's 10-wide map, and keeps its 1.
				Assert.Equal(1, MF.Mega.MapData[80]);
			});
		}

		[Theory]
		[InlineData("Yes")]
		[InlineData("No")]
		public void ClosingWithUnsavedEditsAsksFirst(string Answer)
		{
			Ui.Run(() =>
			{
				MainForm MF = Ui.Start(Rom);
				Ui.Mouse("picBlocks", "MouseDown", MouseButtons.Left, 40, 10);
				Ui.Mouse("picLevel", "MouseDown", MouseButtons.Left, 40, 40);
				Assert.Equal(new[] { "Question" }, Ui.Answer(MF.Close, Ui.Press(Answer)));
				// Room 1's map starts at 0x4500 after its 2-byte header; (40, 40) is block (1, 1),
				// index 1 × 12 + 1 = 13.
				Assert.Equal(Answer == "Yes" ? 1 : 0, File.ReadAllBytes(Rom)[0x4500 + 2 + 13]);
			});
		}

		[Fact]
		public void DataStructureAboutAndHelp()
		{
			Ui.Run(() =>
			{
				MainForm MF = Ui.Start(Rom);
				Ui.Click("showDataStructureToolStripMenuItem");
				TreeView Tree = null;
				foreach (Form Window in Application.OpenForms)
				{
					if (Window is LevelTreeForm)
					{
						// The tree is the form's only control.
						Tree = (TreeView)Window.Controls[0];
					}
				}
				Assert.Equal(new[] { "Segment #1", "Segment #2" }, new[] { Tree.Nodes[0].Text, Tree.Nodes[1].Text });
				Assert.Contains(Tree.Nodes[0].Nodes.Cast<TreeNode>(), Node => Node.Text == "BlockDataOffset: 0x4300");
				// Segment 1 shows its 8 header fields, then its 2 rooms.
				Assert.Equal(8 + 2, Tree.Nodes[0].Nodes.Count);
				TreeNode Room = Tree.Nodes[0].Nodes[8];
				Assert.Equal("Room #1", Room.Text);
				Assert.Contains(Room.Nodes.Cast<TreeNode>(), Node => Node.Text == "NextRoomOffset: 0x4420");
				// Room 1 shows its 15 fields, then its 2 objects.
				Assert.Equal(15 + 2, Room.Nodes.Count);
				// Objects count from 0, so the second one is "Object #1" at index 15 + 1.
				Assert.Equal("Object #1", Room.Nodes[16].Text);
				Assert.Contains(Room.Nodes[16].Nodes.Cast<TreeNode>(), Node => Node.Text == "Type: 6");
				// Room 2 isn't current, so it lists only its fields.
				Assert.Equal(15, Tree.Nodes[0].Nodes[9].Nodes.Count);
				// Segment 2 isn't current, so it lists only its header.
				Assert.Equal(8, Tree.Nodes[1].Nodes.Count);

				Assert.Equal(new[] { "About" }, Ui.Answer(() => Ui.Click("aboutToolStripMenuItem"), Ui.Press("OK")));
				// Under Mono, Process.Start can't open readme.txt, so Help says that it can't
				Assert.True(File.Exists(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "readme.txt")));
				Assert.Equal(new[] { "Error" }, Ui.Answer(() => Ui.Click("helpToolStripMenuItem1"), Ui.Press("OK")));
			});
		}
	}
}
