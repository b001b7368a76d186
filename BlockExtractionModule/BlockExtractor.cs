/*
 * Reads a ciphertext file whole, cuts it into 4 KB blocks and sends each block at random to either
 * the lock file or the key file. Each side keeps the positions of the blocks it got (its IMAP) in
 * ascending order, next to the blocks in the same order, so that BlockFusioner can rebuild the
 * original order by merging the two lists. The salt and plaintext hash given to the constructor go
 * only into the key file. Progress goes out through two events: text messages, and a percentage
 * sent at most once per half second inside the block loop.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using Caldador.Exceptions;
using Caldador.Serializer;

namespace Caldador.BlockExtractionModule
{
    // Splits the AES ciphertext (.fct) into the lock file (.flk) and the key file (.fky).
    public class BlockExtractor
    {
        #region Events
        public delegate void BEMProgressHandler(object sender, string UpdateMessage);

        public event BEMProgressHandler BEMProgress;
        public delegate void WorkProgressHandler(object sender, double TotalProgress);

        public event WorkProgressHandler WorkProgress;
        #endregion

        #region Class Properties
        public const int BLOCKSIZE = 1024 * 4; // 4 KB
        private string _CiphertextPath = null;
        private string _LockPath = null;
        private string _KeyPath = null;
        private byte[] _RandomSalt = null;
        private byte[] _PlaintextHash = null;
        /// <summary>
        /// This is the least time between two WorkProgress updates in the block loop, so that a
        /// large file does not raise one event per block.
        /// </summary>
        private TimeSpan _ProgressInterval = TimeSpan.FromMilliseconds(500);

        public BlockExtractor(string CiphertextPath, string LockPath, string KeyPath, byte[] RandomSalt, byte[] PlaintextHash)
        {
            _CiphertextPath = CiphertextPath;
            _LockPath = LockPath;
            _KeyPath = KeyPath;
            _RandomSalt = RandomSalt;
            _PlaintextHash = PlaintextHash;
        }
        #endregion

        #region Extraction Methods
        public void PerformExtraction()
        {
            try
            {
                OnBEMProgress("<BEM> Reading Caldador Ciphertext File " + _CiphertextPath + "...");
                byte[] Ciphertext = File.ReadAllBytes(_CiphertextPath);
                // This rounds up so that a partial last block counts: 10000 bytes give (10000 +
                // 4095) / 4096 = 3 blocks. An empty file gives 0 blocks, and both output files
                // then hold empty arrays.
                int TotalBlocks = (Ciphertext.Length + BLOCKSIZE - 1) / BLOCKSIZE;

                OnBEMProgress("<BEM> Extracting " + TotalBlocks + " blocks at random into the Lock and Key arrays...");
                // Each block gets one random byte, and its parity picks the side. Each block
                // therefore lands in exactly one of the two files, with even odds.
                byte[] Share = new byte[TotalBlocks];
                new RNGCryptoServiceProvider().GetBytes(Share);
                List<int> LockIMAP = new List<int>(), KeyIMAP = new List<int>();
                List<byte[]> LockBlocks = new List<byte[]>(), KeyBlocks = new List<byte[]>();

                DateTime LastUpdate = DateTime.Now;
                for (int i = 0; i < TotalBlocks; i++)
                {
                    // The last block is cut to what remains: with 10000 bytes, block 2 starts at
                    // 8192 and holds 1808 bytes.
                    byte[] Block = new byte[Math.Min(BLOCKSIZE, Ciphertext.Length - i * BLOCKSIZE)];
                    Array.Copy(Ciphertext, i * BLOCKSIZE, Block, 0, Block.Length);
                    // An even byte sends the block to the key file and an odd byte to the lock
                    // file. Because i only rises, both index lists end up sorted, which the merge
                    // in BlockFusioner relies on.
                    if (Share[i] % 2 == 0)
                    {
                        KeyIMAP.Add(i);
                        KeyBlocks.Add(Block);
                    }
                    else
                    {
                        LockIMAP.Add(i);
                        LockBlocks.Add(Block);
                    }
                    if ((DateTime.Now - LastUpdate) > _ProgressInterval)
                    {
                        LastUpdate = DateTime.Now;
                        OnWorkProgress((double)i / TotalBlocks * 100);
                    }
                }
                // Mid-loop updates report i / TotalBlocks and stay below 100, so the final 100 is
                // sent here.
                OnWorkProgress(100);

                // The Hashtable keys written here are the ones BlockFusioner reads back, and
                // IMAP[j] is the original position of Blocks[j].
                Hashtable LockFile = new Hashtable();
                LockFile["Filename"] = Path.GetFileName(_LockPath);
                LockFile["IMAP"] = LockIMAP.ToArray();
                LockFile["Blocks"] = LockBlocks.ToArray();
                OnBEMProgress("<BEM> Writing " + LockBlocks.Count + " blocks to the Lock File " + _LockPath + "...");
                CaldadorSerializer.Serialize(_LockPath, LockFile);

                Hashtable KeyFile = new Hashtable();
                KeyFile["Filename"] = Path.GetFileName(_LockPath);
                KeyFile["IMAP"] = KeyIMAP.ToArray();
                KeyFile["Blocks"] = KeyBlocks.ToArray();
                // Only the key file carries the salt and the plaintext hash, and BlockFusioner
                // reads both from it.
                KeyFile["RandomSalt"] = _RandomSalt;
                KeyFile["PlaintextHash"] = _PlaintextHash;
                OnBEMProgress("<BEM> Writing " + KeyBlocks.Count + " blocks to the Key File " + _KeyPath + "...");
                CaldadorSerializer.Serialize(_KeyPath, KeyFile);

                OnBEMProgress("<BEM> Block Extraction Successful!");
            }
            catch (Exception ex)
            {
                // Any failure, from reading through serialization, is rethrown as one
                // CaldadorException with the cause inside. Because the lock file is written first,
                // a failure while writing the key file leaves the lock file already on disk.
                throw new CaldadorException("Failed to extract the Lock File and the Key File from the Caldador Ciphertext File.", ex);
            }
        }
        #endregion

        #region Event Invocations
        protected void OnBEMProgress(string UpdateMessage)
        {
            if (BEMProgress != null)
                BEMProgress(this, UpdateMessage);
        }

        protected void OnWorkProgress(double TotalProgress)
        {
            if (WorkProgress != null)
                WorkProgress(this, TotalProgress);
        }
        #endregion
    }
}
