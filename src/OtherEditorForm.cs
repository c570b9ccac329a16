/*
 * Edits the per-type object records and per-weapon records held in the main form's shared
 * MegaHandler. Choosing a list entry copies that record into the spin boxes, and editing any box
 * marks its tab as changed and enables Apply. Before the selection moves or the form closes, a
 * pending change brings up a Yes/No prompt that can write the shown record back. Apply writes the
 * current object and weapon records together, and every write sets the handler's Changed and
 * ROMChanged flags.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MegamanGB
{
	public class OtherEditorForm : Form
	{
		private IContainer components;

		private Button btnClose;

		private TabControl tabControl1;

		private TabPage tabPage1;

		private TabPage tabPage2;

		private ListBox lstObjects;

		private Panel panel1;

		private NumericUpDown nudSpriteCount;

		private Label lblSpriteCount;

		private NumericUpDown nudXOffset;

		private Label lblXOffset;

		private NumericUpDown nudYOffset;

		private Label lblYOffset;

		private NumericUpDown nudHealth;

		private Label lblHealth;

		private NumericUpDown nudDamageDone;

		private Label lblDamageDone;

		private NumericUpDown nudFlags;

		private Label lblFlags;

		private NumericUpDown nudColorCycle;

		private Label lblColorCycle;

		private NumericUpDown nudUnknown;

		private Label lblUnknown;

		private Button btnApply;

		private Panel panel2;

		private NumericUpDown nudUnknownPtr1;

		private Label lblUnknownPtr1;

		private NumericUpDown nudUnknown4;

		private Label lblUnknown4;

		private NumericUpDown nudUnknown3;

		private Label lblUnknown3;

		private NumericUpDown nudUnknown2;

		private Label lblUnknown2;

		private NumericUpDown nudStrength;

		private Label lblStrength;

		private NumericUpDown nudFlags1;

		private Label lblFlags1;

		private NumericUpDown nudMaxShots;

		private Label lblMaxShots;

		private NumericUpDown nudUnknown1;

		private Label lblUnknown1;

		private ListBox lstWeapons;

		private NumericUpDown nudUnknownPtr2;

		private Label lblUnknownPtr2;

		private NumericUpDown nudFlags2;

		private Label lblFlags2;

		/// <summary>
		/// Set by the object spin boxes' handlers and cleared after a record is loaded or applied;
		/// it decides whether CheckObjChanges asks anything.
		/// </summary>
		private bool ObjectChanged;

		private bool WeaponChanged;

		/// <summary>
		/// ObjectProps index of the record on screen, one more than the list position; saves use it
		/// rather than the list's new selection.
		/// </summary>
		private int ObjectIndex;

		private int WeaponIndex;

		/// <summary>
		/// Read when the form is built, so Program.MF and its Mega must already exist by then.
		/// </summary>
		private MegaHandler Mega = Program.MF.Mega;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Object boxes take 0 to 255, except the X and Y offsets, which take -128 to 127 (the sign
		/// bit in the last int makes 128 negative) to match the sbyte casts on save; Unknown2,
		/// Unknown3 and both pointers show hex from 0 to 65535, and the pointer boxes are
		/// read-only.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OtherEditorForm));
			this.btnClose = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.panel1 = new System.Windows.Forms.Panel();
			this.nudUnknown = new System.Windows.Forms.NumericUpDown();
			this.lblUnknown = new System.Windows.Forms.Label();
			this.nudColorCycle = new System.Windows.Forms.NumericUpDown();
			this.lblColorCycle = new System.Windows.Forms.Label();
			this.nudFlags = new System.Windows.Forms.NumericUpDown();
			this.lblFlags = new System.Windows.Forms.Label();
			this.nudDamageDone = new System.Windows.Forms.NumericUpDown();
			this.lblDamageDone = new System.Windows.Forms.Label();
			this.nudHealth = new System.Windows.Forms.NumericUpDown();
			this.lblHealth = new System.Windows.Forms.Label();
			this.nudYOffset = new System.Windows.Forms.NumericUpDown();
			this.lblYOffset = new System.Windows.Forms.Label();
			this.nudXOffset = new System.Windows.Forms.NumericUpDown();
			this.lblXOffset = new System.Windows.Forms.Label();
			this.nudSpriteCount = new System.Windows.Forms.NumericUpDown();
			this.lblSpriteCount = new System.Windows.Forms.Label();
			this.lstObjects = new System.Windows.Forms.ListBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.panel2 = new System.Windows.Forms.Panel();
			this.nudFlags2 = new System.Windows.Forms.NumericUpDown();
			this.lblFlags2 = new System.Windows.Forms.Label();
			this.nudUnknownPtr2 = new System.Windows.Forms.NumericUpDown();
			this.lblUnknownPtr2 = new System.Windows.Forms.Label();
			this.nudUnknownPtr1 = new System.Windows.Forms.NumericUpDown();
			this.lblUnknownPtr1 = new System.Windows.Forms.Label();
			this.nudUnknown4 = new System.Windows.Forms.NumericUpDown();
			this.lblUnknown4 = new System.Windows.Forms.Label();
			this.nudUnknown3 = new System.Windows.Forms.NumericUpDown();
			this.lblUnknown3 = new System.Windows.Forms.Label();
			this.nudUnknown2 = new System.Windows.Forms.NumericUpDown();
			this.lblUnknown2 = new System.Windows.Forms.Label();
			this.nudStrength = new System.Windows.Forms.NumericUpDown();
			this.lblStrength = new System.Windows.Forms.Label();
			this.nudFlags1 = new System.Windows.Forms.NumericUpDown();
			this.lblFlags1 = new System.Windows.Forms.Label();
			this.nudMaxShots = new System.Windows.Forms.NumericUpDown();
			this.lblMaxShots = new System.Windows.Forms.Label();
			this.nudUnknown1 = new System.Windows.Forms.NumericUpDown();
			this.lblUnknown1 = new System.Windows.Forms.Label();
			this.lstWeapons = new System.Windows.Forms.ListBox();
			this.btnApply = new System.Windows.Forms.Button();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudUnknown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudColorCycle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudFlags)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudDamageDone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudHealth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudYOffset)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudXOffset)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSpriteCount)).BeginInit();
			this.tabPage2.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudFlags2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudUnknownPtr2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudUnknownPtr1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudUnknown4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudUnknown3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudUnknown2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudStrength)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudFlags1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMaxShots)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudUnknown1)).BeginInit();
			base.SuspendLayout();
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.Name = "btnClose";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(btnClose_Click);
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.Controls.Add(this.panel1);
			this.tabPage1.Controls.Add(this.lstObjects);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Controls.Add(this.nudUnknown);
			this.panel1.Controls.Add(this.lblUnknown);
			this.panel1.Controls.Add(this.nudColorCycle);
			this.panel1.Controls.Add(this.lblColorCycle);
			this.panel1.Controls.Add(this.nudFlags);
			this.panel1.Controls.Add(this.lblFlags);
			this.panel1.Controls.Add(this.nudDamageDone);
			this.panel1.Controls.Add(this.lblDamageDone);
			this.panel1.Controls.Add(this.nudHealth);
			this.panel1.Controls.Add(this.lblHealth);
			this.panel1.Controls.Add(this.nudYOffset);
			this.panel1.Controls.Add(this.lblYOffset);
			this.panel1.Controls.Add(this.nudXOffset);
			this.panel1.Controls.Add(this.lblXOffset);
			this.panel1.Controls.Add(this.nudSpriteCount);
			this.panel1.Controls.Add(this.lblSpriteCount);
			this.panel1.Name = "panel1";
			resources.ApplyResources(this.nudUnknown, "nudUnknown");
			this.nudUnknown.Maximum = new decimal(new int[]
			{
				255,
				0,
				0,
				0
			});
			this.nudUnknown.Name = "nudUnknown";
			this.nudUnknown.Value = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.nudUnknown.ValueChanged += new System.EventHandler(nudUnknown_ValueChanged);
			resources.ApplyResources(this.lblUnknown, "lblUnknown");
			this.lblUnknown.Name = "lblUnknown";
			resources.ApplyResources(this.nudColorCycle, "nudColorCycle");
			this.nudColorCycle.Maximum = new decimal(new int[]
			{
				255,
				0,
				0,
				0
			});
			this.nudColorCycle.Name = "nudColorCycle";
			this.nudColorCycle.Value = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.nudColorCycle.ValueChanged += new System.EventHandler(nudColorCycle_ValueChanged);
			resources.ApplyResources(this.lblColorCycle, "lblColorCycle");
			this.lblColorCycle.Name = "lblColorCycle";
			resources.ApplyResources(this.nudFlags, "nudFlags");
			this.nudFlags.Maximum = new decimal(new int[]
			{
				255,
				0,
				0,
				0
			});
			this.nudFlags.Name = "nudFlags";
			this.nudFlags.Value = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.nudFlags.ValueChanged += new System.EventHandler(nudFlags_ValueChanged);
			resources.ApplyResources(this.lblFlags, "lblFlags");
			this.lblFlags.Name = "lblFlags";
			resources.ApplyResources(this.nudDamageDone, "nudDamageDone");
			this.nudDamageDone.Maximum = new decimal(new int[]
			{
				255,
				0,
				0,
				0
			});
			this.nudDamageDone.Name = "nudDamageDone";
			this.nudDamageDone.Value = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.nudDamageDone.ValueChanged += new System.EventHandler(nudDamageDone_ValueChanged);
			resources.ApplyResources(this.lblDamageDone, "lblDamageDone");
			this.lblDamageDone.Name = "lblDamageDone";
			resources.ApplyResources(this.nudHealth, "nudHealth");
			this.nudHealth.Maximum = new decimal(new int[]
			{
				255,
				0,
				0,
				0
			});
			this.nudHealth.Name = "nudHealth";
			this.nudHealth.Value = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.nudHealth.ValueChanged += new System.EventHandler(nudHealth_ValueChanged);
			resources.ApplyResources(this.lblHealth, "lblHealth");
			this.lblHealth.Name = "lblHealth";
			resources.ApplyResources(this.nudYOffset, "nudYOffset");
			this.nudYOffset.Maximum = new decimal(new int[]
			{
				127,
				0,
				0,
				0
			});
			this.nudYOffset.Minimum = new decimal(new int[]
			{
				128,
				0,
				0,
				-2147483648
			});
			this.nudYOffset.Name = "nudYOffset";
			this.nudYOffset.Value = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.nudYOffset.ValueChanged += new System.EventHandler(nudYOffset_ValueChanged);
			resources.ApplyResources(this.lblYOffset, "lblYOffset");
			this.lblYOffset.Name = "lblYOffset";
			resources.ApplyResources(this.nudXOffset, "nudXOffset");
			this.nudXOffset.Maximum = new decimal(new int[]
			{
				127,
				0,
				0,
				0
			});
			this.nudXOffset.Minimum = new decimal(new int[]
			{
				128,
				0,
				0,
				-2147483648
			});
			this.nudXOffset.Name = "nudXOffset";
			this.nudXOffset.Value = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.nudXOffset.ValueChanged += new System.EventHandler(nudXOffset_ValueChanged);
			resources.ApplyResources(this.lblXOffset, "lblXOffset");
			this.lblXOffset.Name = "lblXOffset";
			resources.ApplyResources(this.nudSpriteCount, "nudSpriteCount");
			this.nudSpriteCount.Maximum = new decimal(new int[]
			{
				255,
				0,
				0,
				0
			});
			this.nudSpriteCount.Name = "nudSpriteCount";
			this.nudSpriteCount.Value = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.nudSpriteCount.ValueChanged += new System.EventHandler(nudSpriteCount_ValueChanged);
			resources.ApplyResources(this.lblSpriteCount, "lblSpriteCount");
			this.lblSpriteCount.Name = "lblSpriteCount";
			resources.ApplyResources(this.lstObjects, "lstObjects");
			this.lstObjects.FormattingEnabled = true;
			this.lstObjects.Name = "lstObjects";
			this.lstObjects.SelectedIndexChanged += new System.EventHandler(lstObjects_SelectedIndexChanged);
			resources.ApplyResources(this.tabPage2, "tabPage2");
			this.tabPage2.Controls.Add(this.panel2);
			this.tabPage2.Controls.Add(this.lstWeapons);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Controls.Add(this.nudFlags2);
			this.panel2.Controls.Add(this.lblFlags2);
			this.panel2.Controls.Add(this.nudUnknownPtr2);
			this.panel2.Controls.Add(this.lblUnknownPtr2);
			this.panel2.Controls.Add(this.nudUnknownPtr1);
			this.panel2.Controls.Add(this.lblUnknownPtr1);
			this.panel2.Controls.Add(this.nudUnknown4);
			this.panel2.Controls.Add(this.lblUnknown4);
			this.panel2.Controls.Add(this.nudUnknown3);
			this.panel2.Controls.Add(this.lblUnknown3);
			this.panel2.Controls.Add(this.nudUnknown2);
			this.panel2.Controls.Add(this.lblUnknown2);
			this.panel2.Controls.Add(this.nudStrength);
			this.panel2.Controls.Add(this.lblStrength);
			this.panel2.Controls.Add(this.nudFlags1);
			this.panel2.Controls.Add(this.lblFlags1);
			this.panel2.Controls.Add(this.nudMaxShots);
			this.panel2.Controls.Add(this.lblMaxShots);
			this.panel2.Controls.Add(this.nudUnknown1);
			this.panel2.Controls.Add(this.lblUnknown1);
			this.panel2.Name = "panel2";
			resources.ApplyResources(this.nudFlags2, "nudFlags2");
			this.nudFlags2.Maximum = new decimal(new int[]
			{
				255,
				0,
				0,
				0
			});
			this.nudFlags2.Name = "nudFlags2";
			this.nudFlags2.Value = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.nudFlags2.ValueChanged += new System.EventHandler(nudFlags2_ValueChanged);
			resources.ApplyResources(this.lblFlags2, "lblFlags2");
			this.lblFlags2.Name = "lblFlags2";
			resources.ApplyResources(this.nudUnknownPtr2, "nudUnknownPtr2");
			this.nudUnknownPtr2.Hexadecimal = true;
			this.nudUnknownPtr2.Maximum = new decimal(new int[]
			{
				65535,
				0,
				0,
				0
			});
			this.nudUnknownPtr2.Name = "nudUnknownPtr2";
			this.nudUnknownPtr2.ReadOnly = true;
			this.nudUnknownPtr2.Value = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.nudUnknownPtr2.ValueChanged += new System.EventHandler(nudUnknownPtr2_ValueChanged);
			resources.ApplyResources(this.lblUnknownPtr2, "lblUnknownPtr2");
			this.lblUnknownPtr2.Name = "lblUnknownPtr2";
			resources.ApplyResources(this.nudUnknownPtr1, "nudUnknownPtr1");
			this.nudUnknownPtr1.Hexadecimal = true;
			this.nudUnknownPtr1.Maximum = new decimal(new int[]
			{
				65535,
				0,
				0,
				0
			});
			this.nudUnknownPtr1.Name = "nudUnknownPtr1";
			this.nudUnknownPtr1.ReadOnly = true;
			this.nudUnknownPtr1.Value = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.nudUnknownPtr1.ValueChanged += new System.EventHandler(nudUnknownPtr1_ValueChanged);
			resources.ApplyResources(this.lblUnknownPtr1, "lblUnknownPtr1");
			this.lblUnknownPtr1.Name = "lblUnknownPtr1";
			resources.ApplyResources(this.nudUnknown4, "nudUnknown4");
			this.nudUnknown4.Maximum = new decimal(new int[]
			{
				255,
				0,
				0,
				0
			});
			this.nudUnknown4.Name = "nudUnknown4";
			this.nudUnknown4.Value = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.nudUnknown4.ValueChanged += new System.EventHandler(nudUnknown4_ValueChanged);
			resources.ApplyResources(this.lblUnknown4, "lblUnknown4");
			this.lblUnknown4.Name = "lblUnknown4";
			resources.ApplyResources(this.nudUnknown3, "nudUnknown3");
			this.nudUnknown3.Hexadecimal = true;
			this.nudUnknown3.Maximum = new decimal(new int[]
			{
				65535,
				0,
				0,
				0
			});
			this.nudUnknown3.Name = "nudUnknown3";
			this.nudUnknown3.Value = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.nudUnknown3.ValueChanged += new System.EventHandler(nudUnknown3_ValueChanged);
			resources.ApplyResources(this.lblUnknown3, "lblUnknown3");
			this.lblUnknown3.Name = "lblUnknown3";
			resources.ApplyResources(this.nudUnknown2, "nudUnknown2");
			this.nudUnknown2.Hexadecimal = true;
			this.nudUnknown2.Maximum = new decimal(new int[]
			{
				65535,
				0,
				0,
				0
			});
			this.nudUnknown2.Name = "nudUnknown2";
			this.nudUnknown2.Value = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.nudUnknown2.ValueChanged += new System.EventHandler(nudUnknown2_ValueChanged);
			resources.ApplyResources(this.lblUnknown2, "lblUnknown2");
			this.lblUnknown2.Name = "lblUnknown2";
			resources.ApplyResources(this.nudStrength, "nudStrength");
			this.nudStrength.Maximum = new decimal(new int[]
			{
				255,
				0,
				0,
				0
			});
			this.nudStrength.Name = "nudStrength";
			this.nudStrength.Value = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.nudStrength.ValueChanged += new System.EventHandler(nudStrength_ValueChanged);
			resources.ApplyResources(this.lblStrength, "lblStrength");
			this.lblStrength.Name = "lblStrength";
			resources.ApplyResources(this.nudFlags1, "nudFlags1");
			this.nudFlags1.Maximum = new decimal(new int[]
			{
				255,
				0,
				0,
				0
			});
			this.nudFlags1.Name = "nudFlags1";
			this.nudFlags1.Value = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.nudFlags1.ValueChanged += new System.EventHandler(nudFlags1_ValueChanged);
			resources.ApplyResources(this.lblFlags1, "lblFlags1");
			this.lblFlags1.Name = "lblFlags1";
			resources.ApplyResources(this.nudMaxShots, "nudMaxShots");
			this.nudMaxShots.Maximum = new decimal(new int[]
			{
				255,
				0,
				0,
				0
			});
			this.nudMaxShots.Name = "nudMaxShots";
			this.nudMaxShots.Value = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.nudMaxShots.ValueChanged += new System.EventHandler(nudMaxShots_ValueChanged);
			resources.ApplyResources(this.lblMaxShots, "lblMaxShots");
			this.lblMaxShots.Name = "lblMaxShots";
			resources.ApplyResources(this.nudUnknown1, "nudUnknown1");
			this.nudUnknown1.Maximum = new decimal(new int[]
			{
				255,
				0,
				0,
				0
			});
			this.nudUnknown1.Name = "nudUnknown1";
			this.nudUnknown1.Value = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.nudUnknown1.ValueChanged += new System.EventHandler(nudUnknown1_ValueChanged);
			resources.ApplyResources(this.lblUnknown1, "lblUnknown1");
			this.lblUnknown1.Name = "lblUnknown1";
			resources.ApplyResources(this.lstWeapons, "lstWeapons");
			this.lstWeapons.FormattingEnabled = true;
			this.lstWeapons.Name = "lstWeapons";
			this.lstWeapons.SelectedIndexChanged += new System.EventHandler(lstWeapons_SelectedIndexChanged);
			resources.ApplyResources(this.btnApply, "btnApply");
			this.btnApply.Name = "btnApply";
			this.btnApply.UseVisualStyleBackColor = true;
			this.btnApply.Click += new System.EventHandler(btnApply_Click);
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.btnApply);
			base.Controls.Add(this.tabControl1);
			base.Controls.Add(this.btnClose);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "OtherEditorForm";
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(OtherEditorForm_FormClosing);
			base.Load += new System.EventHandler(OtherEditorForm_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudUnknown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudColorCycle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudFlags)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudDamageDone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudHealth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudYOffset)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudXOffset)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSpriteCount)).EndInit();
			this.tabPage2.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudFlags2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudUnknownPtr2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudUnknownPtr1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudUnknown4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudUnknown3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudUnknown2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudStrength)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudFlags1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMaxShots)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudUnknown1)).EndInit();
			base.ResumeLayout(false);
		}

		public OtherEditorForm()
		{
			this.InitializeComponent();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			// Close raises FormClosing, so unsaved edits are still offered for saving.
			base.Close();
		}

		/// <summary>
		/// Each tab is asked about separately, and closing goes ahead whatever the answers are.
		/// </summary>
		private void OtherEditorForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.CheckObjChanges();
			this.CheckWeapChanges();
		}

		private void OtherEditorForm_Load(object sender, EventArgs e)
		{
			// Starts at 1 so type 00 never appears; a type past the end of ObjectNames is shown
			// with the localized unknown name.
			for (int i = 1; i < this.Mega.ObjectProps.Count; i++)
			{
				if (i < this.Mega.ObjectNames.Length)
				{
					// X2 prefixes a two-digit hex index, so type 26 is listed as "1A".
					this.lstObjects.Items.Add(i.ToString("X2") + " " + this.Mega.ObjectNames[i]);
				}
				else
				{
					this.lstObjects.Items.Add(i.ToString("X2") + " " + Program.MF.GetLocalizedString("NameUnknown"));
				}
			}
			// Selecting the first entry runs lstObjects_SelectedIndexChanged, which fills the
			// boxes and disables Apply.
			this.lstObjects.SelectedIndex = 0;
			// Weapons are listed from index 0, and every one gets the unknown name, so list
			// position equals WeaponProps index.
			for (int i = 0; i < this.Mega.WeaponProps.Count; i++)
			{
				this.lstWeapons.Items.Add(i.ToString("X2") + " " + Program.MF.GetLocalizedString("NameUnknown"));
			}
			this.lstWeapons.SelectedIndex = 0;
		}

		/// <summary>
		/// Saves only on Yes and leaves ObjectChanged as it is; on No the edits stay out of
		/// ObjectProps and are overwritten when the next record loads.
		/// </summary>
		private void CheckObjChanges()
		{
			if (this.ObjectChanged)
			{
				DialogResult result = MessageBox.Show(Program.MF.GetLocalizedString("KeepObjectChanges"), Program.MF.GetLocalizedString("Warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
				if (result == DialogResult.Yes)
				{
					this.SaveObjectProps();
				}
			}
		}

		private void CheckWeapChanges()
		{
			if (this.WeaponChanged)
			{
				DialogResult result = MessageBox.Show(Program.MF.GetLocalizedString("KeepWeaponChanges"), Program.MF.GetLocalizedString("Warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
				if (result == DialogResult.Yes)
				{
					this.SaveWeaponProps();
				}
			}
		}

		private void lstObjects_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Runs while ObjectIndex still points at the old record, so a Yes answer saves into
			// the record the user was editing.
			this.CheckObjChanges();
			// Line n lists type n + 1, since type 00 is not listed
			this.ObjectIndex = this.lstObjects.SelectedIndex + 1;
			// Each assignment here fires that box's ValueChanged handler, which sets ObjectChanged
			// and enables Apply.
			this.nudSpriteCount.Value = this.Mega.ObjectProps[this.ObjectIndex].SpriteCount;
			this.nudXOffset.Value = this.Mega.ObjectProps[this.ObjectIndex].XFromCenter;
			this.nudYOffset.Value = this.Mega.ObjectProps[this.ObjectIndex].YFromCenter;
			this.nudHealth.Value = this.Mega.ObjectProps[this.ObjectIndex].Health;
			this.nudDamageDone.Value = this.Mega.ObjectProps[this.ObjectIndex].DamageDone;
			this.nudFlags.Value = this.Mega.ObjectProps[this.ObjectIndex].Flags;
			this.nudColorCycle.Value = this.Mega.ObjectProps[this.ObjectIndex].ColorCycling;
			this.nudUnknown.Value = this.Mega.ObjectProps[this.ObjectIndex].Padding;
			// Undoes the dirty state the loads above just caused, so a plain selection asks
			// nothing.
			this.ObjectChanged = false;
			this.btnApply.Enabled = false;
		}

		/// <summary>
		/// The same two steps are shared by all eight object handlers.
		/// </summary>
		private void nudSpriteCount_ValueChanged(object sender, EventArgs e)
		{
			this.ObjectChanged = true;
			this.btnApply.Enabled = true;
		}

		private void nudXOffset_ValueChanged(object sender, EventArgs e)
		{
			this.ObjectChanged = true;
			this.btnApply.Enabled = true;
		}

		private void nudYOffset_ValueChanged(object sender, EventArgs e)
		{
			this.ObjectChanged = true;
			this.btnApply.Enabled = true;
		}

		private void nudHealth_ValueChanged(object sender, EventArgs e)
		{
			this.ObjectChanged = true;
			this.btnApply.Enabled = true;
		}

		private void nudDamageDone_ValueChanged(object sender, EventArgs e)
		{
			this.ObjectChanged = true;
			this.btnApply.Enabled = true;
		}

		private void nudFlags_ValueChanged(object sender, EventArgs e)
		{
			this.ObjectChanged = true;
			this.btnApply.Enabled = true;
		}

		private void nudColorCycle_ValueChanged(object sender, EventArgs e)
		{
			this.ObjectChanged = true;
			this.btnApply.Enabled = true;
		}

		private void nudUnknown_ValueChanged(object sender, EventArgs e)
		{
			this.ObjectChanged = true;
			this.btnApply.Enabled = true;
		}

		/// <summary>
		/// Writes both tabs even if only one was edited; the untouched one writes back its loaded
		/// values but still raises the handler's flags.
		/// </summary>
		private void btnApply_Click(object sender, EventArgs e)
		{
			this.SaveObjectProps();
			this.SaveWeaponProps();
			this.ObjectChanged = false;
			this.WeaponChanged = false;
			this.btnApply.Enabled = false;
		}

		/// <summary>
		/// The spin box limits keep each cast in range, e.g. an X offset of -5 is stored as sbyte
		/// -5.
		/// </summary>
		private void SaveObjectProps()
		{
			this.Mega.ObjectProps[this.ObjectIndex].SpriteCount = (byte)this.nudSpriteCount.Value;
			this.Mega.ObjectProps[this.ObjectIndex].XFromCenter = (sbyte)this.nudXOffset.Value;
			this.Mega.ObjectProps[this.ObjectIndex].YFromCenter = (sbyte)this.nudYOffset.Value;
			this.Mega.ObjectProps[this.ObjectIndex].Health = (byte)this.nudHealth.Value;
			this.Mega.ObjectProps[this.ObjectIndex].DamageDone = (byte)this.nudDamageDone.Value;
			this.Mega.ObjectProps[this.ObjectIndex].Flags = (byte)this.nudFlags.Value;
			this.Mega.ObjectProps[this.ObjectIndex].ColorCycling = (byte)this.nudColorCycle.Value;
			this.Mega.ObjectProps[this.ObjectIndex].Padding = (byte)this.nudUnknown.Value;
			this.Mega.Changed = true;
			this.Mega.ROMChanged = true;
		}

		/// <summary>
		/// Same order as the object handler: the prompt comes before WeaponIndex moves to the new
		/// selection.
		/// </summary>
		private void lstWeapons_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.CheckWeapChanges();
			this.WeaponIndex = this.lstWeapons.SelectedIndex;
			// These loads also fire ValueChanged, and WeaponChanged is cleared at the end for that
			// reason.
			this.nudUnknown1.Value = this.Mega.WeaponProps[this.lstWeapons.SelectedIndex].Unknown1;
			this.nudMaxShots.Value = this.Mega.WeaponProps[this.lstWeapons.SelectedIndex].MaxShots;
			this.nudFlags1.Value = this.Mega.WeaponProps[this.lstWeapons.SelectedIndex].Flags1;
			this.nudStrength.Value = this.Mega.WeaponProps[this.lstWeapons.SelectedIndex].Strength;
			// The int is cut to 16 bits for the 0 to 65535 box, so 0x1C000 would be shown as
			// 0xC000.
			this.nudUnknown2.Value = (ushort)this.Mega.WeaponProps[this.lstWeapons.SelectedIndex].Unknown2;
			this.nudUnknown3.Value = (ushort)this.Mega.WeaponProps[this.lstWeapons.SelectedIndex].Unknown3;
			this.nudUnknown4.Value = this.Mega.WeaponProps[this.lstWeapons.SelectedIndex].Unknown4;
			this.nudFlags2.Value = this.Mega.WeaponProps[this.lstWeapons.SelectedIndex].Flags2;
			this.nudUnknownPtr1.Value = (ushort)this.Mega.WeaponProps[this.lstWeapons.SelectedIndex].UnknownPtr1;
			this.nudUnknownPtr2.Value = (ushort)this.Mega.WeaponProps[this.lstWeapons.SelectedIndex].UnknownPtr2;
			this.WeaponChanged = false;
			this.btnApply.Enabled = false;
		}

		/// <summary>
		/// Writes to WeaponIndex, the record last loaded, and the 16-bit fields go back as ints
		/// from 0 to 65535.
		/// </summary>
		private void SaveWeaponProps()
		{
			this.Mega.WeaponProps[this.WeaponIndex].Unknown1 = (byte)this.nudUnknown1.Value;
			this.Mega.WeaponProps[this.WeaponIndex].MaxShots = (byte)this.nudMaxShots.Value;
			this.Mega.WeaponProps[this.WeaponIndex].Flags1 = (byte)this.nudFlags1.Value;
			this.Mega.WeaponProps[this.WeaponIndex].Strength = (byte)this.nudStrength.Value;
			this.Mega.WeaponProps[this.WeaponIndex].Unknown2 = (int)this.nudUnknown2.Value;
			this.Mega.WeaponProps[this.WeaponIndex].Unknown3 = (int)this.nudUnknown3.Value;
			this.Mega.WeaponProps[this.WeaponIndex].Unknown4 = (byte)this.nudUnknown4.Value;
			this.Mega.WeaponProps[this.WeaponIndex].Flags2 = (byte)this.nudFlags2.Value;
			this.Mega.WeaponProps[this.WeaponIndex].UnknownPtr1 = (int)this.nudUnknownPtr1.Value;
			this.Mega.WeaponProps[this.WeaponIndex].UnknownPtr2 = (int)this.nudUnknownPtr2.Value;
			this.Mega.Changed = true;
			this.Mega.ROMChanged = true;
		}

		/// <summary>
		/// The same two steps are shared by the eight editable weapon handlers.
		/// </summary>
		private void nudUnknown1_ValueChanged(object sender, EventArgs e)
		{
			this.WeaponChanged = true;
			this.btnApply.Enabled = true;
		}

		private void nudMaxShots_ValueChanged(object sender, EventArgs e)
		{
			this.WeaponChanged = true;
			this.btnApply.Enabled = true;
		}

		private void nudFlags1_ValueChanged(object sender, EventArgs e)
		{
			this.WeaponChanged = true;
			this.btnApply.Enabled = true;
		}

		private void nudStrength_ValueChanged(object sender, EventArgs e)
		{
			this.WeaponChanged = true;
			this.btnApply.Enabled = true;
		}

		private void nudUnknown2_ValueChanged(object sender, EventArgs e)
		{
			this.WeaponChanged = true;
			this.btnApply.Enabled = true;
		}

		private void nudUnknown3_ValueChanged(object sender, EventArgs e)
		{
			this.WeaponChanged = true;
			this.btnApply.Enabled = true;
		}

		private void nudUnknown4_ValueChanged(object sender, EventArgs e)
		{
			this.WeaponChanged = true;
			this.btnApply.Enabled = true;
		}

		private void nudFlags2_ValueChanged(object sender, EventArgs e)
		{
			this.WeaponChanged = true;
			this.btnApply.Enabled = true;
		}

		/// <summary>
		/// Left empty, so loading or showing a pointer value never marks the weapon tab as changed.
		/// </summary>
		private void nudUnknownPtr1_ValueChanged(object sender, EventArgs e)
		{
		}

		private void nudUnknownPtr2_ValueChanged(object sender, EventArgs e)
		{
		}
	}
}
