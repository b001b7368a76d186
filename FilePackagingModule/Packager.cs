/*
 * Moves files and folders into a staging folder beside the output path, zips that folder into the
 * output path with SharpZipLib's FastZip, and can unzip the archive back into the folder or move
 * the elements back to where they came from. OutputPath must be set first, because every operation
 * takes the staging folder from it: "C:\out\pack.zip" gives "C:\out\pack". GetTotalElements fills
 * _TFiles, and the move and pack progress percentages divide the running counters _TotalMoved and
 * _TotalProcessed by it. Text goes out through PackagerLogProgress and numeric progress through
 * WorkProgress, and any exception is rethrown wrapped in a CaldadorException.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using Caldador.Exceptions;

namespace Caldador.FilePackagingModule
{
    public class Packager
    {
        #region delegates
        /// <summary>
        /// Receives each free-text log line that OnPackagerLogProgress raises.
        /// </summary>
        public delegate void PackagerLogProgressHandler(object sender,
            string UpdateMessage);

        /// <summary>
        /// Receives stage and total percentages; callers pass -1 in whichever of the two they are
        /// not reporting.
        /// </summary>
        public delegate void WorkProgressHandler(object sender,
            WorkProgressEventArgs e);

        #endregion

        #region event handlers
        public event PackagerLogProgressHandler PackagerLogProgress = null;
        public event WorkProgressHandler WorkProgress = null;

        #endregion

        #region constructor

        public Packager()
        {
            // Both counters start at 1 because each is read as the 1-based number of the item
            // being handled before it is incremented.
            _TotalMoved = 1;
            _TotalProcessed = 1;
        }

        public Packager(string OutputPath)
        {
            _OutputPath = OutputPath;
            _TotalMoved = 1;
            _TotalProcessed = 1;
        }

        #endregion

        #region public properties
        /// <summary>
        /// Archive path, and also the source of the staging folder name (directory plus file name
        /// without extension).
        /// </summary>
        private string _OutputPath = null;
        public string OutputPath
        {
            get
            {
                return _OutputPath;
            }
            set
            {
                _OutputPath = value;
            }
        }

        /// <summary>
        /// Number of files (not folders) found by the last count; the progress math divides by this
        /// value.
        /// </summary>
        private int _TFiles = 0;
        public int TotalFiles
        {
            get
            {
                return _TFiles;
            }
        }

        /// <summary>
        /// Counts only the top-level directories passed to GetTotalElements, not nested ones.
        /// </summary>
        private int _TFolders = 0;
        public int TotalFolders
        {
            get
            {
                return _TFolders;
            }
        }

        /// <summary>
        /// Minimum gap between WorkProgress updates in MoveElements, also handed to FastZip to
        /// throttle its Progress callback.
        /// </summary>
        private TimeSpan _ProgressInterval = TimeSpan.FromMilliseconds(500);
        public TimeSpan ProgressInterval
        {
            get
            {
                return _ProgressInterval;
            }
            set
            {
                _ProgressInterval = value;
            }
        }

        #endregion
        private int _TotalMoved = 1;
        private int _TotalProcessed = 1;
        #region file packager methods
        /// <summary>
        /// Expects OutputPath to be set; creates the staging folder, then recounts so that _TFiles
        /// matches the elements being moved.
        /// </summary>
        public void MoveElements(string[] ElementsPath)
        {
            try
            {

                OnPackagerLogProgress("<Packager-MoveElements> Moving Elements for consumption...");
                // Reset so that a second call on the same instance restarts the percentage at the
                // first element.
                _TotalMoved = 1;
                string folderName = Path.GetFileNameWithoutExtension(_OutputPath);
                string folderPath = Path.GetDirectoryName(_OutputPath) + "\\" + folderName;
                Directory.CreateDirectory(folderPath);

                GetTotalElements(ElementsPath);

                DateTime LastUpdate = DateTime.Now;

                // Paths that are neither an existing directory nor an existing file are skipped
                // without notice.
                foreach (string s in ElementsPath)
                {
                    if (Directory.Exists(s))
                        transferDirectory(s, folderPath + "\\" + Path.GetFileName(s));

                    else if (File.Exists(s))
                    {
                        File.Move(s, folderPath + "\\" + Path.GetFileName(s));
                        OnPackagerLogProgress("<Packager-MoveElements> Moved " + s + " to " + _OutputPath);
                        // Post-increment uses the current 1-based count, so with _TFiles = 4 the
                        // first moved file gives 1 / 4 * 100 = 25.
                        double TotalProgress = (double)_TotalMoved++ / _TFiles * 100;
                        // Only top-level files reach this throttled report; files inside moved
                        // directories advance _TotalMoved but raise no WorkProgress.
                        if (DateTime.Now - LastUpdate > _ProgressInterval)
                        {
                            LastUpdate = DateTime.Now;
                            OnWorkProgress(0, TotalProgress);
                        }
                    }

                }

                OnPackagerLogProgress("<Packager-MoveElements> File and Directory Tranfer Done! Ready For Compression.");

            }

            catch (Exception ex)
            {
                throw new CaldadorException("Failed to move elements.", ex);
            }

        }



        /// <summary>
        /// Reverses MoveElements: each original path is mapped to the same name inside the staging
        /// folder and moved back to the original parent directory.
        /// </summary>
        public void RollBackElements(string[] ElementsPath)
        {
            try
            {
                string folderName = Path.GetFileNameWithoutExtension(_OutputPath);
                string folderPath = Path.GetDirectoryName(_OutputPath) + "\\" + folderName;

                DateTime LastUpdate = DateTime.Now;

                foreach (string s in ElementsPath)
                {
                    // The check runs against the staged copy, since the original location no
                    // longer holds the element after a move.
                    if (Directory.Exists(folderPath + "\\" + Path.GetFileName(s)))
                    {
                        string backDir = Path.GetDirectoryName(s);
                        string filename = Path.GetFileName(s);
                        transferDirectory(folderPath + "\\" + filename, backDir + "\\" + filename);
                        
                    }

                    else if (File.Exists(folderPath + "\\" + Path.GetFileName(s)))
                    {
                        string backDir = Path.GetDirectoryName(s);
                        string filename = Path.GetFileName(s);
                        File.Move(folderPath + "\\" + filename, backDir + "\\" + filename);
                        OnPackagerLogProgress("<Packager-RollBackElements> Rollbacked " + folderPath+ "\\" + filename + " to " + backDir + "\\" + filename);
                    }

                }

                OnPackagerLogProgress("<Packager-RollBackElements> Elements have been sucessfully restored.");

            }

            catch (Exception ex)
            {
                throw new CaldadorException("Failed to roll back elements.", ex);
            }

        }

        /// <summary>
        /// Moves a directory tree one file at a time, recursing into subdirectories, and deletes
        /// each source directory only once it is left empty.
        /// </summary>
        private void transferDirectory(String Src, String Dst)
        {
            OnPackagerLogProgress("<Packager> - Transfering Directories to " + Dst + "...");
            String[] Files;
            // A trailing separator is added so that child names can be appended directly to Dst.
            if (Dst[Dst.Length - 1] != Path.DirectorySeparatorChar)
                Dst += Path.DirectorySeparatorChar;
            if (!Directory.Exists(Dst))
            {
                OnPackagerLogProgress("<Packager> - Creating Directory " + Src + "...");
                Directory.CreateDirectory(Dst);
            }
            Files = Directory.GetFileSystemEntries(Src);

            foreach (String Element in Files)
            {
                if (Directory.Exists(Element))
                    transferDirectory(Element, Dst + Path.GetFileName(Element));
                else
                {
                    File.Move(Element, Dst + Path.GetFileName(Element));
                    OnPackagerLogProgress("<Packager-MoveElements> Moved " + Element + " to " + _OutputPath);

                    // Guards the "out of" message for the case where no count was taken; the
                    // counter is advanced only inside this message.
                    if (_TFiles != 0)
                        OnPackagerLogProgress("<Packager-MoveElements> - Moved " + _TotalMoved++ + " out of " + _TFiles);
                }
            }


            // Listed again after the moves, so the directory is removed only when nothing remained
            // in it.
            if (Directory.GetFileSystemEntries(Src).Length == 0)
            {
                OnPackagerLogProgress("<Packager-MoveElements> - Deleting Directory " + Src + "...");
                Directory.Delete(Src);
            }
        }

        /// <summary>
        /// Sets _TFiles and _TFolders; for example, one folder holding three files at any depth
        /// plus one loose file gives 4 and 1.
        /// </summary>
        public void GetTotalElements(string[] ElementsPath)
        {
            try
            {
                OnPackagerLogProgress("<Packager> - Getting total number of Elements...");
                int ToBeMoved = 0;
                int Folders = 0;

                foreach (string s in ElementsPath)
                {
                    if (Directory.Exists(s))
                    {
                        ToBeMoved += CountDirElements(new DirectoryInfo(s));
                        Folders++;
                    }
                    else if (File.Exists(s))
                        ToBeMoved++;
                }
                _TFiles = ToBeMoved;
                _TFolders = Folders;
            }

            catch (Exception ex)
            {
                throw new CaldadorException("Failed to get the total number of elements.", ex);
            }

        }

        /// <summary>
        /// Returns the number of files under the folder at every depth; subdirectories themselves
        /// add nothing to the count.
        /// </summary>
        public static int CountDirElements(DirectoryInfo theFolderPath)
        {
            try
            {
                int ContainedElementsCount = 0;
                FileInfo[] files = theFolderPath.GetFiles();

                foreach (FileInfo file in files)
                    ContainedElementsCount++;

                DirectoryInfo[] directories = theFolderPath.GetDirectories();

                foreach (DirectoryInfo directory in directories)
                    ContainedElementsCount += CountDirElements(directory);

                return ContainedElementsCount;
            }

            catch (Exception ex)
            {
                throw new CaldadorException("Failed to count the items in the directory.", ex);
            }
        }

        /// <summary>
        /// Adds up file lengths in bytes through every subdirectory.
        /// </summary>
        public static long GetElementSize(DirectoryInfo theFolderPath)
        {
            try
            {
                long ContainedElementsSize = 0;
                FileInfo[] files = theFolderPath.GetFiles();

                foreach (FileInfo file in files)
                    ContainedElementsSize += file.Length;

                DirectoryInfo[] directories = theFolderPath.GetDirectories();

                foreach (DirectoryInfo directory in directories)
                    ContainedElementsSize += GetElementSize(directory);

                return ContainedElementsSize;
            }

            catch (Exception ex)
            {
                throw new CaldadorException("Failed to get the total element size of the directory.", ex);
            }

        }

        /// <summary>
        /// Zips the whole staging folder into OutputPath, recursing into subfolders with no file or
        /// directory filter.
        /// </summary>
        public void PackFiles()
        {
            try
            {
                OnPackagerLogProgress("<Packager-PackFiles> - Initializing Packer via FastZip...");
                _TotalProcessed = 1;
                //delegates and zip/unzip functions
                FastZipEvents ZipFileDelegates = new FastZipEvents();
                // FastZip raises these callbacks during the scan, and they drive both the log and
                // the progress events.
                ZipFileDelegates.ProcessDirectory += Pack_ProcessDirectory;
                ZipFileDelegates.ProcessFile = new ProcessFileHandler(Pack_ProcessFile);
                ZipFileDelegates.Progress = new ProgressHandler(Pack_ShowProgress);
                ZipFileDelegates.ProgressInterval = _ProgressInterval;
                FastZip ZipFile = new FastZip(ZipFileDelegates);
                ZipFile.CreateEmptyDirectories = true;
                ZipFile.RestoreAttributesOnExtract = true;
                ZipFile.RestoreDateTimeOnExtract = true;


                //get file path
                string folderName = Path.GetFileNameWithoutExtension(_OutputPath);
                string folderPath = Path.GetDirectoryName(_OutputPath) + "\\" + folderName;

                // Recounts from the staging folder's contents, since _TFiles may differ from what
                // MoveElements counted.
                GetTotalElements(Directory.GetFileSystemEntries(folderPath));
                ZipFile.CreateZip(_OutputPath, folderPath, true, (string)null, null);
            }

            catch (Exception ex)
            {
                throw new CaldadorException("Failed to successfully pack the files.", ex);
            }

        }

        /// <summary>
        /// Reports the share of files handled so far, counting the current one: the second of four
        /// gives 50.
        /// </summary>
        private void Pack_ProcessFile(object sender, ScanEventArgs e)
        {
            OnPackagerLogProgress("<Packager-PackFiles> Packing " + Path.GetFileName(e.Name));

            OnWorkProgress(-1, ((double)_TotalProcessed / _TFiles) * 100);
            _TotalProcessed++;

        }

        private void Pack_ProcessDirectory(object sender, DirectoryEventArgs e)
        {
            // Only directories with no matching files are reported, and they do not advance
            // _TotalProcessed.
            if (!e.HasMatchingFiles)
            {
                OnPackagerLogProgress("<Packager-PackFiles> Packing " + Path.GetDirectoryName(e.Name));

                OnWorkProgress(-1, ((double)_TotalProcessed / _TFiles) * 100);
            }
        }

        /// <summary>
        /// Gives FastZip's per-file percentage as the stage value and logs completion only when
        /// that file reaches 100 and every counted file has passed through Pack_ProcessFile.
        /// </summary>
        private void Pack_ShowProgress(object sender, ProgressEventArgs e)
        {
            OnWorkProgress(e.PercentComplete, -1);

            if (e.PercentComplete == 100 && _TotalProcessed - 1 == _TFiles)
                OnPackagerLogProgress("<Packager-PackFiles> Packaging Done. Ready for AES Encryption.");

        }

        /// <summary>
        /// Extracts the archive at OutputPath into the staging folder, overwriting any existing
        /// files.
        /// </summary>
        public void UnpackFiles()
        {
            try
            {
                _TotalProcessed = 1;
                //delegates and zip/unzip functions
                FastZipEvents ZipFileDelegates = new FastZipEvents();
                ZipFileDelegates.ProcessDirectory += Unpack_ProcessDirectory;
                ZipFileDelegates.ProcessFile = new ProcessFileHandler(Unpack_ProcessFile);
                ZipFileDelegates.Progress = new ProgressHandler(Unpack_ShowProgress);
                ZipFileDelegates.ProgressInterval = _ProgressInterval;
                FastZip ZipFile = new FastZip(ZipFileDelegates);
                ZipFile.CreateEmptyDirectories = true;
                ZipFile.RestoreAttributesOnExtract = true;
                ZipFile.RestoreDateTimeOnExtract = true;

                //unpacking overwrite handling
                FastZip.Overwrite UpMode = FastZip.Overwrite.Always;

                //get file path and create folder
                string folderName = Path.GetFileNameWithoutExtension(_OutputPath);
                string folderPath = Path.GetDirectoryName(_OutputPath) + "\\" + folderName;
                Directory.CreateDirectory(folderPath);

                // Here _TFiles becomes the archive's entry count rather than a count of files on
                // disk; the reader is disposed before extraction opens the archive again.
                using (ICSharpCode.SharpZipLib.Zip.ZipFile ZipFileCount = new ICSharpCode.SharpZipLib.Zip.ZipFile(_OutputPath))
                {
                    _TFiles = (int)ZipFileCount.Count;
                }

                ZipFile.ExtractZip(_OutputPath, folderPath, UpMode, null, null, null, true);

            }

            catch (Exception ex)
            {
                throw new CaldadorException("Failed to sucessfully unpack the files.", ex);
            }

        }

        private void Unpack_ProcessFile(object sender, ScanEventArgs e)
        {
            OnPackagerLogProgress("<Packager-UnpackFiles> Unpacking " + Path.GetFileName(e.Name));

            // The percentage is taken before the increment, in the same way as Pack_ProcessFile.
            OnWorkProgress(-1, ((double)_TotalProcessed / _TFiles) * 100);
            _TotalProcessed++;

        }

        private void Unpack_ProcessDirectory(object sender, DirectoryEventArgs e)
        {
            if (!e.HasMatchingFiles)
            {
                OnPackagerLogProgress("<Packager-UnpackFiles> Unpacking " + Path.GetDirectoryName(e.Name));

                OnWorkProgress(-1, ((double)_TotalProcessed / _TFiles) * 100);
            }
        }

        /// <summary>
        /// Opens the archive on each callback to read the entry's uncompressed size: 512 of 2048
        /// bytes processed gives a stage value of 25.
        /// </summary>
        private void Unpack_ShowProgress(object sender, ProgressEventArgs e)
        {
            ZipFile ZipFileCount = new ZipFile(_OutputPath);
            long ElementSize = ZipFileCount.GetEntry(e.Name).Size;

            double Progress = ((double)e.Processed / ElementSize) * 100;
            OnWorkProgress(Progress, -1);

            // Exact equality with 100 holds only when Processed equals the entry size.
            if (Progress == 100 && _TotalProcessed - 1 == _TFiles)
                OnPackagerLogProgress("<Packager-UnpackFiles> Unpacking Done.");

            ZipFileCount.Close();
        }

        #endregion

        #region event method callers
        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        protected void OnPackagerLogProgress(string UpdateMessage)
        {
            if (this.PackagerLogProgress != null)
            {
                this.PackagerLogProgress(this, UpdateMessage);
            }
        }

        /// <summary>
        /// Allocates the event arguments only when there is a subscriber; Stage is never set here
        /// and stays at its default.
        /// </summary>
        protected void OnWorkProgress(double StageProgress, double TotalProgress)
        {
            if (this.WorkProgress != null)
            {
                WorkProgressEventArgs WPE = new WorkProgressEventArgs();
                WPE.StageProgress = StageProgress;
                WPE.TotalProgress = TotalProgress;
                this.WorkProgress(this, WPE);
            }
        }


        #endregion
    }
}
