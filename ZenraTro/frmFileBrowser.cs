/*
 * Collects files and folders into a list view, shows their name, path, size, type and date with
 * running totals, and on Next checks size and attributes, stores the paths in an
 * EncryptionEntropy, hides itself and opens frmCaldadorValidator. Paths arrive from the
 * constructor arguments, ReceiveFile, the two pick dialogs and drag-and-drop, and every one goes
 * through AddFiles or AddFolders. Those methods consult isExist, read shell icon and type data
 * through SHGetFileInfo, and end with RefreshCounts. The "n KB" text of the Size column is the
 * shared state that GetTotalSize parses back; ColumnClick strips and restores it around a sort.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Caldador.Exceptions;
using Caldador.FilePackagingModule;
using Caldador.EncryptionModule;
using Caldador.BlockExtractionModule;
using Caldador.ZenlaZo;
using Caldador.KeyGenerationModule;


namespace ZenraTro
{
    public partial class frmFileBrowser : System.Windows.Forms.Form
    {
        /// <summary>
        /// Image index for the next added item; AddFiles and AddFolders each append one icon to
        /// iconList and use the pre-increment value, so the two stay in step as additions happen.
        /// </summary>
        private int nIndex = 0;
        /// <summary>
        /// Stays null until cmdNext_Click builds it from the listed paths just before handing this
        /// form to frmCaldadorValidator.
        /// </summary>
        private EncryptionEntropy _Entropy = null;
        #region SHELLEXECUTEINFO useful variables and structure
        /// <summary>
        /// Value 12 (0x0C) is the Win32 SEE_MASK_INVOKEIDLIST flag, which ShellExecuteEx needs for
        /// the "properties" verb to open the shell Properties dialog.
        /// </summary>
        private const int SEE_MASK_INVOKEIDLIST = 12;
        [DllImport("shell32", CharSet = CharSet.Auto)]
        static extern int ShellExecuteEx(ref SHELLEXECUTEINFO lpExecInfo);

        /// <summary>
        /// Sequential layout keeps field order identical to the Win32 SHELLEXECUTEINFO structure;
        /// callers must set cbSize to its marshalled size before calling ShellExecuteEx.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        struct SHELLEXECUTEINFO
        {
            public int cbSize;
            public uint fMask;
            public IntPtr hwnd;
            public string lpVerb;
            public string lpFile;
            public string lpParameters;
            public string lpDirectory;
            public int nShow;
            public IntPtr hInstApp;
            public int lpIDList;
            public string lpClass;
            public IntPtr hkeyClass;
            public int dwHotKey;
            public IntPtr hIcon;
            public IntPtr hProcess;
        }
        #endregion
        #region SHGetFileInfo useful variable and structures
        /// <summary>
        /// Holds the SHGetFileInfo import and the SHGFI flags passed to it: ICON with SMALLICON
        /// returns an icon handle, TYPENAME fills the type description.
        /// </summary>
        private class Win32
        {
            public const uint SHGFI_DISPLAYNAME = 0x00000200;
            public const uint SHGFI_TYPENAME = 0x000000400;
            public const uint SHGFI_ICON = 0x000000100; // get icon
            public const uint SHGFI_LARGEICON = 0x000000000; // get large icon
            public const uint SHGFI_SMALLICON = 0x000000001; // get small icon

            [DllImport("shell32.dll")]
            public static extern IntPtr SHGetFileInfo(
            string pszPath,
            uint dwFileAttributes,
            ref SHFILEINFO psfi,
            uint cbSizeFileInfo,
            uint uFlags
            );
        }

        /// <summary>
        /// The two strings are fixed-length inline buffers of 260 and 80 characters, matching the
        /// native SHFILEINFO layout that SHGetFileInfo writes into.
        /// </summary>
        public struct SHFILEINFO
        {
            public IntPtr hIcon;
            public IntPtr iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        };
        #endregion
        public frmFileBrowser(string[] args)
        {
                        
            InitializeComponent();
            // Reparenting puts the logo inside the white banner label so it draws over it instead
            // of behind it; its Location is then relative to the label.
            pctLogoMini.Parent = lblBannerBG;
            if (args != null)
            {
                // Each existing file or folder is added; arguments that are neither are ignored
                // without a message.
                foreach (string element in args)
                {
                    if (System.IO.File.Exists(element))
                        AddFiles(element);
                    else if (System.IO.Directory.Exists(element))
                        AddFolders(element);
                }
            }

        }

        /// <summary>
        /// Receives the arguments of a later launch; only args[0] is used, and an empty array means
        /// that launch had no path.
        /// </summary>
        public void ReceiveFile(string[] args)
        {
            if (args.Length != 0)
            {
                try
                {
                    if (System.IO.File.Exists(args[0]))
                        AddFiles(args[0]);
                    else if (System.IO.Directory.Exists(args[0]))
                        AddFolders(args[0]);
                }
                catch(Exception)
                {
                    // If the path made it into the list despite the exception, no warning is
                    // shown; only a path that is still absent is reported.
                    if (!this.isExist(args[0]))
                    {
                        MessageBox.Show(
                            "Failed to add " + args[0] + 
                            " to File Browser. ZenraTro was overwhelmed by request. Please try again.",
                            this.Text,
                            MessageBoxButtons.OK, 
                            MessageBoxIcon.Warning);
                    }
                }
            }
            else
            {
                // With no path to add, the later launch only has this form tell the user a single
                // instance is running.
                MessageBox.Show( "ZenraTro has detected that an instance is already running." + Environment.NewLine + 
                                "You are only allowed to run a single instance of this application. Press OK to proceed."
                                , this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }      

        //Publich Properties.

        public EncryptionEntropy Entropy
        { 
            // Read by whatever holds this form after Next, since cmdNext_Click passes the form
            // itself to frmCaldadorValidator.
            get
            {
                return this._Entropy; 
            } 
            set 
            { 
                this._Entropy = value; 
            } 
        }

        //Private methods here:

        private void AddFiles(string FilePath)
        {
            //Determine if the File is already in the Browser. If it is not, then add a new one:

            string filename = null;
            long filesize = 0;
            string filetype = null;            
            DateTime lastmodified;
            SHFILEINFO fi = new SHFILEINFO();            
          
            // A path already listed, or lying inside a listed folder, is refused with a warning;
            // RefreshCounts still runs in both branches.
            if (this.isExist(FilePath) == false)
            {
                // First call fills fi.hIcon with the file's small shell icon; the list scales it
                // to the 32x32 size set on iconList.
                Win32.SHGetFileInfo(
                            FilePath,
                            0,
                            ref fi,
                            (uint)Marshal.SizeOf(fi),
                            Win32.SHGFI_ICON | Win32.SHGFI_SMALLICON
                            );

                Icon itemIcon = Icon.FromHandle(fi.hIcon);
                iconList.Images.Add(itemIcon);

                // Second call reuses fi only to fill szTypeName, the shell's type description such
                // as the text shown in Explorer.
                Win32.SHGetFileInfo(
                     FilePath,
                     0,
                     ref fi,
                     (uint)Marshal.SizeOf(fi),
                     Win32.SHGFI_TYPENAME
                     );

                // The item is first created with the full path as text so the loop below can find
                // it by that text.
                lvBrowser.Items.Add(FilePath, this.nIndex++);            
       
                FileInfo _FileInfo = new FileInfo(FilePath);
               
                filename = _FileInfo.Name;
                filesize = _FileInfo.Length;
                filetype = fi.szTypeName.Trim();
                lastmodified = _FileInfo.LastWriteTime;

                // Code below is used to refresh item and prevent aesthetical flaws in item display:

                foreach (ListViewItem item in lvBrowser.Items)
                {
                    // Replaces the path text with the bare name and appends sub-items in column
                    // order Path, Size, Type, Date Modified; other code reads the path from
                    // SubItems[1] and the size from SubItems[2].
                    if (item.SubItems[0].Text == FilePath)
                    {
                        item.SubItems[0].Text = "";
                        item.SubItems[0].Text = filename;

                        item.SubItems.Add(FilePath);
                        // Bytes become KB with grouping and two decimals, e.g. 1,234,567 bytes /
                        // 1024 = 1205.63 gives "1,205.63 KB" in an English culture.
                        item.SubItems.Add(string.Format("{0:n}", (filesize / 1024.0)) + " KB");
                        item.SubItems.Add(filetype);
                        item.SubItems.Add(lastmodified.ToShortDateString());
                    }
                }
            }
            else
            {
                MessageBox.Show(
                    FilePath + " is already added in the File Browser.",
                    this.Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                    );
            }            

            this.RefreshCounts();

        }

        /// <summary>
        /// Same flow as AddFiles but for a directory; its size comes from Packager.GetElementSize
        /// and is treated as bytes like a file's length.
        /// </summary>
        private void AddFolders(string FolderPath)
        {
            string foldername = null;
            long foldersize = 0;
            string foldertype = null;          
            DateTime lastmodified;
            SHFILEINFO fi = new SHFILEINFO();

            if (this.isExist(FolderPath) == false)
            {
                Win32.SHGetFileInfo(
                            FolderPath,
                            0,
                            ref fi,
                            (uint)Marshal.SizeOf(fi),
                            Win32.SHGFI_ICON | Win32.SHGFI_SMALLICON
                            );

                Icon itemIcon = Icon.FromHandle(fi.hIcon);
                iconList.Images.Add(itemIcon);

                Win32.SHGetFileInfo(
                           FolderPath,
                           0,
                           ref fi,
                           (uint)Marshal.SizeOf(fi),
                           Win32.SHGFI_TYPENAME
                           );

                lvBrowser.Items.Add(FolderPath, this.nIndex++);

                DirectoryInfo _DirectoryInfo = new DirectoryInfo(FolderPath);

                foldername = _DirectoryInfo.Name;
                // Divided by 1024 below just like a file length, so the Size column stays in one
                // unit for GetTotalSize and sorting.
                foldersize = Packager.GetElementSize(_DirectoryInfo);
                foldertype = fi.szTypeName.Trim();
                lastmodified = _DirectoryInfo.LastWriteTime;

                // Code below is used to refresh item and prevent aesthetical flaws in item display:

                foreach (ListViewItem item in lvBrowser.Items)
                {
                    if (item.SubItems[0].Text == FolderPath)
                    {
                        item.SubItems[0].Text = "";
                        item.SubItems[0].Text = foldername;

                        item.SubItems.Add(FolderPath);
                        item.SubItems.Add(string.Format("{0:n}", (foldersize / 1024.0)) + " KB");
                        item.SubItems.Add(foldertype);
                        item.SubItems.Add(lastmodified.ToShortDateString());
                    }
                }
            }
            else
            {
                MessageBox.Show(
                    FolderPath + " is already added in the File Browser.",
                    this.Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                    );
            }

            this.RefreshCounts();
    

        }

        /// <summary>
        /// Returns true when thePath equals a listed path (exact, case-sensitive) or when a listed
        /// folder's path plus a backslash appears in it, e.g. listed C:\Data matches C:\Data\a.txt
        /// but not C:\DataX\b.txt.
        /// </summary>
        private bool isExist(string thePath)
        {

            // This function compares a collection of files or folders to determine if a specific name of file is found in the group.

            foreach (ListViewItem item in lvBrowser.Items)
            {
                if (item.SubItems[1].Text == thePath)
                    return true;
                else if (Directory.Exists(item.SubItems[1].Text))
                {
                    // The appended backslash stops a folder from matching a sibling whose name
                    // merely begins with the same characters.
                    if (thePath.Contains(item.SubItems[1].Text + "\\"))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Walks items in list order and stops at the first problem, showing one message and
        /// returning false; listed paths that no longer exist are skipped.
        /// </summary>
        private bool isAllWritable()
        {

            /*

             * This function determines if a specific file is read-only or a system file. The program shall not
             * continue if a single file or folder is found to be a Read-Only file or a System File.

             * Files with these attributes has a higher risk of being damaged when being flaxorized and eventually
             * encrypted.
             
             */


            foreach (ListViewItem item in lvBrowser.Items)
            {
                if (File.Exists(item.SubItems[1].Text))
                {
                   
                    // Read-only is tested before System, so a file with both attributes is
                    // reported as read-only.
                    if ((File.GetAttributes(item.SubItems[1].Text) & FileAttributes.ReadOnly) != 0)
                    {
                        MessageBox.Show(
                               "The file " + item.SubItems[1].Text + " is set as Read-Only." + Environment.NewLine + 
                               "ZenraTro cannot process files that have this File Attribute." + 
                               Environment.NewLine + Environment.NewLine + 
                               "Please remove the said file from the File Browser to proceed.",
                                   this.Text,
                                   MessageBoxButtons.OK,
                                   MessageBoxIcon.Error
                                   );

                        return false;
                    }
                    else if ((File.GetAttributes(item.SubItems[1].Text) & FileAttributes.System) != 0)
                    {
                        MessageBox.Show(
                               "The file " + item.SubItems[1].Text + " is set as a System File." + Environment.NewLine + 
                               "ZenraTro cannot process files that have this File Attribute." + 
                               Environment.NewLine + Environment.NewLine + 
                               "Please remove the said file from the File Browser to proceed.",
                                   this.Text,
                                   MessageBoxButtons.OK,
                                   MessageBoxIcon.Error
                                   );

                        return false;
                    }
                }
                else if (Directory.Exists(item.SubItems[1].Text))
                {

                    // isReadOnly returns false when a problem is found, so false here means the
                    // folder holds a read-only or system file.
                    if (this.isReadOnly(item.SubItems[1].Text) == false)
                    {
                        MessageBox.Show(
                               "The directory " + item.SubItems[1].Text + " contains file(s) or folder(s) that is set as Read-Only or a System File." 
                               + Environment.NewLine + "ZenraTro cannot process file(s) or folder(s) that have this attribute." + 
                               Environment.NewLine + Environment.NewLine + "Please remove the said directory from the File Browser to proceed.",
                                   this.Text,
                                   MessageBoxButtons.OK,
                                   MessageBoxIcon.Error
                                   );

                        return false;

                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Recursive scan that returns false at the first file, at any depth, marked ReadOnly or
        /// System, and true otherwise, including for an empty folder; the folders' own attributes
        /// are not tested.
        /// </summary>
        private bool isReadOnly(string theDirPath)
        {

            /*

             * This function determines if a specific file is read-only or a system file. The program shall not
             * continue if a single file or folder is found to be a Read-Only file or a System File.

             * Files with these attributes has a higher risk of being damaged when being flaxorized and eventually
             * encrypted.
             
             
             */
            string[] DirFileEntries = System.IO.Directory.GetFileSystemEntries(theDirPath);
            foreach (string element in DirFileEntries)
            {
                if (System.IO.File.Exists(element))
                {
                    // Both attributes are checked in one mask test, e.g. a hidden system file
                    // fails even though it is not read-only.
                    if((File.GetAttributes(element) & ( FileAttributes.ReadOnly | FileAttributes.System)) != 0 )
                    {
                        return false;
                    }                    
                }
                else if (System.IO.Directory.Exists(element))
                {
                    if (isReadOnly(element) == false)
                        return false;
                }
            }
            return true;
        }


        //Event Handlers here:

        private void tilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lvBrowser.View = View.Tile;
        }

        private void iconsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lvBrowser.View = View.LargeIcon;
        }

        private void detailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lvBrowser.View = View.Details;
        }

        private void listToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lvBrowser.View = View.List;
        }
        
        /// <summary>
        /// Clicking toggles sort order using lvBrowser.Tag and delegates comparison to Sorter with
        /// the column's Tag type ("String", "Numeric" or "Date" from the designer).
        /// </summary>
        private void lvBrowser_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Column 2 is Size; its text is stripped to a bare number so a numeric sort can parse
            // it, e.g. "1,205.63 KB" becomes "1205.63".
            if (e.Column == 2)
            {
                foreach (ListViewItem item in lvBrowser.Items)
                {
                    item.SubItems[2].Text = item.SubItems[2].Text.Replace(CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator, "");
                    item.SubItems[2].Text = item.SubItems[2].Text.Replace("KB","");
                    // Removing "KB" leaves the space before it, which Trim removes.
                    item.SubItems[2].Text = item.SubItems[2].Text.Trim();
                }
            }

            // Tag names the order the next click will use; the first click (null) sorts descending
            // and sets "ASC" so the following click sorts ascending.
            if (lvBrowser.Tag == null || lvBrowser.Tag.ToString() == "DSC")
            {
                lvBrowser.Tag = "ASC";
                // Assigning a sorter sorts the items at once; clearing it afterwards keeps the
                // sorted order but stops later additions from being re-sorted.
                lvBrowser.ListViewItemSorter = new Sorter(e.Column, lvBrowser.Columns[e.Column].Tag.ToString(), SortOrder.Descending);
                lvBrowser.ListViewItemSorter = null;

            }
            else
            {
                lvBrowser.Tag = "DSC";
                lvBrowser.ListViewItemSorter = new Sorter(e.Column, lvBrowser.Columns[e.Column].Tag.ToString(), SortOrder.Ascending);
                lvBrowser.ListViewItemSorter = null;

            }

            if (e.Column == 2)
            {
                foreach (ListViewItem item in lvBrowser.Items)
                {                    
                    // Puts back the "n KB" form that GetTotalSize expects, re-adding group
                    // separators, e.g. 1205.63 becomes "1,205.63 KB".
                    item.SubItems[2].Text = string.Format("{0:n}", double.Parse(item.SubItems[2].Text)) + " KB";                    
                }
            }
        }

        private void removeItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RemoveItems();            
        }

        /// <summary>
        /// Removes every selected item, then selects the first remaining one so keyboard focus has
        /// a target, and refreshes the totals; with no selection it only warns.
        /// </summary>
        private void RemoveItems()
        {

            if (lvBrowser.SelectedItems.Count > 0)
            {
                // Selection is not null. Remove items, if any.
                foreach (ListViewItem item in lvBrowser.SelectedItems)
                {
                    lvBrowser.Items.Remove(item); 
                }

                // Re-anchor focus to the top-most item of the ListView Control.
                if (lvBrowser.Items.Count > 0)
                    lvBrowser.Items[0].Selected = true;
                this.RefreshCounts();
            }
            else
            {
                // Selection is null. Prompt no items were found to be removed.
                MessageBox.Show(
                    "No item was selected to be removed.",
                    this.Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                    );
            }
        }

        private void lvBrowser_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Ctrl+A selects the first item and then sends Home and Shift+End keystrokes so the
            // list's own range selection extends to every item.
            if (e.Control && e.KeyCode == Keys.A)
            {
                if (lvBrowser.Items.Count > 0)
                {
                    lvBrowser.Focus();
                    lvBrowser.Items[0].Selected = true;
                    SendKeys.Send("{HOME}");
                    SendKeys.Send("+{END}");
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                // Delete key removes the selection just as the button and menu do.
                RemoveItems();
            }
        }

        private void lvBrowser_DragEnter(object sender, DragEventArgs e)
        {
            // Gray background is drop feedback; DragLeave and DragDrop set it back to white.
            lvBrowser.BackColor = System.Drawing.Color.LightGray;
            // Only Explorer-style file drops are accepted, as a copy; anything else shows the
            // no-drop effect.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        private void lvBrowser_DragLeave(object sender, EventArgs e)
        {
            lvBrowser.BackColor = Color.White;
        }

        private void lvBrowser_DragDrop(object sender, DragEventArgs e)
        {
            lvBrowser.BackColor = Color.White;

            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);        

                // Each dropped path goes through the normal add path, so duplicates warn and each
                // addition refreshes totals.
                foreach(string file in files)
                {                        
                    if (File.Exists(file))                      
                        this.AddFiles(file);

                    else if (Directory.Exists(file))
                        this.AddFolders(file);

                }                

            }
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenItem();
        }

        private void lvBrowser_DoubleClick(object sender, EventArgs e)
        {
            OpenItem();
            
        }

        /// <summary>
        /// Opens each selected path with its associated program via Process.Start; a Win32Exception
        /// is reported as no associated application and the loop moves on to the next item.
        /// </summary>
        private void OpenItem()
        {
            // This function opens an item on the ListView Control.

            if (lvBrowser.SelectedItems.Count > 0)
            {                
                foreach (ListViewItem element in lvBrowser.SelectedItems)
                {
                    try
                    {
                        System.Diagnostics.Process.Start(element.SubItems[1].Text);                    
                    }
                    catch (System.ComponentModel.Win32Exception)
                    {
                        MessageBox.Show(
                            "No application is associated to open " + Path.GetFileName(element.SubItems[1].Text) + 
                            ". " + "ZenraTro was not able to open the said file.",
                            this.Text,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error
                            );
                    }
                }
            }
            else
            {
                // Selection is null.
                MessageBox.Show(
                    "No item was selected to be opened.",
                    this.Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                    );
            }
        }

        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (lvBrowser.SelectedItems.Count > 0)
            {

                foreach (ListViewItem element in lvBrowser.SelectedItems)
                {
                    // cbSize must hold the marshalled struct size, and the INVOKEIDLIST mask with
                    // the "properties" verb makes ShellExecuteEx show the shell Properties dialog
                    // for the path.
                    SHELLEXECUTEINFO structure = new SHELLEXECUTEINFO();
                    structure.cbSize = Marshal.SizeOf(structure);
                    structure.fMask = SEE_MASK_INVOKEIDLIST;
                    structure.lpVerb = "properties";
                    structure.lpFile = element.SubItems[1].Text;
                    ShellExecuteEx(ref structure);
                }
            }
            else
            {
                // Selection is null.
                MessageBox.Show(
                    "No item was selected.",
                    this.Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                    );
            }
        }

        /// <summary>
        /// The size label divides the KB total by 1000 and calls it MB, e.g. 2,048.00 KB shows
        /// "2.05 MB"; file and folder counts come from Packager over the listed paths.
        /// </summary>
        private void RefreshCounts()
        {
            lblTSize.Text = string.Format("{0:n}", this.GetTotalSize() / 1000.0) + " MB";
            try
            {
                Packager Packager = new Packager();
                Packager.GetTotalElements(this.LVItemsToStringArray(lvBrowser));
                lblTFiles.Text = Packager.TotalFiles.ToString();
                lblTFolders.Text = Packager.TotalFolders.ToString();
            }
            catch (CaldadorException)
            {
                MessageBox.Show(
                    "Failed to get item count. Please close the application and try again.",
                    this.Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                    );
            }

        }

        /// <summary>
        /// Sums the Size column back into a KB number by removing group separators and the " KB"
        /// suffix, e.g. "1,205.63 KB" and "512.00 KB" give 1717.63; an empty list gives 0.
        /// </summary>
        private double GetTotalSize()
        {
            double Size = 0;
            string element = null;
            foreach (ListViewItem item in lvBrowser.Items)
            {
                element = item.SubItems[2].Text;
                element = element.Replace(CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator, "");
                element = element.Replace(" KB", "");
                Size += Double.Parse(element);
            }

            return Size;
        }

        /// <summary>
        /// Returns the full path column of each item in the list's current display order.
        /// </summary>
        private string[] LVItemsToStringArray(ListView LV)
        {
            string[] returnvalue = new string[LV.Items.Count];
            for (int i = 0; i < returnvalue.Length; i++)
            {
                returnvalue[i] = LV.Items[i].SubItems[1].Text;
            }

            return returnvalue;
        }

        private void cmdAddFiles_Click(object sender, EventArgs e)
        {
            if (openFD.ShowDialog() == DialogResult.OK)
            {
                // BeginUpdate/EndUpdate suspends repainting while several files are added from one
                // multi-select dialog.
                lvBrowser.BeginUpdate();
                foreach (string element in openFD.FileNames)
                {
                    this.AddFiles(element);
                }
                lvBrowser.EndUpdate();

            }
               
        }

        private void cmdAddFolders_Click(object sender, EventArgs e)
        {
            if (openFolder.ShowDialog() == DialogResult.OK)
            {                                            
                // The folder dialog picks one folder per use, added as a single item.
                this.AddFolders(openFolder.SelectedPath);         
             }
        }

        private void cmdRemoveItem_Click(object sender, EventArgs e)
        {
            this.RemoveItems();
        }

        private void cmdClearBrowser_Click(object sender, EventArgs e)
        {
            // Clear all items in the ListView control.
            lvBrowser.Items.Clear();

            // Refresh totals.
            this.RefreshCounts();
        }

        /// <summary>
        /// Checks run in order: the 2000 "MB" hard limit, an empty list, the 200 "MB" warning, then
        /// attributes; only when all pass are paths stored and the next form shown.
        /// </summary>
        private void cmdNext_Click(object sender, EventArgs e)
        {
            // Uses the same /1000 scale as the size label, e.g. 2,048,000 KB gives 2048 and is
            // refused.
            if (this.GetTotalSize() / 1000.0 >= 2000)
            {
                MessageBox.Show(
                    "ZenraTro is only designed to work with file(s) that does not exceed 2 Gigabytes.",
                    this.Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                    );
                return;
            }

            if (lvBrowser.Items.Count > 0)
            {               
                // Between 200 and 2000 the user may proceed anyway; answering No returns with the
                // list unchanged.
                if (this.GetTotalSize() / 1000.0 >= 200)
                {
                    DialogResult buttonpressed = 
                        MessageBox.Show(
                            "The total size of the file(s) to be locked exceeds the safety margin of 200 Megabytes." + Environment.NewLine +
                            "It is likely that your system or the application will not be able to handle the load." + Environment.NewLine +
                            "It is highly recommended that you decrease number of file(s) to be locked before proceeding." + Environment.NewLine +
                            Environment.NewLine + "Do you still wish to proceed without making any changes?",
                            this.Text,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Warning
                            );                    

                    if (buttonpressed == DialogResult.No)
                        return;
                }

                //Perform preliminary checking. The program shall not continue if a single file or folder is found to be a system or read-only file.

                if (this.isAllWritable() == false)
                    return;

                // Proceed with the preparation of Flaxorization
                _Entropy = new EncryptionEntropy();
                // Captures the listed paths at this moment, in display order; later list edits do
                // not change this array.
                _Entropy.ElementsPath = this.LVItemsToStringArray(lvBrowser);
        
                frmCaldadorValidator frmCaldadorValidator = new frmCaldadorValidator(this);

                // Hiding rather than closing skips the exit prompt in FormClosing and keeps this
                // form and its Entropy alive for frmCaldadorValidator.
                this.Hide();
                frmCaldadorValidator.Show();
            }
            else
            {
                MessageBox.Show(
                    "You must add at least a single file to the file browser to proceed.",
                    this.Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                    );
                return;

            }
        }

        private void frmFileBrowser_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult buttonpressed = 
                MessageBox.Show(
                    "Do you really want to exit this application?",
                    this.Text,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question
                    );

            // On Yes, SingletonController.Cleanup runs before the form is disposed; on No the
            // close is cancelled and the form stays open.
            if (buttonpressed == DialogResult.Yes)
            {
                SingletonController.Cleanup();
                Dispose();
            }
            else
                e.Cancel = true;
        }

        private void cmdHelp_Click(object sender, EventArgs e)
        {
            // Cursor.Position is in screen coordinates, which ContextMenuStrip.Show expects for
            // this overload.
            HelpMenu.Show(Cursor.Position); 
        }

        private void aboutZenraTroToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            AboutBox AboutBox = new AboutBox();
            AboutBox.ShowDialog(this);
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {                    
            // The help file must sit beside the executable under that exact name; it opens at the
            // topic for locking data.
            if(File.Exists(Application.StartupPath + @"\" + "Caldador Technologies.chm"))
                Help.ShowHelp(this, Application.StartupPath + @"\" + "Caldador Technologies.chm", HelpNavigator.Topic, @"Locking your sensitive data.htm");
            else
            {
                MessageBox.Show(
                    "The help documentation associated with ZenraTro was not found.",
                    this.Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                    );
            }                 
           
        }

        private void frmFileBrowser_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on for this form, so F1 reaches this handler even when a child control
            // has focus.
            if (e.KeyCode == Keys.F1)
            {
                helpToolStripMenuItem_Click(this, e);
            }
        }        


    }
}
