/*
 * Main editor window around a shared MegaHandler. MegaHandler loads the ROM, holds the current
 * room's block map, object list and rendered images, and saves the ROM again. The form copies
 * those images into two custom picture boxes: the room map and a two-column block palette. Mouse
 * handlers turn pixel positions into cells of 16 × ZoomFactor pixels, write block IDs or object
 * positions back into Mega's arrays, and set its Changed and ROMChanged flags, which
 * EnableDisableMenuEntries reads. Exits, spawn line and object frames are drawn over the map on
 * every repaint, not into the image. Changing the language disposes every control and rebuilds the
 * form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MegamanGB
{
	public partial class MainForm : Form
	{
		#region Program vars

		/// <summary>
		/// Index of the chosen UI language: -1 means the system culture, and 0 to 2 pick one of the
		/// three translated cultures.
		/// </summary>
		private int lang;

		public int Language
		{
			get { return lang; }
			// Any value other than -1 to 2 is stored but changes no culture.
			set
			{
				lang = value;

				switch (lang)
				{
					// GetCultureInfo(null) throws, so the catch in LocalizeProgram falls back to
					// the thread's regional culture.
					case -1:
						LocalizeProgram(null);
						break;
					case 0:
						LocalizeProgram("en");
						break;
					case 1:
						LocalizeProgram("de");
						break;
					case 2:
						LocalizeProgram("ja");
						break;
				}
			}
		}
		/// <summary>
		/// Looks strings up in the UserMessages resources; GetString without a culture argument
		/// uses CurrentUICulture at call time, so messages follow a language switch without
		/// recreating this manager.
		/// </summary>
		System.ComponentModel.ComponentResourceManager ResMgr = new System.ComponentModel.ComponentResourceManager(typeof(UserMessages));

		public string ProgName = "Wily's Toolbox";
		/// <summary>
		/// Packed version number decoded by GetVerString.
		/// </summary>
		public int ProgVer = 81;

		public MegaHandler Mega = new MegaHandler(); // See the MegaHandler class
		/// <summary>
		/// Edge length of one 16-pixel block on screen is 16 * ZoomFactor; every pixel-to-cell
		/// conversion in this form divides by that product.
		/// </summary>
		public int ZoomFactor = 2; // Used for zooming the game
		public System.Drawing.Bitmap CollisionDisplay;
		public int EditMode = 0; // 0 = Map, 1 = Objects
		public bool MarkCollision = false; // Highlight collision squares?
		/// <summary>
		/// Block ID painted by a left click in map mode; only its low byte is written to the map.
		/// </summary>
		public int BlockIDSelected = 0; // For block editor
		public int BlockXHover = 0;
		public int BlockYHover = 0; // Ditto
		/// <summary>
		/// Index into Mega.ObjectData, or -1 when no object is selected.
		/// </summary>
		public int ObjectNoSelected = -1; // Same

		#endregion

		public MainForm()
		{
			// Runs before InitializeComponent, so the UI culture is set before the designer code
			// loads its resources; at this point Controls is still empty and nothing is disposed.
			Language = -1;
			InitializeComponent();
		}
		/// <summary>
		/// Switches the thread's UI culture and removes and disposes every control, keeping the
		/// window's size and position. It does not rebuild anything: the caller must run
		/// InitializeComponent afterwards or the form stays empty.
		/// </summary>
		void LocalizeProgram(string Culture)
		{
			System.Drawing.Point ProgLoc = this.Location;
			System.Drawing.Size Sz = this.Size;
			try
			{
				System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(Culture);
			}
			catch
			{
				System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;
			}
			// InitializeComponent makes new controls, so the removed ones are disposed.
			Control[] Removed = new Control[this.Controls.Count];
			// The controls are copied out first because disposing a control while iterating
			// Controls would change the collection underneath the loop.
			this.Controls.CopyTo(Removed, 0);
			this.Controls.Clear();
			foreach (Control Old in Removed)
			{
				Old.Dispose();
			}
			this.Size = Sz;
			this.Location = ProgLoc;
			// This method exists for such cases where Form() initialization screws up localization.
			// So all initialization code, and the form body itself is outsourced into InitializeComponent().
		}
		/// <summary>
		/// Returns a localized message with every literal backslash-n turned into a real line
		/// break. A missing key makes GetString return null, so Replace throws and the catch
		/// returns the placeholder text.
		/// </summary>
		public string GetLocalizedString(string Key)
		{
			try
			{
				return ResMgr.GetString(Key).Replace("\\n", "\n");
			}
			catch
			{
				// If the string key is invalid...
				return "(unknown string!)";
			}
		}
		/// <summary>
		/// Bits 8 and up hold the major number, bits 4 to 7 the minor and bits 0 to 3 the bugfix.
		/// For example, 81 is 0x51, which gives 0, 5 and 1, so the result is " v0.5.1".
		/// </summary>
		private string GetVerString(int Version)
		{
			// x.y.z
			// where x is major version, y is minor version, z is bugfix version
			return " v" + (Version >> 8).ToString() + "." + ((Version & 0x00F0) >> 4).ToString() + "." + (Version & 0x000F).ToString();
		}
		private void MainForm_Load(object sender, EventArgs e)
		{
			// Run here everything you want to initialize the program with
			InitForm();
		}
		/// <summary>
		/// Resets the form to its no-ROM state. It runs on load and again after every rebuild for a
		/// language switch.
		/// </summary>
		private void InitForm()
		{
			this.Text = ProgName + GetVerString(ProgVer);

			// MegaHandler renders its images at this zoom, and the form's cell maths assumes the
			// same value, so the two must match.
			Mega.ZoomFactor = ZoomFactor;
			// Dunno, do this or don't do this... Doesn't work wo it!
			picLevel.Image = new Bitmap(16, 16);
			// RefreshView disposes both picture box images without a null check, so they must hold
			// some bitmap before the first ROM is loaded.
			picBlocks.Image = new Bitmap(16, 16);
			// The selected-block preview is exactly one zoomed block, 32 by 32 pixels at zoom 2.
			picSelectedBlock.Image = new Bitmap(16 * ZoomFactor, 16 * ZoomFactor);
			// Places the preview and its label in the space below the block palette; these lines
			// depend on the layout positions from the resource file.
			picSelectedBlock.Top = picBlocks.Top + picSelectedBlock.Top - (picSelectedBlock.Top - picBlocks.Height) / 2 - lblSelectedBlock.Height;
			picSelectedBlock.Left = picLevel.Width + picBlocks.Width / 2 - 1;
			lblSelectedBlock.Left = picBlocks.Left;
			lblSelectedBlock.Width = picBlocks.Width;
			lblSelectedBlock.Text = "";
			mapEditorToolStripMenuItem.Checked = true;
			tSMode.Text = GetLocalizedString("MapMode");
			tSCoords.Text = "X: " + BlockXHover.ToString() + ", Y: " + BlockYHover.ToString();
			tSStatus.Text = GetLocalizedString("NoROMLoaded");
		}
		/// <summary>
		/// Closing runs the asking save path, which prompts only when the ROM has unsaved changes.
		/// </summary>
		private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			DoSaveROM(true);
		}
		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Run here everything you want to run before closing the application
			Close();
		}
		/// <summary>
		/// Copies Mega's current images into the picture boxes and brings the mode widgets in line
		/// with EditMode. With ResetAll it also resets scrolling, selects object 0 and block 0, and
		/// rewrites the position in the status bar.
		/// </summary>
		private void RefreshView(bool ResetAll)
		{
			if (ResetAll)
			{
				picLevel.Reset();
				picBlocks.Reset();
			}
			// The picture boxes receive clones, so block painting and collision overlays draw on
			// the copies; Mega's own images stay clean and can be cloned again here.
			picLevel.Image.Dispose();
			picBlocks.Image.Dispose();
			if (Mega.MapImage != null)
			{
				picLevel.Image = (Image)Mega.MapImage.Clone();
			}
			if (Mega.BlockImage != null)
			{
				picBlocks.Image = (Image)Mega.BlockImage.Clone();
			}
			if (MarkCollision)
			{
				// The collision tint is drawn into the fresh clones, so turning it off only needs
				// another RefreshView.
				PrepareCollision();
			}
			if (ResetAll)
			{
				DoSelectObject(0, 0, 0);
				DoSelectBlock(0, 0, 0);
				UpdatePosition(0, 0);
			}
			objectEditorToolStripMenuItem.Enabled = true;
			// With zero objects this would be -1, so the branch below sets it back to 0, forces
			// map mode and disables the object editor.
			nudObjectNumber.Maximum = Mega.ObjectCount - 1;
			if (Mega.ObjectCount == 0)
			{
				EditMode = 0;
				objectEditorToolStripMenuItem.Enabled = false;
				nudObjectNumber.Maximum = 0;
			} // no objects at all in config, therefore, no object editor
			if (EditMode == 0)
			{
				mapEditorToolStripMenuItem.Checked = true;
				objectEditorToolStripMenuItem.Checked = false;
				tsbMapEdit.Checked = true;
				tsbObjectEdit.Checked = false;
				tSMode.Text = GetLocalizedString("MapMode");
				pnlObjectEdit.Visible = false;
			}
			else if (EditMode == 1)
			{
				mapEditorToolStripMenuItem.Checked = false;
				objectEditorToolStripMenuItem.Checked = true;
				tsbMapEdit.Checked = false;
				tsbObjectEdit.Checked = true;
				tSMode.Text = GetLocalizedString("ObjectMode");
				pnlObjectEdit.Location = picBlocks.Location;
				pnlObjectEdit.Visible = true;
			}
			if (ResetAll)
			{
				// Indices are zero-based inside Mega and shown one-based, so level 0 appears as
				// "#1".
				tSStatus.Text = GetLocalizedString("Level") + " #" + (Mega.CurrentLevelNo + 1).ToString() + ", " + GetLocalizedString("Segment") + " #" + (Mega.CurrentSegmentNo + 1).ToString() + ", " + GetLocalizedString("Room") + " #" + (Mega.CurrentRoomNo + 1).ToString();
			}
		}
		/// <summary>
		/// Runs after a successful load, and after a language rebuild when a ROM is open. It first
		/// enables every editing control, then EnableDisableMenuEntries turns off those that do not
		/// fit the current position or save state.
		/// </summary>
		private void ReadyFormAfterLoad()
		{
			this.Text = ProgName + GetVerString(ProgVer) + " - " + Mega.GameTitle;
			RefreshView(true);

			saveROMToolStripMenuItem.Enabled = true;
			levelToolStripMenuItem.Enabled = true;
			editToolStripMenuItem.Enabled = true;
			tsbSaveROM.Enabled = true;
			tsbPrevLevel.Enabled = true;
			tsbNextLevel.Enabled = true;
			tsbMapEdit.Enabled = true;
			tsbObjectEdit.Enabled = true;
			tsbMarkCollision.Enabled = true;
			tsbGameProps.Enabled = true;
			EnableDisableMenuEntries();
		}
		private void openROMToolStripMenuItem_Click(object sender, EventArgs e)
		{
			openFileDialog1.Filter = GetLocalizedString("FileFilter");
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				if (!string.IsNullOrEmpty(openFileDialog1.FileName))
				{
					// Only a load that reports success touches the form; on failure the previous
					// state stays as it was.
					if (Mega.LoadROM(openFileDialog1.FileName))
					{
						ReadyFormAfterLoad();
					}
				}
			}
		}
		private void saveROMToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DoSaveROM(false);
		}
		/// <summary>
		/// AskUser selects the prompt used on closing; the menu and toolbar save without asking.
		/// Mega.ROMChanged is cleared at the end whether or not the user agreed or the save
		/// succeeded.
		/// </summary>
		private void DoSaveROM(bool AskUser)
		{
			if (Mega.ROMChanged)
			{
				if (!AskUser || (AskUser && MessageBox.Show(GetLocalizedString("QuestionSaveROM"), GetLocalizedString("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
				{
					if (!string.IsNullOrEmpty(Mega.FilePath))
					{
						// ok, everything's loaded to line up the saving process...
						if (Mega.SaveROM(Mega.FilePath))
						{
							tSStatus.Text = GetLocalizedString("ROMSaved");
							EnableDisableMenuEntries();
							RefreshView(false);
							PrepareObjectEdit();
						}
					}
				}
				Mega.ROMChanged = false;
			}
		}
		private void showDataStructureToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Form NewForm = new LevelTreeForm();
			NewForm.Show();
		}
		/// <summary>
		/// Enables navigation by position: levels run from 0 to 7, while segment and room limits
		/// come from Mega's counts. For example, with RoomCount 3 and CurrentRoomNo 2, next room is
		/// disabled and previous room is enabled. Save needs a ready ROM with pending changes.
		/// </summary>
		private void EnableDisableMenuEntries()
		{
			if (Mega.CurrentLevelNo == 0)
			{
				previousLevelToolStripMenuItem.Enabled = false;
				tsbPrevLevel.Enabled = false;
			}
			else
			{
				previousLevelToolStripMenuItem.Enabled = true;
				tsbPrevLevel.Enabled = true;
			}
			if (Mega.CurrentLevelNo == 7)
			{
				nextLevelToolStripMenuItem.Enabled = false;
				tsbNextLevel.Enabled = false;
			}
			else
			{
				nextLevelToolStripMenuItem.Enabled = true;
				tsbNextLevel.Enabled = true;
			}
			if (Mega.CurrentSegmentNo == 0)
			{
				previousSegmentToolStripMenuItem.Enabled = false;
			}
			else
			{
				previousSegmentToolStripMenuItem.Enabled = true;
			}
			if (Mega.CurrentSegmentNo == Mega.SegmentCount - 1)
			{
				nextSegmentToolStripMenuItem.Enabled = false;
			}
			else
			{
				nextSegmentToolStripMenuItem.Enabled = true;
			}
			if (Mega.CurrentRoomNo == 0)
			{
				previousRoomToolStripMenuItem.Enabled = false;
			}
			else
			{
				previousRoomToolStripMenuItem.Enabled = true;
			}
			if (Mega.CurrentRoomNo == Mega.RoomCount - 1)
			{
				nextRoomToolStripMenuItem.Enabled = false;
			}
			else
			{
				nextRoomToolStripMenuItem.Enabled = true;
			}
			if (Mega.Ready && (Mega.Changed || Mega.ROMChanged))
			{
				saveROMToolStripMenuItem.Enabled = true;
				tsbSaveROM.Enabled = true;
			}
			else
			{
				saveROMToolStripMenuItem.Enabled = false;
				tsbSaveROM.Enabled = false;
			}
		}
		private void previousLevelToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (Mega.CurrentLevelNo > 0 && Mega.Ready)
			{
				// CheckChanges is called while Mega still points at the old position, before the
				// new level replaces the loaded room data.
				Mega.CheckChanges();
				Mega.LoadLevel(Mega.CurrentLevelNo - 1);
				RefreshView(true);
				EnableDisableMenuEntries();
			}
		}
		private void nextLevelToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (Mega.CurrentLevelNo < 7 && Mega.Ready)
			{
				Mega.CheckChanges();
				Mega.LoadLevel(Mega.CurrentLevelNo + 1);
				RefreshView(true);
				EnableDisableMenuEntries();
			}
		}
		private void previousRoomToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (Mega.CurrentRoomNo > 0 && Mega.Ready)
			{
				Mega.CheckChanges();
				// The room index changes first; LoadLevel on the same level number then loads that
				// room.
				Mega.CurrentRoomNo--;
				Mega.LoadLevel(Mega.CurrentLevelNo);
				RefreshView(true);
				EnableDisableMenuEntries();
			}
		}
		private void nextRoomToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (Mega.CurrentRoomNo < Mega.RoomCount - 1 && Mega.Ready)
			{
				Mega.CheckChanges();
				Mega.CurrentRoomNo++;
				Mega.LoadLevel(Mega.CurrentLevelNo);
				RefreshView(true);
				EnableDisableMenuEntries();
			}
		}
		// The main issue stumped upon when writing this stupid app was the config options. That gave me a lot to think about. The formspec of those things is OUTRAGEOUS.
		private void previousConfigToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (Mega.CurrentSegmentNo > 0 && Mega.Ready)
			{
				Mega.CheckChanges();
				Mega.CurrentSegmentNo--;
				// A new segment always opens at its first room, since the old room index may not
				// exist there.
				Mega.CurrentRoomNo = 0;
				Mega.LoadLevel(Mega.CurrentLevelNo);
				RefreshView(true);
				EnableDisableMenuEntries();
			}
		}
		private void nextConfigToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (Mega.CurrentSegmentNo < Mega.SegmentCount - 1 && Mega.Ready)
			{
				Mega.CheckChanges();
				Mega.CurrentSegmentNo++;
				Mega.CurrentRoomNo = 0;
				Mega.LoadLevel(Mega.CurrentLevelNo);
				RefreshView(true);
				EnableDisableMenuEntries();
			}
		}
		/// <summary>
		/// Turns a pixel position into a row-major block index for a grid that is Width pixels
		/// wide. At zoom 2 with a 10-block map (320 px), pixel (70, 40) is column 2, row 1, so the
		/// index is 2 + 1 × 10 = 12. In the 64-pixel palette, (40, 100) gives 1 + 3 × 2 = 7.
		/// </summary>
		private int GetBlockNo(int X, int Y, int Width)
		{
			return X / (16 * ZoomFactor) + Y / (16 * ZoomFactor) * (Width / (16 * ZoomFactor));
		}
		/// <summary>
		/// Inverse of the palette layout: two blocks per row. Block 7 at zoom 2 is the 32×32 square
		/// at (32, 96).
		/// </summary>
		private Rectangle GetBlockRect(int BlockNo)
		{
			return new Rectangle(BlockNo % 2 * 16 * ZoomFactor, BlockNo / 2 * 16 * ZoomFactor, 16 * ZoomFactor, 16 * ZoomFactor);
		}
		/// <summary>
		/// Whether pixel (X, Y) lies on the room's map. The picture box is larger than most rooms,
		/// and a drag reports positions outside it.
		/// </summary>
		private bool IsOnMap(int X, int Y)
		{
			return X >= 0 && Y >= 0 && X < Mega.MapWidth * (16 * ZoomFactor) && Y < Mega.MapHeight * (16 * ZoomFactor);
		}
		/// <summary>
		/// Paints the selected block into the cell under (X, Y). The map byte and both change flags
		/// are set only when the value differs, but the cell is redrawn from the preview image in
		/// either case.
		/// </summary>
		private void DoMapEdit(int X, int Y)
		{
			Graphics LevelGfx;

			if (IsOnMap(X, Y))
			{
				// Snaps the pixel to the cell's top-left corner; at zoom 2, X = 70 becomes 64.
				int XVal = X / (16 * ZoomFactor) * 16 * ZoomFactor;
				int YVal = Y / (16 * ZoomFactor) * 16 * ZoomFactor;
				byte BlkVal = (byte)(BlockIDSelected & 0xFF);
				if (Mega.MapData[GetBlockNo(X, Y, Mega.MapWidth * 16 * ZoomFactor)] != BlkVal)
				{
					Mega.MapData[GetBlockNo(X, Y, Mega.MapWidth * 16 * ZoomFactor)] = BlkVal;
					// Migrate new block info into level data, if altered
					Mega.Changed = true;
					Mega.ROMChanged = true;
				}
				LevelGfx = Graphics.FromImage(picLevel.Image);
				LevelGfx.DrawImage(picSelectedBlock.Image, XVal, YVal, 16 * ZoomFactor, 16 * ZoomFactor); // Update level gfx...
				LevelGfx.Dispose();
				picLevel.Invalidate(); // ...and display
			}
		}
		/// <summary>
		/// Moves the selected object to the cell under the cursor, in block units. The flags are
		/// set and the panel refreshed only when the cell actually changes, so a drag within one
		/// cell writes nothing.
		/// </summary>
		private void DoObjectEdit(int X, int Y)
		{
			if (ObjectNoSelected == -1)
			{
				return;
			}
			if (IsOnMap(X, Y))
			{
				int XVal = X / (16 * ZoomFactor);
				int YVal = Y / (16 * ZoomFactor);
				if (XVal != Mega.ObjectData[ObjectNoSelected].X || YVal != Mega.ObjectData[ObjectNoSelected].Y)
				{
					Mega.ObjectData[ObjectNoSelected].X = (byte)XVal;
					Mega.ObjectData[ObjectNoSelected].Y = (byte)YVal;
					PrepareObjectEdit();
					// Migrate new object info into level data, if altered
					Mega.Changed = true;
					Mega.ROMChanged = true;
				}
				picLevel.Invalidate(); // ...and display
			}
		}
		/// <summary>
		/// NewBlock -1 means "pick the block ID found on the map at (X, Y)". An ID at or above
		/// BlockCount leaves the old selection in place, but the label and preview are still
		/// redrawn from it.
		/// </summary>
		private void DoSelectBlock(int X, int Y, int NewBlock)
		{
			if (NewBlock == -1)
			{
				NewBlock = Mega.MapData[GetBlockNo(X, Y, Mega.MapWidth * 16 * ZoomFactor)];
			}
			if (NewBlock < Mega.BlockCount)
			{
				// Callers pass (0, 0) when the choice does not come from the map, so the palette
				// scrolls only for map picks; a pick in map column 0 or row 0 does not scroll
				// either.
				if (X != 0 && Y != 0)
				{
					int BlockTop = NewBlock / 2 * 16 * ZoomFactor;
					picBlocks.SetScroll(0, BlockTop);
				}
				BlockIDSelected = NewBlock;
			}
			lblSelectedBlock.Text = "0x" + BlockIDSelected.ToString("X2");
			Rectangle SourceRect = GetBlockRect(BlockIDSelected);
			Graphics SBGfx = Graphics.FromImage(picSelectedBlock.Image);
			// Copies the block from the palette image, so with collision marking on the preview
			// shows the tinted block.
			SBGfx.DrawImage(picBlocks.Image, 0, 0, SourceRect, GraphicsUnit.Pixel);
			SBGfx.Dispose();
			picSelectedBlock.Invalidate();
			picBlocks.Invalidate();
		}
		/// <summary>
		/// Positions off the map are ignored, so the status bar keeps the last cell that was on the
		/// map while dragging outside.
		/// </summary>
		private void UpdatePosition(int X, int Y)
		{
			if (IsOnMap(X, Y))
			{
				BlockXHover = X / (16 * ZoomFactor);
				BlockYHover = Y / (16 * ZoomFactor);
				tSCoords.Text = "X: " + BlockXHover.ToString() + ", Y: " + BlockYHover.ToString();
			}
		}
		/// <summary>
		/// ForceObj -1 hit-tests pixel (X, Y) against every object's cell. The first object in list
		/// order wins, and a miss clears the selection. Any other value selects that index directly
		/// if it is below ObjectCount.
		/// </summary>
		private void DoSelectObject(int X, int Y, int ForceObj)
		{
			int ObjX;
			int ObjY;
			if (ForceObj == -1)
			{
				for (int o = 0; o < Mega.ObjectData.Count; o++)
				{
					ObjX = Mega.ObjectData[o].X * 16 * ZoomFactor;
					ObjY = Mega.ObjectData[o].Y * 16 * ZoomFactor;
					if (X >= ObjX && Y >= ObjY && X < ObjX + 16 * ZoomFactor && Y < ObjY + 16 * ZoomFactor)
					{
						ObjectNoSelected = o;
						PrepareObjectEdit();
						return;
					}
				}
				ObjectNoSelected = -1;
				return;
			}
			else if (ForceObj < Mega.ObjectCount)
			{
				ObjectNoSelected = ForceObj;
				PrepareObjectEdit();
				return;
			}
			else
			{
				ObjectNoSelected = -1;
				return;
			}
		}
		private void picLevel_MouseMove(object sender, MouseEventArgs e)
		{
			if (Mega.Ready)
			{
				// A left-button drag keeps painting or moving on each move event, and the menu
				// state is refreshed so Save turns on as soon as something changes.
				UpdatePosition(e.X, e.Y);
				if (EditMode == 0)
				{
					if (e.Button == MouseButtons.Left)
					{
						DoMapEdit(e.X, e.Y);
						EnableDisableMenuEntries();
					}
				}
				else if (EditMode == 1)
				{
					if (e.Button == MouseButtons.Left)
					{
						DoObjectEdit(e.X, e.Y);
						EnableDisableMenuEntries();
					}
				}
			}
		}
		private void picLevel_MouseDown(object sender, MouseEventArgs e)
		{
			if (Mega.Ready)
			{
				if (EditMode == 0)
				{
					if (e.Button == MouseButtons.Left)
					{
						DoMapEdit(e.X, e.Y);
						EnableDisableMenuEntries();
					}
					else if (e.Button == MouseButtons.Right && IsOnMap(e.X, e.Y))
					{
						// A right click copies the block under the cursor into the selection, so
						// that block can then be painted.
						DoSelectBlock(e.X, e.Y, -1);
					}
				}
				else if (EditMode == 1)
				{
					// In object mode any button selects or deselects an object first; only the
					// left button then refreshes the panel and view.
					DoSelectObject(e.X, e.Y, -1);
					if (e.Button == MouseButtons.Left && ObjectNoSelected != -1)
					{
						PrepareObjectEdit();
						picLevel.Invalidate();
						EnableDisableMenuEntries();
					}
				}
			}
		}
		/// <summary>
		/// Fills the object panel from the selected object. Setting nudObjectNumber re-enters
		/// DoSelectObject only if its value changes. The type and variable handlers write back only
		/// values that differ, so filling the panel does not mark the ROM as changed.
		/// </summary>
		private void PrepareObjectEdit()
		{
			if (ObjectNoSelected == -1)
			{
				return;
			}
			nudObjectNumber.Value = ObjectNoSelected;
			lblObjectInfo.Text = "X: " + Mega.ObjectData[ObjectNoSelected].X + ", Y: " + Mega.ObjectData[ObjectNoSelected].Y;
			lblObjectInfo.ForeColor = System.Drawing.SystemColors.ControlText;
			nudObjectType.Value = Mega.ObjectData[ObjectNoSelected].Type;
			nudObjectVar.Value = Mega.ObjectData[ObjectNoSelected].Var;
			// The test reduces to X ≥ MapWidth and Y ≥ MapHeight; with MapWidth 10, X = 10 gives
			// 160 > 144.
			if (Mega.ObjectData[ObjectNoSelected].X * 16 > Mega.MapWidth * 16 - 16 && Mega.ObjectData[ObjectNoSelected].Y * 16 > Mega.MapHeight * 16 - 16)
			{
				// Mark objects placed in the bottom right corner of the map
				lblObjectInfo.ForeColor = Color.Red;
			}
		}
		/// <summary>
		/// Overlays are drawn on the paint surface and not into the image, so each repaint draws
		/// them fresh. In map mode objects get faint outlines; object mode adds a white veil and
		/// solid outlines. Exits and the spawn line are drawn in both modes.
		/// </summary>
		private void picLevel_Paint(object sender, PaintEventArgs e)
		{
			if (Mega.Ready)
			{
				if (EditMode == 0)
				{
					PaintObjects(e.Graphics, true);
				}
				else if (EditMode == 1)
				{
					PaintObjects(e.Graphics, false);
				}
				PaintExit(e.Graphics);
				PaintSpawnPoint(e.Graphics, false);
			}
		}
		private void PaintSpawnPoint(Graphics Gfx, bool InBackground)
		{
			// The spawn line only belongs to a segment's first room. InitialXPos is scaled only by
			// zoom, so it is taken as a pixel column and not a block column.
			if (Mega.CurrentRoomNo == 0)
			{
				Pen SpawnPen = new Pen(Color.FromArgb(128, 64, 196, 255), 4);
				Gfx.DrawLine(SpawnPen, Mega.BaseData[Mega.CurrentSegmentNo].InitialXPos * ZoomFactor, 0, Mega.BaseData[Mega.CurrentSegmentNo].InitialXPos * ZoomFactor, Mega.MapHeight * 16 * ZoomFactor);
				SpawnPen.Dispose();
			}
		}
		private void PaintExit(Graphics Gfx)
		{
			Brush PrevBrush;
			int PrevExitXPos;
			int PrevExitYPos;
			int PrevExitWid;
			byte PrevExitDir;
			Brush NextBrush;
			int NextExitXPos;
			int NextExitYPos;
			int NextExitWid;
			byte NextExitDir;

			// Returns when the current room index is outside RoomData.
			if (Mega.CurrentRoomNo + 1 > Mega.RoomCount)
			{
				return;
			}

			// Current Level's exit points
			PrevBrush = new SolidBrush(Color.FromArgb(128, 255, 196, 64));
			NextBrush = new SolidBrush(Color.FromArgb(128, 128, 255, 64));
			PrevExitXPos = Mega.RoomData[Mega.CurrentRoomNo].PrevRoomExitXLocation * 16 * ZoomFactor;
			PrevExitYPos = Mega.RoomData[Mega.CurrentRoomNo].PrevRoomExitYLocation * 16 * ZoomFactor;
			PrevExitWid = Mega.RoomData[Mega.CurrentRoomNo].PrevRoomExitWidth * 16 * ZoomFactor;
			PrevExitDir = Mega.RoomData[Mega.CurrentRoomNo].PrevRoomExitDirection;
			// Only directions 0 and 2 get a marker; any other value draws nothing. The triangle
			// spans the exit width and is one block tall: location 3 and width 2 at zoom 2 give x
			// = 96 to 224, with the apex at 160.
			switch (PrevExitDir)
			{
				case 0: // Up
					Gfx.FillPolygon(PrevBrush, new[] { new Point(PrevExitXPos + PrevExitWid / 2, PrevExitYPos), new Point(PrevExitXPos, PrevExitYPos + 16 * ZoomFactor), new Point(PrevExitXPos + PrevExitWid, PrevExitYPos + 16 * ZoomFactor) });
					break;
				case 2: // Down
					Gfx.FillPolygon(PrevBrush, new[] { new Point(PrevExitXPos, PrevExitYPos), new Point(PrevExitXPos + PrevExitWid, PrevExitYPos), new Point(PrevExitXPos + PrevExitWid / 2, PrevExitYPos + 16 * ZoomFactor) });
					break;
			}
			NextExitXPos = Mega.RoomData[Mega.CurrentRoomNo].NextRoomExitXLocation * 16 * ZoomFactor;
			NextExitYPos = Mega.RoomData[Mega.CurrentRoomNo].NextRoomExitYLocation * 16 * ZoomFactor;
			NextExitWid = Mega.RoomData[Mega.CurrentRoomNo].NextRoomExitWidth * 16 * ZoomFactor;
			NextExitDir = Mega.RoomData[Mega.CurrentRoomNo].NextRoomExitDirection;
			switch (NextExitDir)
			{
				case 0: // Up
					Gfx.FillPolygon(NextBrush, new[] { new Point(NextExitXPos + NextExitWid / 2, NextExitYPos), new Point(NextExitXPos, NextExitYPos + 16 * ZoomFactor), new Point(NextExitXPos + NextExitWid, NextExitYPos + 16 * ZoomFactor) });
					break;
				case 2: // Down
					Gfx.FillPolygon(NextBrush, new[] { new Point(NextExitXPos, NextExitYPos), new Point(NextExitXPos + NextExitWid, NextExitYPos), new Point(NextExitXPos + NextExitWid / 2, NextExitYPos + 16 * ZoomFactor) });
					break;
			}
			PrevBrush.Dispose();
			NextBrush.Dispose();
		}
		private void PaintObjects(Graphics Gfx, bool InBackground)
		{
			Pen TargetPen;
			Brush TargetBrush;

			Color TargetColor = new Color();
			// Map size in unzoomed pixels; object cells are compared in the same unit and scaled
			// only when drawn.
			int MW = Mega.MapWidth * 16;
			int MH = Mega.MapHeight * 16;

			if (!InBackground)
			{
				TargetColor = Color.FromArgb(128, 255, 255, 255);
				TargetBrush = new SolidBrush(TargetColor);
				Gfx.FillRectangle(TargetBrush, 0, 0, MW * ZoomFactor, MH * ZoomFactor);
				TargetBrush.Dispose();
			}

			for (int h = 0; h < Mega.ObjectData.Count; h++)
			{
				int ObjX = Mega.ObjectData[h].X * 16;
				int ObjY = Mega.ObjectData[h].Y * 16;
				// Objects outside the map are skipped, so they show only through the red text in
				// the object panel.
				if (ObjX < MW && ObjY < MH)
				{
					if (InBackground)
					{
						if (ObjectNoSelected == h) // selected
							TargetColor = Color.FromArgb(64, 32, 196, 32);
						else // deselected
							TargetColor = Color.FromArgb(64, 255, 0, 0);
						TargetPen = new Pen(TargetColor, 2);
						// Width and height are one pixel under the cell, so the outline stays
						// within the object's own 32-pixel cell at zoom 2.
						Gfx.DrawRectangle(TargetPen, ObjX * ZoomFactor, ObjY * ZoomFactor, 16 * ZoomFactor - 1, 16 * ZoomFactor - 1);
						TargetPen.Dispose();
					}
					else
					{
						if (ObjectNoSelected == h) // selected
							TargetColor = Color.FromArgb(255, 32, 196, 32);
						else // deselected
							TargetColor = Color.FromArgb(255, 255, 0, 0);
						TargetPen = new Pen(TargetColor, 2);
						Gfx.DrawRectangle(TargetPen, ObjX * ZoomFactor, ObjY * ZoomFactor, 16 * ZoomFactor - 1, 16 * ZoomFactor - 1);
						TargetPen.Dispose();
					}
				}
			}
		}
		/// <summary>
		/// Tints every map cell and every palette block by its collision type from Mega.ColData,
		/// indexed by block ID. Unknown types show magenta.
		/// </summary>
		private void PrepareCollision()
		{
			const int MOSTLY_TRANSPARENT = 96;
			int j = 0;
			Graphics LevelGfx = Graphics.FromImage(picLevel.Image);
			Graphics BlocksGfx = Graphics.FromImage(picBlocks.Image);
			Color ColColor;
			Brush ColBrush = null;
			for (int i = 0; i < Mega.MapHeight; i++)
			{
				for (int ii = 0; ii < Mega.MapWidth; ii++)
				{
					// j walks MapData in the same row-major order that GetBlockNo uses, one step
					// per cell.
					int ColType = Mega.ColData[Mega.MapData[j++]];
					switch (ColType)
					{
						case 0:
							ColColor = Color.FromArgb(MOSTLY_TRANSPARENT, 128, 128, 196);
							break;
						case 1:
							ColColor = Color.FromArgb(MOSTLY_TRANSPARENT, 255, 64, 64);
							break;
						case 2:
							ColColor = Color.FromArgb(MOSTLY_TRANSPARENT, 255, 196, 64);
							break;
						case 3:
							ColColor = Color.FromArgb(MOSTLY_TRANSPARENT, 64, 255, 64);
							break;
						default:
							ColColor = Color.FromArgb(MOSTLY_TRANSPARENT, 255, 0, 255);
							break;
					}
					ColBrush = new SolidBrush(ColColor);
					LevelGfx.FillRectangle(ColBrush, ii * 16 * ZoomFactor, i * 16 * ZoomFactor, 16 * ZoomFactor, 16 * ZoomFactor);
					ColBrush.Dispose();
				}
			}
			for (int i = 0; i < Mega.BlockCount; i++)
			{
				int BlockColType = Mega.ColData[i];

				switch (BlockColType)
				{
					case 0:
						ColColor = Color.FromArgb(MOSTLY_TRANSPARENT, 128, 128, 196);
						break;
					case 1:
						ColColor = Color.FromArgb(MOSTLY_TRANSPARENT, 255, 64, 64);
						break;
					case 2:
						ColColor = Color.FromArgb(MOSTLY_TRANSPARENT, 255, 196, 64);
						break;
					case 3:
						ColColor = Color.FromArgb(MOSTLY_TRANSPARENT, 64, 255, 64);
						break;
					default:
						ColColor = Color.FromArgb(MOSTLY_TRANSPARENT, 255, 0, 255);
						break;
				}
				// Same two-column layout as GetBlockRect.
				int BlkX = i % 2 * 16 * ZoomFactor;
				int BlkY = i / 2 * 16 * ZoomFactor;
				ColBrush = new SolidBrush(ColColor);
				BlocksGfx.FillRectangle(ColBrush, BlkX, BlkY, 16 * ZoomFactor, 16 * ZoomFactor);
				ColBrush.Dispose();
			}
			LevelGfx.Dispose();
			BlocksGfx.Dispose();
		}
		private void picBlocks_MouseMove(object sender, MouseEventArgs e)
		{
			// The X limit keeps the pointer within the palette's two columns; the area beside them
			// has no blocks.
			if (Mega.Ready && EditMode == 0 && e.X < 32 * ZoomFactor)
			{
				tSCoords.Text = GetLocalizedString("Hover") + " " + GetBlockNo(e.X, e.Y, 32 * ZoomFactor).ToString("X2");
			}
		}
		private void picBlocks_MouseDown(object sender, MouseEventArgs e)
		{
			if (Mega.Ready && EditMode == 0 && e.X < 32 * ZoomFactor)
			{
				int Blk = GetBlockNo(e.X, e.Y, 32 * ZoomFactor);
				// Clicks below the last block are clamped to it, so every click selects a valid
				// ID.
				if (Blk > Mega.BlockCount - 1)
				{
					Blk = Mega.BlockCount - 1;
				}
				// (0, 0) prevents DoSelectBlock from scrolling the palette to the block just
				// clicked.
				DoSelectBlock(0, 0, Blk);
				picBlocks.Invalidate();
			}
		}
		private void picBlocks_Paint(object sender, PaintEventArgs e)
		{
			if (Mega.Ready && EditMode == 0)
			{
				Rectangle SourceRect = GetBlockRect(BlockIDSelected);

				e.Graphics.DrawRectangle(Pens.Red, SourceRect.X, SourceRect.Y, SourceRect.Width - 1, SourceRect.Height - 1);

				picSelectedBlock.Invalidate();
			}
		}
		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MessageBox.Show(ProgName + GetVerString(ProgVer) + "\n" + GetLocalizedString("AboutText"), GetLocalizedString("AboutTitle"), MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		private void mapEditorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			EditMode = 0;
			// Mega's images are redrawn before RefreshView clones them, so the mode switch shows
			// fresh images.
			Mega.DrawEverything();
			RefreshView(false);
		}
		private void objectEditorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			EditMode = 1;
			Mega.DrawEverything();
			RefreshView(false);
		}
		private void nudObjectNumber_ValueChanged(object sender, EventArgs e)
		{
			DoSelectObject(0, 0, (int)nudObjectNumber.Value);
		}
		private void nudObjectType_ValueChanged(object sender, EventArgs e)
		{
			if (ObjectNoSelected != -1 && Mega != null)
			{
				if (Mega.ObjectData[ObjectNoSelected].Type != (byte)nudObjectType.Value)
				{
					Mega.ObjectData[ObjectNoSelected].Type = (byte)nudObjectType.Value;
					Mega.Changed = true;
					Mega.ROMChanged = true;
					EnableDisableMenuEntries();
				}
			}
		}
		private void nudObjectVar_ValueChanged(object sender, EventArgs e)
		{
			if (ObjectNoSelected != -1 && Mega != null)
			{
				if (Mega.ObjectData[ObjectNoSelected].Var != (byte)nudObjectVar.Value)
				{
					Mega.ObjectData[ObjectNoSelected].Var = (byte)nudObjectVar.Value;
					Mega.Changed = true;
					Mega.ROMChanged = true;
					EnableDisableMenuEntries();
				}
			}
		}
		private void markCollisionToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (!MarkCollision)
			{
				MarkCollision = true;
				markCollisionToolStripMenuItem.Checked = true;
				tsbMarkCollision.Checked = true;
			}
			else
			{
				MarkCollision = false;
				markCollisionToolStripMenuItem.Checked = false;
				tsbMarkCollision.Checked = false;
			}
			Mega.DrawEverything();
			RefreshView(false);
			// Rebuilds the preview from the palette, which now has or lacks the tint.
			DoSelectBlock(0, 0, BlockIDSelected);
		}
		private void gamePropertiesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Form NewForm = new OtherEditorForm();
			// Modal, so the save state is checked only once the dialog has closed.
			NewForm.ShowDialog();
			// Applied properties can be saved
			EnableDisableMenuEntries();
		}
		private void tSMode_Click(object sender, EventArgs e)
		{
			if (Mega.Ready)
			{
				// Switching to object mode with no objects is undone by RefreshView, which forces
				// map mode.
				if (EditMode == 0) EditMode = 1;
				else EditMode = 0;
				Mega.DrawEverything();
				RefreshView(false);
			}
		}
		private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			// The readme is expected beside the executable; Process.Start opens it with the
			// associated program, and any failure shows an error box.
			string HelpPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "readme.txt";
			try
			{
				System.Diagnostics.Process.Start(HelpPath);
			}
			catch
			{
				MessageBox.Show(GetLocalizedString("DocNotFound"), GetLocalizedString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}
		private void englishToolStripMenuItem_Click(object sender, EventArgs e)
		{
			InitLocalizationFromMenu("en");
		}
		private void germanToolStripMenuItem_Click(object sender, EventArgs e)
		{
			InitLocalizationFromMenu("de");
		}
		private void japaneseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			InitLocalizationFromMenu("ja");
		}
		/// <summary>
		/// Rebuilds the whole form under a new culture. LocalizeProgram disposes the old controls,
		/// InitializeComponent creates new ones from the new culture's resources, and InitForm
		/// resets them. A loaded ROM is then redrawn and the editing controls turned on again. The
		/// Language field is not updated on this path.
		/// </summary>
		private void InitLocalizationFromMenu(string Culture)
		{
			if (Mega.Ready)
			{
				// Runs before the controls are torn down, while the current position is still in
				// place.
				Mega.CheckChanges();
			}

			// Save all needed data and restore it afterward
			Program.MF.Hide();
			LocalizeProgram(Culture);
			InitializeComponent();
			InitForm();
			if (Mega.Ready)
			{
				Mega.DrawEverything();
				ReadyFormAfterLoad();
			}
			Program.MF.Show();
		}
	}
}
