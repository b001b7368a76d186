namespace ZenraTro
{
    partial class frmFileBrowser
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFileBrowser));
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblBannerBG = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lvBrowser = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colPath = new System.Windows.Forms.ColumnHeader();
            this.colSize = new System.Windows.Forms.ColumnHeader();
            this.colType = new System.Windows.Forms.ColumnHeader();
            this.colDateModified = new System.Windows.Forms.ColumnHeader();
            this.BrowserMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.viewsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iconsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.detailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iconList = new System.Windows.Forms.ImageList(this.components);
            this.lblTSize = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblTFolders = new System.Windows.Forms.Label();
            this.lblTFiles = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.openFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.openFD = new System.Windows.Forms.OpenFileDialog();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.cmdClearBrowser = new System.Windows.Forms.Button();
            this.cmdNext = new System.Windows.Forms.Button();
            this.cmdRemoveItem = new System.Windows.Forms.Button();
            this.cmdAddFolders = new System.Windows.Forms.Button();
            this.cmdAddFiles = new System.Windows.Forms.Button();
            this.pctLogoMini = new System.Windows.Forms.PictureBox();
            this.HelpMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutZenraTroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.BrowserMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctLogoMini)).BeginInit();
            this.HelpMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(33, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(217, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Add your private files to secure them";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 19);
            this.label1.TabIndex = 7;
            this.label1.Text = "File Browser";
            // 
            // lblBannerBG
            // 
            this.lblBannerBG.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBannerBG.BackColor = System.Drawing.Color.White;
            this.lblBannerBG.Location = new System.Drawing.Point(-2, -1);
            this.lblBannerBG.Name = "lblBannerBG";
            this.lblBannerBG.Size = new System.Drawing.Size(797, 80);
            this.lblBannerBG.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.BackColor = System.Drawing.Color.Black;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label3.Location = new System.Drawing.Point(-3, 514);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(799, 2);
            this.label3.TabIndex = 9;
            // 
            // lvBrowser
            // 
            this.lvBrowser.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lvBrowser.AllowColumnReorder = true;
            this.lvBrowser.AllowDrop = true;
            this.lvBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvBrowser.BackColor = System.Drawing.Color.White;
            this.lvBrowser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvBrowser.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colPath,
            this.colSize,
            this.colType,
            this.colDateModified});
            this.lvBrowser.ContextMenuStrip = this.BrowserMenu;
            this.lvBrowser.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.lvBrowser.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvBrowser.FullRowSelect = true;
            this.lvBrowser.LargeImageList = this.iconList;
            this.lvBrowser.Location = new System.Drawing.Point(0, 80);
            this.lvBrowser.Name = "lvBrowser";
            this.lvBrowser.ShowItemToolTips = true;
            this.lvBrowser.Size = new System.Drawing.Size(658, 429);
            this.lvBrowser.SmallImageList = this.iconList;
            this.lvBrowser.TabIndex = 10;
            this.lvBrowser.TileSize = new System.Drawing.Size(150, 70);
            this.toolTip.SetToolTip(this.lvBrowser, "File Browser. Contains all the files that will be locked.");
            this.lvBrowser.UseCompatibleStateImageBehavior = false;
            this.lvBrowser.View = System.Windows.Forms.View.Details;
            this.lvBrowser.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvBrowser_DragDrop);
            this.lvBrowser.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvBrowser_DragEnter);
            this.lvBrowser.DragLeave += new System.EventHandler(this.lvBrowser_DragLeave);
            this.lvBrowser.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvBrowser_ColumnClick);
            this.lvBrowser.DoubleClick += new System.EventHandler(this.lvBrowser_DoubleClick);
            this.lvBrowser.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.lvBrowser_PreviewKeyDown);
            // 
            // colName
            // 
            this.colName.Tag = "String";
            this.colName.Text = "Name";
            this.colName.Width = 167;
            // 
            // colPath
            // 
            this.colPath.Tag = "String";
            this.colPath.Text = "Path";
            this.colPath.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colPath.Width = 148;
            // 
            // colSize
            // 
            this.colSize.Tag = "Numeric";
            this.colSize.Text = "Size";
            this.colSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colSize.Width = 104;
            // 
            // colType
            // 
            this.colType.Tag = "String";
            this.colType.Text = "File Type";
            this.colType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colType.Width = 116;
            // 
            // colDateModified
            // 
            this.colDateModified.Tag = "Date";
            this.colDateModified.Text = "Date Modified";
            this.colDateModified.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colDateModified.Width = 108;
            // 
            // BrowserMenu
            // 
            this.BrowserMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewsToolStripMenuItem,
            this.openToolStripMenuItem,
            this.removeItemToolStripMenuItem,
            this.propertiesToolStripMenuItem});
            this.BrowserMenu.Name = "BrowserMenu";
            this.BrowserMenu.Size = new System.Drawing.Size(150, 92);
            // 
            // viewsToolStripMenuItem
            // 
            this.viewsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tilesToolStripMenuItem,
            this.iconsToolStripMenuItem,
            this.detailsToolStripMenuItem,
            this.listToolStripMenuItem});
            this.viewsToolStripMenuItem.Name = "viewsToolStripMenuItem";
            this.viewsToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.viewsToolStripMenuItem.Text = "&Views";
            // 
            // tilesToolStripMenuItem
            // 
            this.tilesToolStripMenuItem.Name = "tilesToolStripMenuItem";
            this.tilesToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.tilesToolStripMenuItem.Text = "&Tiles";
            this.tilesToolStripMenuItem.Click += new System.EventHandler(this.tilesToolStripMenuItem_Click);
            // 
            // iconsToolStripMenuItem
            // 
            this.iconsToolStripMenuItem.Name = "iconsToolStripMenuItem";
            this.iconsToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.iconsToolStripMenuItem.Text = "&Icons";
            this.iconsToolStripMenuItem.Click += new System.EventHandler(this.iconsToolStripMenuItem_Click);
            // 
            // detailsToolStripMenuItem
            // 
            this.detailsToolStripMenuItem.Name = "detailsToolStripMenuItem";
            this.detailsToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.detailsToolStripMenuItem.Text = "&Details";
            this.detailsToolStripMenuItem.Click += new System.EventHandler(this.detailsToolStripMenuItem_Click);
            // 
            // listToolStripMenuItem
            // 
            this.listToolStripMenuItem.Name = "listToolStripMenuItem";
            this.listToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.listToolStripMenuItem.Text = "&List";
            this.listToolStripMenuItem.Click += new System.EventHandler(this.listToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.openToolStripMenuItem.Text = "&Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // removeItemToolStripMenuItem
            // 
            this.removeItemToolStripMenuItem.Name = "removeItemToolStripMenuItem";
            this.removeItemToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.removeItemToolStripMenuItem.Text = "&Remove Item";
            this.removeItemToolStripMenuItem.Click += new System.EventHandler(this.removeItemToolStripMenuItem_Click);
            // 
            // propertiesToolStripMenuItem
            // 
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            this.propertiesToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.propertiesToolStripMenuItem.Text = "&Properties";
            this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // iconList
            // 
            this.iconList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.iconList.ImageSize = new System.Drawing.Size(32, 32);
            this.iconList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lblTSize
            // 
            this.lblTSize.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblTSize.BackColor = System.Drawing.Color.White;
            this.lblTSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTSize.Location = new System.Drawing.Point(506, 537);
            this.lblTSize.Name = "lblTSize";
            this.lblTSize.Size = new System.Drawing.Size(129, 16);
            this.lblTSize.TabIndex = 22;
            this.lblTSize.Text = "0.00 MB";
            this.lblTSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.lblTSize, "Total size of the files added into the file browser.");
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(74, 538);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 13);
            this.label4.TabIndex = 17;
            this.label4.Text = "Total Files:";
            // 
            // lblTFolders
            // 
            this.lblTFolders.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblTFolders.BackColor = System.Drawing.Color.White;
            this.lblTFolders.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTFolders.Location = new System.Drawing.Point(333, 537);
            this.lblTFolders.Name = "lblTFolders";
            this.lblTFolders.Size = new System.Drawing.Size(106, 16);
            this.lblTFolders.TabIndex = 21;
            this.lblTFolders.Text = "0";
            this.lblTFolders.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.lblTFolders, "Total folders added into the File Browser");
            // 
            // lblTFiles
            // 
            this.lblTFiles.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblTFiles.BackColor = System.Drawing.Color.White;
            this.lblTFiles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTFiles.Location = new System.Drawing.Point(141, 537);
            this.lblTFiles.Name = "lblTFiles";
            this.lblTFiles.Size = new System.Drawing.Size(106, 16);
            this.lblTFiles.TabIndex = 20;
            this.lblTFiles.Text = "0";
            this.lblTFiles.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.lblTFiles, "Total files added into the File Browser.");
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(444, 538);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 13);
            this.label5.TabIndex = 19;
            this.label5.Text = "Total Size:";
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(252, 538);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(83, 13);
            this.label6.TabIndex = 18;
            this.label6.Text = "Total Folders:";
            // 
            // openFolder
            // 
            this.openFolder.Description = "Browse for file(s) to be encrypted...";
            // 
            // openFD
            // 
            this.openFD.Filter = "All files (*.*)|*.*";
            this.openFD.Multiselect = true;
            this.openFD.RestoreDirectory = true;
            this.openFD.Title = "Browse for file(s) to be encrypted...";
            // 
            // cmdHelp
            // 
            this.cmdHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdHelp.FlatAppearance.BorderSize = 0;
            this.cmdHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdHelp.Image = global::ZenraTro.Properties.Resources.Help;
            this.cmdHelp.Location = new System.Drawing.Point(3, 520);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(54, 51);
            this.cmdHelp.TabIndex = 24;
            this.cmdHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip.SetToolTip(this.cmdHelp, "Need additional help?");
            this.cmdHelp.UseVisualStyleBackColor = true;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // cmdClearBrowser
            // 
            this.cmdClearBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdClearBrowser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdClearBrowser.Image = global::ZenraTro.Properties.Resources.ClearList;
            this.cmdClearBrowser.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdClearBrowser.Location = new System.Drawing.Point(662, 389);
            this.cmdClearBrowser.Name = "cmdClearBrowser";
            this.cmdClearBrowser.Size = new System.Drawing.Size(128, 50);
            this.cmdClearBrowser.TabIndex = 14;
            this.cmdClearBrowser.Text = "&Clear\r\nBrowser";
            this.cmdClearBrowser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.cmdClearBrowser, "Remove all items from the File Browser");
            this.cmdClearBrowser.UseVisualStyleBackColor = true;
            this.cmdClearBrowser.Click += new System.EventHandler(this.cmdClearBrowser_Click);
            // 
            // cmdNext
            // 
            this.cmdNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdNext.Image = global::ZenraTro.Properties.Resources.Next;
            this.cmdNext.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdNext.Location = new System.Drawing.Point(687, 520);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.Size = new System.Drawing.Size(103, 50);
            this.cmdNext.TabIndex = 16;
            this.cmdNext.Text = "&Next";
            this.cmdNext.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip.SetToolTip(this.cmdNext, "Proceed to the next section.");
            this.cmdNext.UseVisualStyleBackColor = true;
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // cmdRemoveItem
            // 
            this.cmdRemoveItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdRemoveItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdRemoveItem.Image = global::ZenraTro.Properties.Resources.RemoveItem;
            this.cmdRemoveItem.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdRemoveItem.Location = new System.Drawing.Point(662, 296);
            this.cmdRemoveItem.Name = "cmdRemoveItem";
            this.cmdRemoveItem.Size = new System.Drawing.Size(128, 50);
            this.cmdRemoveItem.TabIndex = 13;
            this.cmdRemoveItem.Text = "&Remove\r\nItem";
            this.cmdRemoveItem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.cmdRemoveItem, "Remove an item from the File Browser.");
            this.cmdRemoveItem.UseVisualStyleBackColor = true;
            this.cmdRemoveItem.Click += new System.EventHandler(this.cmdRemoveItem_Click);
            // 
            // cmdAddFolders
            // 
            this.cmdAddFolders.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAddFolders.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAddFolders.Image = global::ZenraTro.Properties.Resources.AddFolder;
            this.cmdAddFolders.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdAddFolders.Location = new System.Drawing.Point(662, 217);
            this.cmdAddFolders.Name = "cmdAddFolders";
            this.cmdAddFolders.Size = new System.Drawing.Size(128, 50);
            this.cmdAddFolders.TabIndex = 12;
            this.cmdAddFolders.Text = "Add\r\nF&olders";
            this.cmdAddFolders.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.cmdAddFolders, "Click here to add a whole folder.");
            this.cmdAddFolders.UseVisualStyleBackColor = true;
            this.cmdAddFolders.Click += new System.EventHandler(this.cmdAddFolders_Click);
            // 
            // cmdAddFiles
            // 
            this.cmdAddFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAddFiles.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAddFiles.Image = global::ZenraTro.Properties.Resources.AddFiles;
            this.cmdAddFiles.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdAddFiles.Location = new System.Drawing.Point(662, 130);
            this.cmdAddFiles.Name = "cmdAddFiles";
            this.cmdAddFiles.Size = new System.Drawing.Size(128, 50);
            this.cmdAddFiles.TabIndex = 11;
            this.cmdAddFiles.Text = "Add &Files";
            this.cmdAddFiles.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.cmdAddFiles, "Click here to add files.");
            this.cmdAddFiles.UseVisualStyleBackColor = true;
            this.cmdAddFiles.Click += new System.EventHandler(this.cmdAddFiles_Click);
            // 
            // pctLogoMini
            // 
            this.pctLogoMini.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pctLogoMini.Image = global::ZenraTro.Properties.Resources.CaldadorKey_Logo_Mini;
            this.pctLogoMini.Location = new System.Drawing.Point(592, 0);
            this.pctLogoMini.Name = "pctLogoMini";
            this.pctLogoMini.Size = new System.Drawing.Size(200, 80);
            this.pctLogoMini.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pctLogoMini.TabIndex = 6;
            this.pctLogoMini.TabStop = false;
            // 
            // HelpMenu
            // 
            this.HelpMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem,
            this.toolStripSeparator1,
            this.aboutZenraTroToolStripMenuItem});
            this.HelpMenu.Name = "HelpMenu";
            this.HelpMenu.Size = new System.Drawing.Size(182, 54);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.helpToolStripMenuItem.Text = "&Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(178, 6);
            // 
            // aboutZenraTroToolStripMenuItem
            // 
            this.aboutZenraTroToolStripMenuItem.Name = "aboutZenraTroToolStripMenuItem";
            this.aboutZenraTroToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.aboutZenraTroToolStripMenuItem.Text = "&About ZenraTro";
            this.aboutZenraTroToolStripMenuItem.Click += new System.EventHandler(this.aboutZenraTroToolStripMenuItem_Click);
            // 
            // toolTip
            // 
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip.ToolTipTitle = "Caldador Helper says:";
            // 
            // frmFileBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.lblTSize);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblTFolders);
            this.Controls.Add(this.lblTFiles);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.cmdNext);
            this.Controls.Add(this.cmdClearBrowser);
            this.Controls.Add(this.cmdRemoveItem);
            this.Controls.Add(this.cmdAddFolders);
            this.Controls.Add(this.cmdAddFiles);
            this.Controls.Add(this.lvBrowser);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pctLogoMini);
            this.Controls.Add(this.lblBannerBG);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmFileBrowser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Caldador Technology : ZenraTro";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFileBrowser_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmFileBrowser_KeyDown);
            this.BrowserMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctLogoMini)).EndInit();
            this.HelpMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pctLogoMini;
        private System.Windows.Forms.Label lblBannerBG;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ListView lvBrowser;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colPath;
        private System.Windows.Forms.ColumnHeader colSize;
        private System.Windows.Forms.ColumnHeader colType;
        private System.Windows.Forms.ColumnHeader colDateModified;
        private System.Windows.Forms.Button cmdAddFiles;
        private System.Windows.Forms.Button cmdAddFolders;
        private System.Windows.Forms.Button cmdRemoveItem;
        private System.Windows.Forms.Button cmdClearBrowser;
        private System.Windows.Forms.Button cmdNext;
        private System.Windows.Forms.Label lblTSize;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblTFolders;
        private System.Windows.Forms.Label lblTFiles;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ContextMenuStrip BrowserMenu;
        private System.Windows.Forms.ToolStripMenuItem viewsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iconsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem detailsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeItemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
        private System.Windows.Forms.FolderBrowserDialog openFolder;
        private System.Windows.Forms.OpenFileDialog openFD;
        private System.Windows.Forms.ImageList iconList;
        private System.Windows.Forms.Button cmdHelp;
        private System.Windows.Forms.ContextMenuStrip HelpMenu;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem aboutZenraTroToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
