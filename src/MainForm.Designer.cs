namespace MegamanGB
{
	partial class MainForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openROMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveROMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.germanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.japaneseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editingModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mapEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.objectEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
			this.gamePropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
			this.markCollisionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.previousSegmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.nextSegmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.previousRoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.nextRoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.levelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.previousLevelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.nextLevelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showDataStructureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.tSCoords = new System.Windows.Forms.ToolStripStatusLabel();
			this.tSMode = new System.Windows.Forms.ToolStripStatusLabel();
			this.tSStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.lblSelectedBlock = new System.Windows.Forms.Label();
			this.pnlObjectEdit = new System.Windows.Forms.Panel();
			this.nudObjectNumber = new System.Windows.Forms.NumericUpDown();
			this.lblObjectHeader = new System.Windows.Forms.Label();
			this.lblObjectInfo = new System.Windows.Forms.Label();
			this.nudObjectVar = new System.Windows.Forms.NumericUpDown();
			this.nudObjectType = new System.Windows.Forms.NumericUpDown();
			this.lblObjectVar = new System.Windows.Forms.Label();
			this.lblObjectType = new System.Windows.Forms.Label();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.aaaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tsbOpenROM = new System.Windows.Forms.ToolStripButton();
			this.tsbSaveROM = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbPrevLevel = new System.Windows.Forms.ToolStripButton();
			this.tsbNextLevel = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbMapEdit = new System.Windows.Forms.ToolStripButton();
			this.tsbObjectEdit = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbMarkCollision = new System.Windows.Forms.ToolStripButton();
			this.tsbGameProps = new System.Windows.Forms.ToolStripButton();
			this.picSelectedBlock = new System.Windows.Forms.PictureBox();
			this.picBlocks = new PictureBoxCtrl.PictureBox();
			this.picLevel = new PictureBoxCtrl.PictureBox();
			this.statusStrip1.SuspendLayout();
			this.pnlObjectEdit.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudObjectNumber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudObjectVar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudObjectType)).BeginInit();
			this.menuStrip1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picSelectedBlock)).BeginInit();
			this.SuspendLayout();
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.openROMToolStripMenuItem,
			this.saveROMToolStripMenuItem,
			this.toolStripMenuItem1,
			this.languageToolStripMenuItem,
			this.toolStripMenuItem8,
			this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
			// 
			// openROMToolStripMenuItem
			// 
			this.openROMToolStripMenuItem.Image = global::MegamanGB.Properties.Resources.openHS;
			this.openROMToolStripMenuItem.Name = "openROMToolStripMenuItem";
			resources.ApplyResources(this.openROMToolStripMenuItem, "openROMToolStripMenuItem");
			this.openROMToolStripMenuItem.Click += new System.EventHandler(this.openROMToolStripMenuItem_Click);
			// 
			// saveROMToolStripMenuItem
			// 
			resources.ApplyResources(this.saveROMToolStripMenuItem, "saveROMToolStripMenuItem");
			this.saveROMToolStripMenuItem.Image = global::MegamanGB.Properties.Resources.saveHS;
			this.saveROMToolStripMenuItem.Name = "saveROMToolStripMenuItem";
			this.saveROMToolStripMenuItem.Click += new System.EventHandler(this.saveROMToolStripMenuItem_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
			// 
			// languageToolStripMenuItem
			// 
			this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.englishToolStripMenuItem,
			this.germanToolStripMenuItem,
			this.japaneseToolStripMenuItem});
			this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
			resources.ApplyResources(this.languageToolStripMenuItem, "languageToolStripMenuItem");
			// 
			// englishToolStripMenuItem
			// 
			this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
			resources.ApplyResources(this.englishToolStripMenuItem, "englishToolStripMenuItem");
			this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
			// 
			// germanToolStripMenuItem
			// 
			this.germanToolStripMenuItem.Name = "germanToolStripMenuItem";
			resources.ApplyResources(this.germanToolStripMenuItem, "germanToolStripMenuItem");
			this.germanToolStripMenuItem.Click += new System.EventHandler(this.germanToolStripMenuItem_Click);
			// 
			// japaneseToolStripMenuItem
			// 
			this.japaneseToolStripMenuItem.Name = "japaneseToolStripMenuItem";
			resources.ApplyResources(this.japaneseToolStripMenuItem, "japaneseToolStripMenuItem");
			this.japaneseToolStripMenuItem.Click += new System.EventHandler(this.japaneseToolStripMenuItem_Click);
			// 
			// toolStripMenuItem8
			// 
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			resources.ApplyResources(this.toolStripMenuItem8, "toolStripMenuItem8");
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// editToolStripMenuItem
			// 
			this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.editingModeToolStripMenuItem,
			this.toolStripMenuItem5,
			this.gamePropertiesToolStripMenuItem,
			this.toolStripMenuItem6,
			this.markCollisionToolStripMenuItem});
			resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
			this.editToolStripMenuItem.Name = "editToolStripMenuItem";
			// 
			// editingModeToolStripMenuItem
			// 
			this.editingModeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mapEditorToolStripMenuItem,
			this.objectEditorToolStripMenuItem});
			this.editingModeToolStripMenuItem.Name = "editingModeToolStripMenuItem";
			resources.ApplyResources(this.editingModeToolStripMenuItem, "editingModeToolStripMenuItem");
			// 
			// mapEditorToolStripMenuItem
			// 
			this.mapEditorToolStripMenuItem.Name = "mapEditorToolStripMenuItem";
			resources.ApplyResources(this.mapEditorToolStripMenuItem, "mapEditorToolStripMenuItem");
			this.mapEditorToolStripMenuItem.Click += new System.EventHandler(this.mapEditorToolStripMenuItem_Click);
			// 
			// objectEditorToolStripMenuItem
			// 
			this.objectEditorToolStripMenuItem.Name = "objectEditorToolStripMenuItem";
			resources.ApplyResources(this.objectEditorToolStripMenuItem, "objectEditorToolStripMenuItem");
			this.objectEditorToolStripMenuItem.Click += new System.EventHandler(this.objectEditorToolStripMenuItem_Click);
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
			// 
			// gamePropertiesToolStripMenuItem
			// 
			this.gamePropertiesToolStripMenuItem.Image = global::MegamanGB.Properties.Resources.OptionsHS;
			this.gamePropertiesToolStripMenuItem.Name = "gamePropertiesToolStripMenuItem";
			resources.ApplyResources(this.gamePropertiesToolStripMenuItem, "gamePropertiesToolStripMenuItem");
			this.gamePropertiesToolStripMenuItem.Click += new System.EventHandler(this.gamePropertiesToolStripMenuItem_Click);
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
			// 
			// markCollisionToolStripMenuItem
			// 
			this.markCollisionToolStripMenuItem.Name = "markCollisionToolStripMenuItem";
			resources.ApplyResources(this.markCollisionToolStripMenuItem, "markCollisionToolStripMenuItem");
			this.markCollisionToolStripMenuItem.Click += new System.EventHandler(this.markCollisionToolStripMenuItem_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
			// 
			// previousSegmentToolStripMenuItem
			// 
			this.previousSegmentToolStripMenuItem.Name = "previousSegmentToolStripMenuItem";
			resources.ApplyResources(this.previousSegmentToolStripMenuItem, "previousSegmentToolStripMenuItem");
			this.previousSegmentToolStripMenuItem.Click += new System.EventHandler(this.previousConfigToolStripMenuItem_Click);
			// 
			// nextSegmentToolStripMenuItem
			// 
			this.nextSegmentToolStripMenuItem.Name = "nextSegmentToolStripMenuItem";
			resources.ApplyResources(this.nextSegmentToolStripMenuItem, "nextSegmentToolStripMenuItem");
			this.nextSegmentToolStripMenuItem.Click += new System.EventHandler(this.nextConfigToolStripMenuItem_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
			// 
			// previousRoomToolStripMenuItem
			// 
			this.previousRoomToolStripMenuItem.Name = "previousRoomToolStripMenuItem";
			resources.ApplyResources(this.previousRoomToolStripMenuItem, "previousRoomToolStripMenuItem");
			this.previousRoomToolStripMenuItem.Click += new System.EventHandler(this.previousRoomToolStripMenuItem_Click);
			// 
			// nextRoomToolStripMenuItem
			// 
			this.nextRoomToolStripMenuItem.Name = "nextRoomToolStripMenuItem";
			resources.ApplyResources(this.nextRoomToolStripMenuItem, "nextRoomToolStripMenuItem");
			this.nextRoomToolStripMenuItem.Click += new System.EventHandler(this.nextRoomToolStripMenuItem_Click);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
			// 
			// levelToolStripMenuItem
			// 
			this.levelToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.previousLevelToolStripMenuItem,
			this.nextLevelToolStripMenuItem,
			this.toolStripMenuItem2,
			this.previousSegmentToolStripMenuItem,
			this.nextSegmentToolStripMenuItem,
			this.toolStripMenuItem3,
			this.previousRoomToolStripMenuItem,
			this.nextRoomToolStripMenuItem,
			this.toolStripMenuItem4,
			this.showDataStructureToolStripMenuItem});
			resources.ApplyResources(this.levelToolStripMenuItem, "levelToolStripMenuItem");
			this.levelToolStripMenuItem.Name = "levelToolStripMenuItem";
			// 
			// previousLevelToolStripMenuItem
			// 
			this.previousLevelToolStripMenuItem.Image = global::MegamanGB.Properties.Resources.NavBack;
			this.previousLevelToolStripMenuItem.Name = "previousLevelToolStripMenuItem";
			resources.ApplyResources(this.previousLevelToolStripMenuItem, "previousLevelToolStripMenuItem");
			this.previousLevelToolStripMenuItem.Click += new System.EventHandler(this.previousLevelToolStripMenuItem_Click);
			// 
			// nextLevelToolStripMenuItem
			// 
			this.nextLevelToolStripMenuItem.Image = global::MegamanGB.Properties.Resources.NavForward;
			this.nextLevelToolStripMenuItem.Name = "nextLevelToolStripMenuItem";
			resources.ApplyResources(this.nextLevelToolStripMenuItem, "nextLevelToolStripMenuItem");
			this.nextLevelToolStripMenuItem.Click += new System.EventHandler(this.nextLevelToolStripMenuItem_Click);
			// 
			// showDataStructureToolStripMenuItem
			// 
			resources.ApplyResources(this.showDataStructureToolStripMenuItem, "showDataStructureToolStripMenuItem");
			this.showDataStructureToolStripMenuItem.Image = global::MegamanGB.Properties.Resources.OrgChartHS;
			this.showDataStructureToolStripMenuItem.Name = "showDataStructureToolStripMenuItem";
			this.showDataStructureToolStripMenuItem.Click += new System.EventHandler(this.showDataStructureToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.helpToolStripMenuItem1,
			this.toolStripMenuItem7,
			this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
			// 
			// helpToolStripMenuItem1
			// 
			this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
			resources.ApplyResources(this.helpToolStripMenuItem1, "helpToolStripMenuItem1");
			this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);
			// 
			// toolStripMenuItem7
			// 
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			resources.ApplyResources(this.toolStripMenuItem7, "toolStripMenuItem7");
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tSCoords,
			this.tSMode,
			this.tSStatus});
			resources.ApplyResources(this.statusStrip1, "statusStrip1");
			this.statusStrip1.Name = "statusStrip1";
			// 
			// tSCoords
			// 
			resources.ApplyResources(this.tSCoords, "tSCoords");
			this.tSCoords.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.tSCoords.Name = "tSCoords";
			// 
			// tSMode
			// 
			resources.ApplyResources(this.tSMode, "tSMode");
			this.tSMode.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.tSMode.Name = "tSMode";
			this.tSMode.Click += new System.EventHandler(this.tSMode_Click);
			// 
			// tSStatus
			// 
			this.tSStatus.Name = "tSStatus";
			resources.ApplyResources(this.tSStatus, "tSStatus");
			this.tSStatus.Spring = true;
			// 
			// lblSelectedBlock
			// 
			resources.ApplyResources(this.lblSelectedBlock, "lblSelectedBlock");
			this.lblSelectedBlock.Name = "lblSelectedBlock";
			// 
			// pnlObjectEdit
			// 
			resources.ApplyResources(this.pnlObjectEdit, "pnlObjectEdit");
			this.pnlObjectEdit.Controls.Add(this.nudObjectNumber);
			this.pnlObjectEdit.Controls.Add(this.lblObjectHeader);
			this.pnlObjectEdit.Controls.Add(this.lblObjectInfo);
			this.pnlObjectEdit.Controls.Add(this.nudObjectVar);
			this.pnlObjectEdit.Controls.Add(this.nudObjectType);
			this.pnlObjectEdit.Controls.Add(this.lblObjectVar);
			this.pnlObjectEdit.Controls.Add(this.lblObjectType);
			this.pnlObjectEdit.Name = "pnlObjectEdit";
			// 
			// nudObjectNumber
			// 
			resources.ApplyResources(this.nudObjectNumber, "nudObjectNumber");
			this.nudObjectNumber.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});
			this.nudObjectNumber.Name = "nudObjectNumber";
			this.nudObjectNumber.ValueChanged += new System.EventHandler(this.nudObjectNumber_ValueChanged);
			// 
			// lblObjectHeader
			// 
			resources.ApplyResources(this.lblObjectHeader, "lblObjectHeader");
			this.lblObjectHeader.Name = "lblObjectHeader";
			// 
			// lblObjectInfo
			// 
			resources.ApplyResources(this.lblObjectInfo, "lblObjectInfo");
			this.lblObjectInfo.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblObjectInfo.Name = "lblObjectInfo";
			// 
			// nudObjectVar
			// 
			this.nudObjectVar.Hexadecimal = true;
			resources.ApplyResources(this.nudObjectVar, "nudObjectVar");
			this.nudObjectVar.Maximum = new decimal(new int[] {
			15,
			0,
			0,
			0});
			this.nudObjectVar.Name = "nudObjectVar";
			this.nudObjectVar.ValueChanged += new System.EventHandler(this.nudObjectVar_ValueChanged);
			// 
			// nudObjectType
			// 
			this.nudObjectType.Hexadecimal = true;
			resources.ApplyResources(this.nudObjectType, "nudObjectType");
			this.nudObjectType.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});
			this.nudObjectType.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudObjectType.Name = "nudObjectType";
			this.nudObjectType.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudObjectType.ValueChanged += new System.EventHandler(this.nudObjectType_ValueChanged);
			// 
			// lblObjectVar
			// 
			resources.ApplyResources(this.lblObjectVar, "lblObjectVar");
			this.lblObjectVar.Name = "lblObjectVar";
			// 
			// lblObjectType
			// 
			resources.ApplyResources(this.lblObjectType, "lblObjectType");
			this.lblObjectType.Name = "lblObjectType";
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileToolStripMenuItem,
			this.levelToolStripMenuItem,
			this.editToolStripMenuItem,
			this.helpToolStripMenuItem});
			resources.ApplyResources(this.menuStrip1, "menuStrip1");
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			// 
			// aaaToolStripMenuItem
			// 
			this.aaaToolStripMenuItem.Name = "aaaToolStripMenuItem";
			resources.ApplyResources(this.aaaToolStripMenuItem, "aaaToolStripMenuItem");
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsbOpenROM,
			this.tsbSaveROM,
			this.toolStripSeparator1,
			this.tsbPrevLevel,
			this.tsbNextLevel,
			this.toolStripSeparator2,
			this.tsbMapEdit,
			this.tsbObjectEdit,
			this.toolStripSeparator3,
			this.tsbMarkCollision,
			this.tsbGameProps});
			resources.ApplyResources(this.toolStrip1, "toolStrip1");
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			// 
			// tsbOpenROM
			// 
			this.tsbOpenROM.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbOpenROM.Image = global::MegamanGB.Properties.Resources.openHS;
			resources.ApplyResources(this.tsbOpenROM, "tsbOpenROM");
			this.tsbOpenROM.Name = "tsbOpenROM";
			this.tsbOpenROM.Click += new System.EventHandler(this.openROMToolStripMenuItem_Click);
			// 
			// tsbSaveROM
			// 
			this.tsbSaveROM.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsbSaveROM, "tsbSaveROM");
			this.tsbSaveROM.Image = global::MegamanGB.Properties.Resources.saveHS;
			this.tsbSaveROM.Name = "tsbSaveROM";
			this.tsbSaveROM.Click += new System.EventHandler(this.saveROMToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// tsbPrevLevel
			// 
			this.tsbPrevLevel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsbPrevLevel, "tsbPrevLevel");
			this.tsbPrevLevel.Image = global::MegamanGB.Properties.Resources.NavBack;
			this.tsbPrevLevel.Name = "tsbPrevLevel";
			this.tsbPrevLevel.Click += new System.EventHandler(this.previousLevelToolStripMenuItem_Click);
			// 
			// tsbNextLevel
			// 
			this.tsbNextLevel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsbNextLevel, "tsbNextLevel");
			this.tsbNextLevel.Image = global::MegamanGB.Properties.Resources.NavForward;
			this.tsbNextLevel.Name = "tsbNextLevel";
			this.tsbNextLevel.Click += new System.EventHandler(this.nextLevelToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// tsbMapEdit
			// 
			this.tsbMapEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			resources.ApplyResources(this.tsbMapEdit, "tsbMapEdit");
			this.tsbMapEdit.Name = "tsbMapEdit";
			this.tsbMapEdit.Click += new System.EventHandler(this.mapEditorToolStripMenuItem_Click);
			// 
			// tsbObjectEdit
			// 
			this.tsbObjectEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			resources.ApplyResources(this.tsbObjectEdit, "tsbObjectEdit");
			this.tsbObjectEdit.Name = "tsbObjectEdit";
			this.tsbObjectEdit.Click += new System.EventHandler(this.objectEditorToolStripMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// tsbMarkCollision
			// 
			this.tsbMarkCollision.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsbMarkCollision, "tsbMarkCollision");
			this.tsbMarkCollision.Image = global::MegamanGB.Properties.Resources.DisplayInColorHS;
			this.tsbMarkCollision.Name = "tsbMarkCollision";
			this.tsbMarkCollision.Click += new System.EventHandler(this.markCollisionToolStripMenuItem_Click);
			// 
			// tsbGameProps
			// 
			this.tsbGameProps.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsbGameProps, "tsbGameProps");
			this.tsbGameProps.Image = global::MegamanGB.Properties.Resources.OptionsHS;
			this.tsbGameProps.Name = "tsbGameProps";
			this.tsbGameProps.Click += new System.EventHandler(this.gamePropertiesToolStripMenuItem_Click);
			// 
			// picSelectedBlock
			// 
			resources.ApplyResources(this.picSelectedBlock, "picSelectedBlock");
			this.picSelectedBlock.BackColor = System.Drawing.Color.White;
			this.picSelectedBlock.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picSelectedBlock.Name = "picSelectedBlock";
			this.picSelectedBlock.TabStop = false;
			// 
			// picBlocks
			// 
			resources.ApplyResources(this.picBlocks, "picBlocks");
			this.picBlocks.BackColor = System.Drawing.Color.White;
			this.picBlocks.BackgroundImage = global::MegamanGB.Properties.Resources.BG;
			this.picBlocks.Border = System.Windows.Forms.BorderStyle.None;
			((System.Windows.Forms.UserControl)(this.picBlocks)).BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picBlocks.Image = null;
			this.picBlocks.Name = "picBlocks";
			this.picBlocks.Picture = "";
			this.picBlocks.Zoomable = false;
			this.picBlocks.Paint += new System.Windows.Forms.PaintEventHandler(this.picBlocks_Paint);
			this.picBlocks.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picBlocks_MouseDown);
			this.picBlocks.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picBlocks_MouseMove);
			// 
			// picLevel
			// 
			resources.ApplyResources(this.picLevel, "picLevel");
			this.picLevel.BackColor = System.Drawing.Color.White;
			this.picLevel.BackgroundImage = global::MegamanGB.Properties.Resources.BG;
			this.picLevel.Border = System.Windows.Forms.BorderStyle.None;
			((System.Windows.Forms.UserControl)(this.picLevel)).BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picLevel.Image = null;
			this.picLevel.Name = "picLevel";
			this.picLevel.Picture = "";
			this.picLevel.Zoomable = false;
			this.picLevel.Paint += new System.Windows.Forms.PaintEventHandler(this.picLevel_Paint);
			this.picLevel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picLevel_MouseDown);
			this.picLevel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picLevel_MouseMove);
			// 
			// MainForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.pnlObjectEdit);
			this.Controls.Add(this.lblSelectedBlock);
			this.Controls.Add(this.picSelectedBlock);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.menuStrip1);
			this.Controls.Add(this.picBlocks);
			this.Controls.Add(this.picLevel);
			this.DoubleBuffered = true;
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "MainForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_Closing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.pnlObjectEdit.ResumeLayout(false);
			this.pnlObjectEdit.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudObjectNumber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudObjectVar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudObjectType)).EndInit();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picSelectedBlock)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private PictureBoxCtrl.PictureBox picLevel;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openROMToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveROMToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private PictureBoxCtrl.PictureBox picBlocks;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel tSCoords;
		private System.Windows.Forms.ToolStripStatusLabel tSStatus;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.ToolStripMenuItem levelToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem showDataStructureToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem nextLevelToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem previousLevelToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem nextSegmentToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem previousSegmentToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem nextRoomToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem previousRoomToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
		private System.Windows.Forms.PictureBox picSelectedBlock;
		private System.Windows.Forms.Label lblSelectedBlock;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
		private System.Windows.Forms.ToolStripStatusLabel tSMode;
		private System.Windows.Forms.Panel pnlObjectEdit;
		private System.Windows.Forms.Label lblObjectInfo;
		private System.Windows.Forms.NumericUpDown nudObjectVar;
		private System.Windows.Forms.NumericUpDown nudObjectType;
		private System.Windows.Forms.Label lblObjectVar;
		private System.Windows.Forms.Label lblObjectType;
		private System.Windows.Forms.NumericUpDown nudObjectNumber;
		private System.Windows.Forms.Label lblObjectHeader;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem markCollisionToolStripMenuItem;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem aaaToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
		private System.Windows.Forms.ToolStripMenuItem gamePropertiesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mapEditorToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem objectEditorToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem editingModeToolStripMenuItem;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton tsbOpenROM;
		private System.Windows.Forms.ToolStripButton tsbSaveROM;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tsbPrevLevel;
		private System.Windows.Forms.ToolStripButton tsbNextLevel;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton tsbGameProps;
		private System.Windows.Forms.ToolStripButton tsbMapEdit;
		private System.Windows.Forms.ToolStripButton tsbObjectEdit;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton tsbMarkCollision;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
		private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem germanToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem japaneseToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
	}
}
