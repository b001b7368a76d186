/*
 * Reverses BlockExtractor: it reads the lock file and the key file, checks that their index lists
 * together cover every position from 0 upward exactly once, puts the blocks back in index order
 * and writes them out as one ciphertext file. The key file must lie under the given drive.
 * Progress moves through five stages whose numbers feed WorkProgress. The salt, plaintext hash,
 * stored filenames and an optional SHA-1 of the output can be read through the properties only
 * after PerformFusion has run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using Caldador.Exceptions;
using Caldador.Serializer;

namespace Caldador.BlockFusionModule
{
    // Joins the blocks of the lock file (.flk) and the key file (.fky) back into the Caldador Ciphertext File (.fct).
    public class BlockFusioner
    {
        #region Events
        public delegate void BFMProgressHandler(object sender, string UpdateMessage);

        public event BFMProgressHandler BFMProgress;
        public delegate void WorkProgressHandler(object sender, WorkProgressEventArgs e);

        public event WorkProgressHandler WorkProgress;
        #endregion

        #region Class Properties
        private string _LockPath = null;
        private string _KeyPath = null;
        private string _OutputPath = null;
        private string _Drive = null;
        private string _LockFilename = null;
        private string _KeyFilename = null;
        private byte[] _RandomSalt = null;
        private byte[] _PlaintextHash = null;
        /// <summary>
        /// This is set only when PerformFusion is called with ReturnOutputHash true; otherwise it
        /// keeps its last value, which starts as null.
        /// </summary>
        private byte[] _OutputHash = null;
        private TimeSpan _ProgressInterval = TimeSpan.FromMilliseconds(500);

        public BlockFusioner(string LockPath, string KeyPath, string OutputPath, string Drive)
        {
            _LockPath = LockPath;
            _KeyPath = KeyPath;
            _OutputPath = OutputPath;
            _Drive = Drive;
        }

        public string LockFilename
        {
            get { return _LockFilename; }
        }

        public string KeyFilename
        {
            get { return _KeyFilename; }
        }

        public byte[] RandomSalt
        {
            get { return _RandomSalt; }
        }

        public byte[] PlaintextHash
        {
            get { return _PlaintextHash; }
        }

        public byte[] OutputHash
        {
            get { return _OutputHash; }
        }
        #endregion

        #region Fusion Methods
        public void PerformFusion(bool ReturnOutputHash)
        {
            try
            {
                OnWorkProgress(Stage.MERGE_LOCK_AND_KEY_ARRAYS, 0);
                // The drive is normalized to forward slashes with one trailing slash, so "E:\" and
                // "E:" both become "E:/". "E:\Caldador\x.fky" then passes the case-sensitive
                // prefix test.
                string Repository = _Drive.Replace('\\', '/').TrimEnd('/') + "/";
                if (!_KeyPath.Replace('\\', '/').StartsWith(Repository) || !File.Exists(_KeyPath))
                    throw new CaldadorException("The Key File " + _KeyPath + " was not found on the Caldador Key " + _Drive + ".");
                OnBFMProgress("<BFM> Reading the Lock File " + _LockPath + "...");
                Hashtable LockFile = (Hashtable)CaldadorSerializer.Deserialize(_LockPath);
                OnBFMProgress("<BFM> Reading the Key File " + _KeyPath + "...");
                Hashtable KeyFile = (Hashtable)CaldadorSerializer.Deserialize(_KeyPath);
                _LockFilename = (string)LockFile["Filename"];
                _KeyFilename = (string)KeyFile["Filename"];
                _RandomSalt = (byte[])KeyFile["RandomSalt"];
                _PlaintextHash = (byte[])KeyFile["PlaintextHash"];
                // These casts assume the layout that BlockExtractor writes. A value of the wrong
                // type, or a missing list, ends up in the general "damaged" exception.
                int[] LockIMAP = (int[])LockFile["IMAP"], KeyIMAP = (int[])KeyFile["IMAP"];
                byte[][] LockBlocks = (byte[][])LockFile["Blocks"], KeyBlocks = (byte[][])KeyFile["Blocks"];
                OnWorkProgress(Stage.MERGE_LOCK_AND_KEY_ARRAYS, 100);

                OnWorkProgress(Stage.MERGE_IMAPS, 0);
                OnBFMProgress("<BFM> Merging the Incremental Mapping Arrays...");
                // This is a two-pointer merge of the two ascending lists: it takes the lower head,
                // and takes the key side on a tie or when the lock list is used up. Position i
                // must then hold i. For example, lock {1,2} and key {0,3} give {0,1,2,3}, while
                // key {0,4} fails at block 3. Missing, repeated or out-of-range indexes all fail
                // this way.
                int[] MergedIMAP = new int[LockIMAP.Length + KeyIMAP.Length];
                for (int i = 0, l = 0, k = 0; i < MergedIMAP.Length; i++)
                {
                    if (k >= KeyIMAP.Length || (l < LockIMAP.Length && LockIMAP[l] < KeyIMAP[k]))
                        MergedIMAP[i] = LockIMAP[l++];
                    else
                        MergedIMAP[i] = KeyIMAP[k++];
                    if (MergedIMAP[i] != i)
                        throw new CaldadorException("The merged Incremental Mapping Array has a gap at block " + i + ".");
                }
                OnWorkProgress(Stage.MERGE_IMAPS, 100);

                OnWorkProgress(Stage.FORM_BINARY_SEARCH_TREE, 0);
                OnBFMProgress("<BFM> Forming the Binary Search Tree of " + MergedIMAP.Length + " blocks...");
                // Because the merge check passed, every index is unique and Tree.Add cannot meet a
                // duplicate key. A Blocks array shorter than its IMAP throws here and is reported
                // as damage.
                SortedDictionary<int, byte[]> Tree = new SortedDictionary<int, byte[]>();
                for (int i = 0; i < LockIMAP.Length; i++)
                    Tree.Add(LockIMAP[i], LockBlocks[i]);
                for (int i = 0; i < KeyIMAP.Length; i++)
                    Tree.Add(KeyIMAP[i], KeyBlocks[i]);
                OnWorkProgress(Stage.FORM_BINARY_SEARCH_TREE, 100);

                OnWorkProgress(Stage.PERFORM_TDCP, 0);
                OnBFMProgress("<BFM> Chaining the blocks top-down...");
                // SortedDictionary yields its values in ascending key order, so the chain holds
                // the blocks in their original positions.
                List<byte[]> Chain = new List<byte[]>(Tree.Values);
                OnWorkProgress(Stage.PERFORM_TDCP, 100);

                OnWorkProgress(Stage.PERFORM_CIPHERTEXT_CONVERSION, 0);
                OnBFMProgress("<BFM> Writing the Caldador Ciphertext File " + _OutputPath + "...");
                // FileMode.Create overwrites any existing file at the output path.
                using (FileStream OutputStream = new FileStream(_OutputPath, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    DateTime LastUpdate = DateTime.Now;
                    for (int i = 0; i < Chain.Count; i++)
                    {
                        OutputStream.Write(Chain[i], 0, Chain[i].Length);
                        if ((DateTime.Now - LastUpdate) > _ProgressInterval)
                        {
                            LastUpdate = DateTime.Now;
                            OnWorkProgress(Stage.PERFORM_CIPHERTEXT_CONVERSION, (double)i / Chain.Count * 100);
                        }
                    }
                }
                OnWorkProgress(Stage.PERFORM_CIPHERTEXT_CONVERSION, 100);

                if (ReturnOutputHash)
                {
                    OnBFMProgress("<BFM> Calculating for Output File Hash...");
                    // The whole output file is read back into memory to be hashed.
                    _OutputHash = new SHA1CryptoServiceProvider().ComputeHash(File.ReadAllBytes(_OutputPath));
                }
                OnBFMProgress("<BFM> Block Fusion Successful!");
            }
            catch (CaldadorException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new CaldadorException("Failed to join the Lock File and the Key File. Either file may be damaged.", ex);
            }
        }
        #endregion

        #region Event Invocations
        protected void OnBFMProgress(string UpdateMessage)
        {
            if (BFMProgress != null)
                BFMProgress(this, UpdateMessage);
        }

        /// <summary>
        /// Each of the five stages is worth a fifth of the total: (stage * 100 + StageProgress) /
        /// 5. So MERGE_IMAPS at 100 gives 40, and PERFORM_CIPHERTEXT_CONVERSION at 50 gives 90.
        /// </summary>
        protected void OnWorkProgress(Stage CurrentStage, double StageProgress)
        {
            if (WorkProgress != null)
            {
                WorkProgressEventArgs WPE = new WorkProgressEventArgs();
                WPE.Stage = (double)CurrentStage;
                WPE.StageProgress = StageProgress;
                WPE.TotalProgress = ((double)CurrentStage * 100 + StageProgress) / 5;
                WorkProgress(this, WPE);
            }
        }
        #endregion
    }
}
