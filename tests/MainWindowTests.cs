using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MegamanGB.Tests
{
	public class MainWindowTests
	{
		private readonly string Rom = TestRom.Write(TestRom.Build());

		[Fact]
		public void StartShowsTitleMapModeAndNoROM()
		{
			Ui.Run(() =>
			{
				MainForm MF = Ui.Start();
				Assert.Equal("Wily's Toolbox v0.5.1", MF.Text);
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
				Assert.Equal("Wily's Toolbox v0.5.1 - TESTGAME", MF.Text);
				Assert.Equal("Level #1, Segment #1, Room #1", Ui.Text("tSStatus"));
				Bitmap Map = (Bitmap)Ui.Get<PictureBoxCtrl.PictureBox>(MF, "picLevel").Image;
				Assert.Equal(new Size(12 * 32, 9 * 32), Map.Size);
				// Block 1 is black along the bottom row, block 0 the lightest grey, block 2 darker
				Assert.Equal(Color.FromArgb(0, 0, 0).ToArgb(), Map.GetPixel(100, 8 * 32 + 5).ToArgb());
				Assert.Equal(Color.FromArgb(248, 248, 248).ToArgb(), Map.GetPixel(100, 5).ToArgb());
				Assert.Equal(Color.FromArgb(168, 168, 168).ToArgb(), Map.GetPixel(2, 2).ToArgb());
				Assert.Equal(new Size(64, 64), Ui.Get<PictureBoxCtrl.PictureBox>(MF, "picBlocks").Image.Size);
				Assert.False(Ui.Enabled("saveROMToolStripMenuItem"));
				Assert.True(Ui.Enabled("tsbGameProps"));
			});
		}
	}
}
