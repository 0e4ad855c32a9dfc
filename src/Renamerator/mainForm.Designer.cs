using Registry_Lib;
using About_Box;

namespace Renamerator
{
    partial class mainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newDirectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.includeSubdirectoriesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ignoreCaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.previewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.executeRenameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.creationDateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lastWriteTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lastAccessTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileLengthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileExtensionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.parentDirectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.randomNumberToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ordinalPositionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eXIFValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mP3ID3TagToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.savedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveCurrentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.examplesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.prependStringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.appendStringBeforeExtensionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.addRenameratorToWindowsContextMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dataGridViewSource = new System.Windows.Forms.DataGridView();
            this.dataGridViewPreview = new System.Windows.Forms.DataGridView();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.textRegexPattern = new System.Windows.Forms.TextBox();
            this.textRegexReplace = new System.Windows.Forms.TextBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.buttonPreview = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPreview)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.renameToolStripMenuItem,
            this.insertToolStripMenuItem,
            this.savedToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(582, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newDirectoryToolStripMenuItem,
            this.includeSubdirectoriesToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // newDirectoryToolStripMenuItem
            // 
            this.newDirectoryToolStripMenuItem.Name = "newDirectoryToolStripMenuItem";
            this.newDirectoryToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Alt)));
            this.newDirectoryToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.newDirectoryToolStripMenuItem.Text = "&New Directory";
            this.newDirectoryToolStripMenuItem.Click += new System.EventHandler(this.newDirectoryToolStripMenuItem_Click);
            // 
            // includeSubdirectoriesToolStripMenuItem
            // 
            this.includeSubdirectoriesToolStripMenuItem.CheckOnClick = true;
            this.includeSubdirectoriesToolStripMenuItem.Name = "includeSubdirectoriesToolStripMenuItem";
            this.includeSubdirectoriesToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.includeSubdirectoriesToolStripMenuItem.Text = "Include &Subdirectories";
            this.includeSubdirectoriesToolStripMenuItem.Click += new System.EventHandler(this.includeSubdirectoriesToolStripMenuItem_Click);
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ignoreCaseToolStripMenuItem,
            this.previewToolStripMenuItem,
            this.executeRenameToolStripMenuItem,
            this.selectAllToolStripMenuItem});
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            this.renameToolStripMenuItem.Size = new System.Drawing.Size(62, 20);
            this.renameToolStripMenuItem.Text = "&Rename";
            // 
            // ignoreCaseToolStripMenuItem
            // 
            this.ignoreCaseToolStripMenuItem.CheckOnClick = true;
            this.ignoreCaseToolStripMenuItem.Name = "ignoreCaseToolStripMenuItem";
            this.ignoreCaseToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.ignoreCaseToolStripMenuItem.Text = "&Ignore Case";
            // 
            // previewToolStripMenuItem
            // 
            this.previewToolStripMenuItem.Name = "previewToolStripMenuItem";
            this.previewToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Alt)));
            this.previewToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.previewToolStripMenuItem.Tag = "preview";
            this.previewToolStripMenuItem.Text = "&Preview";
            this.previewToolStripMenuItem.Click += new System.EventHandler(this.ExecuteRename);
            // 
            // executeRenameToolStripMenuItem
            // 
            this.executeRenameToolStripMenuItem.Name = "executeRenameToolStripMenuItem";
            this.executeRenameToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Alt)));
            this.executeRenameToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.executeRenameToolStripMenuItem.Tag = "execute";
            this.executeRenameToolStripMenuItem.Text = "&Execute Rename";
            this.executeRenameToolStripMenuItem.Click += new System.EventHandler(this.ExecuteRename);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Alt)));
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.selectAllToolStripMenuItem.Text = "Select &All";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // insertToolStripMenuItem
            // 
            this.insertToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.creationDateToolStripMenuItem,
            this.lastWriteTimeToolStripMenuItem,
            this.lastAccessTimeToolStripMenuItem,
            this.fileLengthToolStripMenuItem,
            this.fileExtensionToolStripMenuItem,
            this.parentDirectoryToolStripMenuItem,
            this.randomNumberToolStripMenuItem,
            this.ordinalPositionToolStripMenuItem,
            this.eXIFValueToolStripMenuItem,
            this.mP3ID3TagToolStripMenuItem});
            this.insertToolStripMenuItem.Name = "insertToolStripMenuItem";
            this.insertToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.insertToolStripMenuItem.Text = "&Insert";
            // 
            // creationDateToolStripMenuItem
            // 
            this.creationDateToolStripMenuItem.Name = "creationDateToolStripMenuItem";
            this.creationDateToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.creationDateToolStripMenuItem.Tag = "creationtime";
            this.creationDateToolStripMenuItem.Text = "&Creation Date";
            this.creationDateToolStripMenuItem.Click += new System.EventHandler(this.InsertProperty);
            // 
            // lastWriteTimeToolStripMenuItem
            // 
            this.lastWriteTimeToolStripMenuItem.Name = "lastWriteTimeToolStripMenuItem";
            this.lastWriteTimeToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.lastWriteTimeToolStripMenuItem.Tag = "lastwritetime";
            this.lastWriteTimeToolStripMenuItem.Text = "Last &Write Time";
            this.lastWriteTimeToolStripMenuItem.Click += new System.EventHandler(this.InsertProperty);
            // 
            // lastAccessTimeToolStripMenuItem
            // 
            this.lastAccessTimeToolStripMenuItem.Name = "lastAccessTimeToolStripMenuItem";
            this.lastAccessTimeToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.lastAccessTimeToolStripMenuItem.Tag = "lastaccesstime";
            this.lastAccessTimeToolStripMenuItem.Text = "Last &Access Time";
            this.lastAccessTimeToolStripMenuItem.Click += new System.EventHandler(this.InsertProperty);
            // 
            // fileLengthToolStripMenuItem
            // 
            this.fileLengthToolStripMenuItem.Name = "fileLengthToolStripMenuItem";
            this.fileLengthToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.fileLengthToolStripMenuItem.Tag = "length";
            this.fileLengthToolStripMenuItem.Text = "File &Length";
            this.fileLengthToolStripMenuItem.Click += new System.EventHandler(this.InsertProperty);
            // 
            // fileExtensionToolStripMenuItem
            // 
            this.fileExtensionToolStripMenuItem.Name = "fileExtensionToolStripMenuItem";
            this.fileExtensionToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.fileExtensionToolStripMenuItem.Tag = "extension";
            this.fileExtensionToolStripMenuItem.Text = "File E&xtension";
            this.fileExtensionToolStripMenuItem.Click += new System.EventHandler(this.InsertProperty);
            // 
            // parentDirectoryToolStripMenuItem
            // 
            this.parentDirectoryToolStripMenuItem.Name = "parentDirectoryToolStripMenuItem";
            this.parentDirectoryToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.parentDirectoryToolStripMenuItem.Tag = "parentDir";
            this.parentDirectoryToolStripMenuItem.Text = "Parent Directory";
            this.parentDirectoryToolStripMenuItem.Click += new System.EventHandler(this.InsertProperty);
            // 
            // randomNumberToolStripMenuItem
            // 
            this.randomNumberToolStripMenuItem.Name = "randomNumberToolStripMenuItem";
            this.randomNumberToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.randomNumberToolStripMenuItem.Tag = "rnd:8";
            this.randomNumberToolStripMenuItem.Text = "&Random Number";
            this.randomNumberToolStripMenuItem.Click += new System.EventHandler(this.InsertProperty);
            // 
            // ordinalPositionToolStripMenuItem
            // 
            this.ordinalPositionToolStripMenuItem.Name = "ordinalPositionToolStripMenuItem";
            this.ordinalPositionToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.ordinalPositionToolStripMenuItem.Tag = "ord";
            this.ordinalPositionToolStripMenuItem.Text = "&Ordinal Position";
            this.ordinalPositionToolStripMenuItem.Click += new System.EventHandler(this.InsertProperty);
            // 
            // eXIFValueToolStripMenuItem
            // 
            this.eXIFValueToolStripMenuItem.Name = "eXIFValueToolStripMenuItem";
            this.eXIFValueToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.eXIFValueToolStripMenuItem.Text = "&EXIF Value";
            // 
            // mP3ID3TagToolStripMenuItem
            // 
            this.mP3ID3TagToolStripMenuItem.Name = "mP3ID3TagToolStripMenuItem";
            this.mP3ID3TagToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.mP3ID3TagToolStripMenuItem.Text = "MP3 &ID3 Tag";
            // 
            // savedToolStripMenuItem
            // 
            this.savedToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveCurrentToolStripMenuItem});
            this.savedToolStripMenuItem.Name = "savedToolStripMenuItem";
            this.savedToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
            this.savedToolStripMenuItem.Text = "&Saved";
            this.savedToolStripMenuItem.DropDownOpening += new System.EventHandler(this.savedToolStripMenuItem_DropDownOpening);
            // 
            // saveCurrentToolStripMenuItem
            // 
            this.saveCurrentToolStripMenuItem.Name = "saveCurrentToolStripMenuItem";
            this.saveCurrentToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Alt)));
            this.saveCurrentToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.saveCurrentToolStripMenuItem.Text = "&Save Current Expression";
            this.saveCurrentToolStripMenuItem.Click += new System.EventHandler(this.saveCurrentToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.examplesToolStripMenuItem,
            this.addRenameratorToWindowsContextMenuToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // examplesToolStripMenuItem
            // 
            this.examplesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.prependStringToolStripMenuItem,
            this.toolStripMenuItem1,
            this.appendStringBeforeExtensionToolStripMenuItem,
            this.toolStripMenuItem2});
            this.examplesToolStripMenuItem.Name = "examplesToolStripMenuItem";
            this.examplesToolStripMenuItem.Size = new System.Drawing.Size(311, 22);
            this.examplesToolStripMenuItem.Text = "&Examples";
            // 
            // prependStringToolStripMenuItem
            // 
            this.prependStringToolStripMenuItem.Name = "prependStringToolStripMenuItem";
            this.prependStringToolStripMenuItem.Size = new System.Drawing.Size(277, 22);
            this.prependStringToolStripMenuItem.Tag = "^~prependText_";
            this.prependStringToolStripMenuItem.Text = "Prepend String";
            this.prependStringToolStripMenuItem.ToolTipText = "Prepend a string to the beginning of the filename.";
            this.prependStringToolStripMenuItem.Click += new System.EventHandler(this.exampleToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(277, 22);
            this.toolStripMenuItem1.Tag = "^~<exif:datetime>_";
            this.toolStripMenuItem1.Text = "Prepend JPEG Datetime";
            this.toolStripMenuItem1.ToolTipText = "Prepend the date and time of a JPEG file to the beginning of the filename.";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.exampleToolStripMenuItem_Click);
            // 
            // appendStringBeforeExtensionToolStripMenuItem
            // 
            this.appendStringBeforeExtensionToolStripMenuItem.Name = "appendStringBeforeExtensionToolStripMenuItem";
            this.appendStringBeforeExtensionToolStripMenuItem.Size = new System.Drawing.Size(277, 22);
            this.appendStringBeforeExtensionToolStripMenuItem.Tag = "(\\.\\w+$)~_appendText$1";
            this.appendStringBeforeExtensionToolStripMenuItem.Text = "Append String Before Extension";
            this.appendStringBeforeExtensionToolStripMenuItem.ToolTipText = "Append a string immediately before the file\'s extension.";
            this.appendStringBeforeExtensionToolStripMenuItem.Click += new System.EventHandler(this.exampleToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(277, 22);
            this.toolStripMenuItem2.Tag = ".*\\.(.+)~${1} ${0}";
            this.toolStripMenuItem2.Text = "Copy File Extension with RegEx Groups";
            this.toolStripMenuItem2.ToolTipText = "Use RegEx groups and back references to copy the file extension to the beginning" +
    " of the string.";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.exampleToolStripMenuItem_Click);
            // 
            // addRenameratorToWindowsContextMenuToolStripMenuItem
            // 
            this.addRenameratorToWindowsContextMenuToolStripMenuItem.Name = "addRenameratorToWindowsContextMenuToolStripMenuItem";
            this.addRenameratorToWindowsContextMenuToolStripMenuItem.Size = new System.Drawing.Size(311, 22);
            this.addRenameratorToWindowsContextMenuToolStripMenuItem.Text = "Add Renamerator to Windows Context Menu";
            this.addRenameratorToWindowsContextMenuToolStripMenuItem.Click += new System.EventHandler(this.addRenameratorToWindowsContextMenuToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(311, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(0, 56);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dataGridViewSource);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dataGridViewPreview);
            this.splitContainer1.Size = new System.Drawing.Size(582, 402);
            this.splitContainer1.SplitterDistance = 253;
            this.splitContainer1.TabIndex = 1;
            this.splitContainer1.TabStop = false;
            // 
            // dataGridViewSource
            // 
            this.dataGridViewSource.AllowUserToAddRows = false;
            this.dataGridViewSource.AllowUserToDeleteRows = false;
            this.dataGridViewSource.AllowUserToResizeColumns = false;
            this.dataGridViewSource.AllowUserToResizeRows = false;
            this.dataGridViewSource.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewSource.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewSource.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewSource.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewSource.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSource.ColumnHeadersVisible = false;
            this.dataGridViewSource.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewSource.Name = "dataGridViewSource";
            this.dataGridViewSource.ReadOnly = true;
            this.dataGridViewSource.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridViewSource.RowHeadersWidth = 4;
            this.dataGridViewSource.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewSource.ShowEditingIcon = false;
            this.dataGridViewSource.Size = new System.Drawing.Size(247, 396);
            this.dataGridViewSource.StandardTab = true;
            this.dataGridViewSource.TabIndex = 0;
            this.dataGridViewSource.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridViewSource_Scroll);
            this.dataGridViewSource.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSource_CellDoubleClick);
            this.dataGridViewSource.Click += new System.EventHandler(this.dataGridViewSource_Click);
            // 
            // dataGridViewPreview
            // 
            this.dataGridViewPreview.AllowUserToAddRows = false;
            this.dataGridViewPreview.AllowUserToDeleteRows = false;
            this.dataGridViewPreview.AllowUserToResizeColumns = false;
            this.dataGridViewPreview.AllowUserToResizeRows = false;
            this.dataGridViewPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewPreview.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewPreview.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewPreview.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewPreview.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPreview.ColumnHeadersVisible = false;
            this.dataGridViewPreview.Enabled = false;
            this.dataGridViewPreview.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewPreview.MultiSelect = false;
            this.dataGridViewPreview.Name = "dataGridViewPreview";
            this.dataGridViewPreview.ReadOnly = true;
            this.dataGridViewPreview.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridViewPreview.RowHeadersWidth = 4;
            this.dataGridViewPreview.ShowEditingIcon = false;
            this.dataGridViewPreview.Size = new System.Drawing.Size(319, 396);
            this.dataGridViewPreview.TabIndex = 1;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Title = "Select Directory";
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.ShowNewFolderButton = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripProgressBar1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 461);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(582, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
            this.toolStripProgressBar1.Step = 1;
            this.toolStripProgressBar1.Visible = false;
            // 
            // textRegexPattern
            // 
            this.textRegexPattern.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textRegexPattern.Location = new System.Drawing.Point(4, 3);
            this.textRegexPattern.Name = "textRegexPattern";
            this.textRegexPattern.Size = new System.Drawing.Size(214, 20);
            this.textRegexPattern.TabIndex = 3;
            // 
            // textRegexReplace
            // 
            this.textRegexReplace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textRegexReplace.Location = new System.Drawing.Point(3, 3);
            this.textRegexReplace.Name = "textRegexReplace";
            this.textRegexReplace.Size = new System.Drawing.Size(219, 20);
            this.textRegexReplace.TabIndex = 3;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer2.Location = new System.Drawing.Point(3, 27);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.textRegexPattern);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.textRegexReplace);
            this.splitContainer2.Size = new System.Drawing.Size(450, 28);
            this.splitContainer2.SplitterDistance = 221;
            this.splitContainer2.TabIndex = 4;
            this.splitContainer2.TabStop = false;
            // 
            // buttonPreview
            // 
            this.buttonPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPreview.Location = new System.Drawing.Point(459, 27);
            this.buttonPreview.Name = "buttonPreview";
            this.buttonPreview.Size = new System.Drawing.Size(57, 23);
            this.buttonPreview.TabIndex = 5;
            this.buttonPreview.Tag = "preview";
            this.buttonPreview.Text = "Preview";
            this.buttonPreview.UseVisualStyleBackColor = true;
            this.buttonPreview.Click += new System.EventHandler(this.ExecuteRename);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Enabled = false;
            this.buttonCancel.Location = new System.Drawing.Point(522, 27);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(57, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // mainForm
            // 
            this.AcceptButton = this.buttonPreview;
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(582, 483);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonPreview);
            this.Controls.Add(this.splitContainer2);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "mainForm";
            this.Text = "Renamerator";
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form1_DragDrop);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form1_DragEnter_1);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPreview)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newDirectoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.DataGridView dataGridViewSource;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.TextBox textRegexPattern;
        private System.Windows.Forms.TextBox textRegexReplace;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.DataGridView dataGridViewPreview;
        private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem previewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem executeRenameToolStripMenuItem;
        private System.Windows.Forms.Button buttonPreview;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.ToolStripMenuItem insertToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem creationDateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lastWriteTimeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lastAccessTimeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem randomNumberToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ordinalPositionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eXIFValueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileLengthToolStripMenuItem;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ToolStripMenuItem examplesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem prependStringToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem appendStringBeforeExtensionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem includeSubdirectoriesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mP3ID3TagToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileExtensionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem ignoreCaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem savedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveCurrentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addRenameratorToWindowsContextMenuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem parentDirectoryToolStripMenuItem;
    }
}
