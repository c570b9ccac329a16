/*
 * Drives the Game properties dialog against a generated ROM and checks which edits reach
 * ObjectProps and WeaponProps. The checks cover edits that are applied, edits dropped or kept at a
 * warning, and the values read back after a save and reopen.
 */
using System;
using System.IO;
using System.Windows.Forms;
using MegamanGB;
using Xunit;

namespace LevelEditor.Tests
{
	public class GamePropertiesTests
	{
		private readonly string Rom = TestRom.Write(TestRom.Build());

		/// <summary>
		/// Reads a NumericUpDown by name after optionally setting it, so one call can both edit a
		/// value and read it back.
		/// </summary>
		private static decimal Value(Form Dialog, string Box, decimal? NewValue = null)
		{
			NumericUpDown Number = Ui.Get<NumericUpDown>(Dialog, Box);
			if (NewValue.HasValue)
			{
				Number.Value = NewValue.Value;
			}
			return Number.Value;
		}

		[Fact]
		public void PropertiesAreListedEditedAppliedAndSavedIntoTheROM()
		{
			string Names = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "objects.txt");
			File.WriteAllLines(Names, new[] { "none", "Walker" });
			Ui.Run(() =>
			{
				MainForm MF = Ui.Start(Rom);
				// The names are read while the ROM opens, so the file can go right after start
				// without losing them.
				File.Delete(Names);
				Assert.Equal(new[] { "Game properties" }, Ui.Answer(() => Ui.Click("tsbGameProps"), Dialog =>
				{
					ListBox Objects = Ui.Get<ListBox>(Dialog, "lstObjects");
					Assert.Equal(127, Objects.Items.Count);
					Assert.Equal(new object[] { "01 Walker", "02 (unknown)", "7F (unknown)" }, new[] { Objects.Items[0], Objects.Items[1], Objects.Items[126] });
					// The line of type 05 shows type 05's entry, whose sprite count is 5
					Objects.SelectedIndex = 4;
					Assert.Equal(5, Value(Dialog, "nudSpriteCount"));
					// XOffset comes from an sbyte field, so a stored 0xFF reads as -1.
					Assert.Equal(-1, Value(Dialog, "nudXOffset"));
					Assert.False(Ui.Get<Button>(Dialog, "btnApply").Enabled);
					Value(Dialog, "nudHealth", 20);
					Assert.True(Ui.Get<Button>(Dialog, "btnApply").Enabled);
					Ui.Press("Apply")(Dialog);

					ListBox Weapons = Ui.Get<ListBox>(Dialog, "lstWeapons");
					Assert.Equal(8, Weapons.Items.Count);
					Weapons.SelectedIndex = 2;
					// Unknown2 is a 16-bit field, read little-endian from two bytes.
					Assert.Equal(0x1234, Value(Dialog, "nudUnknown2"));
					Value(Dialog, "nudStrength", 9);
					Ui.Press("Apply")(Dialog);
					Ui.Press("Close")(Dialog);
				}));
				Ui.Click("saveROMToolStripMenuItem");
				Assert.Equal("ROM saved.", Ui.Text("tSStatus"));

				Assert.Empty(Ui.Open(Rom));
				// Only type 05 (list index 4) changed; its neighbours keep health 3.
				Assert.Equal(new[] { 3, 20, 3 }, new int[] { MF.Mega.ObjectProps[4].Health, MF.Mega.ObjectProps[5].Health, MF.Mega.ObjectProps[6].Health });
				Assert.Equal(-1, MF.Mega.ObjectProps[5].XFromCenter);
				Assert.Equal(new[] { 2, 9, 2 }, new int[] { MF.Mega.WeaponProps[1].Strength, MF.Mega.WeaponProps[2].Strength, MF.Mega.WeaponProps[3].Strength });
				Assert.Equal(0x1234, MF.Mega.WeaponProps[2].Unknown2);
				// A word field left unedited comes back unchanged after the save and reopen.
				Assert.Equal(0x6000, MF.Mega.WeaponProps[2].UnknownPtr2);
			});
		}

		[Fact]
		public void ChangesNotAppliedAskWhetherToKeepThem()
		{
			Ui.Run(() =>
			{
				MainForm MF = Ui.Start(Rom);
				// The first Warning comes from switching objects with an unapplied edit; Close
				// then raises one for the object edit and one for the weapon edit.
				Assert.Equal(new[] { "Game properties", "Warning", "Warning", "Warning" }, Ui.Answer(() => Ui.Click("gamePropertiesToolStripMenuItem"), Dialog =>
				{
					Value(Dialog, "nudHealth", 30);
					Ui.Get<ListBox>(Dialog, "lstObjects").SelectedIndex = 1;
					// "No" dropped the health of 30 typed for type 01.
					Assert.Equal(3, MF.Mega.ObjectProps[1].Health);
					Assert.Equal(3, Value(Dialog, "nudHealth"));
					Value(Dialog, "nudHealth", 31);
					Value(Dialog, "nudMaxShots", 7);
					Ui.Press("Close")(Dialog);
				}, Ui.Press("No"), Ui.Press("Yes"), Ui.Press("No")));
				// On Close, "Yes" kept the object edit and "No" dropped the weapon edit.
				Assert.Equal(31, MF.Mega.ObjectProps[2].Health);
				Assert.Equal(3, MF.Mega.WeaponProps[0].MaxShots);
				// The kept edit leaves the ROM changed, so saving is enabled.
				Assert.True(Ui.Enabled("tsbSaveROM"));
			});
		}
	}
}
