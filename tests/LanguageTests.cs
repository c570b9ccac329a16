/*
 * Switches the interface to German, Japanese and back to English while a ROM is open with an
 * unsaved map edit. It checks that texts and dialog titles follow the language, and that the room
 * position, the palette placement and the edit survive until the final save.
 */
using System.IO;
using System.Windows.Forms;
using MegamanGB;
using Xunit;

namespace LevelEditor.Tests
{
	public class LanguageTests
	{
		[Fact]
		public void LanguageMenuSwitchesEveryTextAndKeepsTheOpenROM()
		{
			string Rom = TestRom.Write(TestRom.Build());
			Ui.Run(() =>
			{
				MainForm MF = Ui.Start(Rom);
				Ui.Click("nextRoomToolStripMenuItem");
				// x 40 is in the palette's second 32-pixel column, so this picks block 1, which is
				// then painted at room 2's first block.
				Ui.Mouse("picBlocks", "MouseDown", MouseButtons.Left, 40, 10);
				Ui.Mouse("picLevel", "MouseDown", MouseButtons.Left, 3, 3);
				System.Drawing.Point Palette = Ui.Get<Control>(MF, "picBlocks").Location;

				Ui.Click("germanToolStripMenuItem");
				Assert.Equal("&Datei", Ui.Text("fileToolStripMenuItem"));
				Assert.Equal("ROM öffnen", Ui.Text("tsbOpenROM"));
				Assert.Equal("Kartenmodus", Ui.Text("tSMode"));
				Assert.Equal("Level #1, Segment #1, Raum #2", Ui.Text("tSStatus"));
				Assert.Equal(MF.ProgName + " v0.5.1 - TESTGAME", MF.Text);
				// Longer translated texts must not shift the palette.
				Assert.Equal(Palette, Ui.Get<Control>(MF, "picBlocks").Location);
				Assert.True(Ui.Enabled("saveROMToolStripMenuItem"));
				Assert.Equal(1, MF.Mega.MapData[0]);
				Assert.Equal(new[] { "Spieleigenschaften" }, Ui.Answer(() => Ui.Click("tsbGameProps"), Dialog =>
				{
					Assert.Equal("Waffen", Ui.Get<TabPage>(Dialog, "tabPage2").Text);
					// No objects.txt exists in this test, so names show as unknown in the current
					// language.
					Assert.Equal("01 (unbekannt)", Ui.Get<ListBox>(Dialog, "lstObjects").Items[0]);
					Ui.Press("Schließen")(Dialog);
				}));
				Assert.Equal(new[] { "Über" }, Ui.Answer(() => Ui.Click("aboutToolStripMenuItem"), Ui.Press("OK")));

				Ui.Click("japaneseToolStripMenuItem");
				Assert.Equal("ファイル(&F)", Ui.Text("fileToolStripMenuItem"));
				Assert.Equal("レベル #1, セグメント #1, ルーム #2", Ui.Text("tSStatus"));
				Assert.Equal(new[] { "バージョン情報" }, Ui.Answer(() => Ui.Click("aboutToolStripMenuItem"), Ui.Press("OK")));

				Ui.Click("englishToolStripMenuItem");
				Assert.Equal("&File", Ui.Text("fileToolStripMenuItem"));
				Assert.Equal("Level #1, Segment #1, Room #2", Ui.Text("tSStatus"));
				Ui.Click("tsbSaveROM");
				// Room 2's map sits at 0x4600; its first two bytes are width and height, so +2 is
				// the block painted above.
				Assert.Equal(1, File.ReadAllBytes(Rom)[0x4600 + 2]);
			});
		}
	}
}
