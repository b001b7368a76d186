/*
 * Encrypts or decrypts one file into another with AES in CBC mode, using a base64 key that must
 * decode to 32 bytes, and records SHA-1 hashes of the input and, on request, of the output. The
 * constructor and the three-argument overloads validate the paths and key and store them in
 * private fields. The bool overloads then read those fields, stream the input through a
 * CryptoStream in 64 KB chunks, and set InputHash and OutputHash. Stage text goes out through
 * LogProgress, and a percentage throttled by ProgressInterval goes out through WorkProgress. Any
 * exception during a run is rethrown as CaldadorException with the original as the inner
 * exception.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using Caldador.Exceptions;

namespace Caldador.EncryptionModule
{
    /// <summary>
    /// Instances keep state between calls, so the hashes from the last run stay readable until
    /// another run replaces them.
    /// </summary>
    public class AES256
    {


        #region "Events"

        /// <summary>
        /// Size of each CryptoStream write; a 150,000-byte file is written as 65,536, 65,536 and
        /// 18,928 bytes.
        /// </summary>
        private const int BUFFERSIZE = 1024 * 64; // 64 KB
        public delegate void LogProgressHandler(object sender, string UpdateMessage);

        /// <summary>
        /// Raised with a text message at each stage of a run.
        /// </summary>
        public event LogProgressHandler LogProgress;
        public delegate void WorkProgressHandler(object sender, double TotalProgress);

        /// <summary>
        /// Raised with a percentage between 0 and 100.
        /// </summary>
        public event WorkProgressHandler WorkProgress;
        #endregion

        #region "Class Properties"


        string _InputPath = null;
        string _OutputPath = null;
        string _CryptographicKey = null;
        /// <summary>
        /// Set by every run that completes to the 20-byte SHA-1 of the input file's bytes.
        /// </summary>
        byte[] _InputHash = null;
        /// <summary>
        /// Set only when a run is asked for the output hash, otherwise it keeps its earlier value
        /// or null.
        /// </summary>
        byte[] _OutputHash = null;
        /// <summary>
        /// Minimum gap between WorkProgress events inside the copy loop; a smaller value raises
        /// more events.
        /// </summary>
        TimeSpan _ProgressInterval = TimeSpan.FromMilliseconds(500);

        public AES256(string InputPath, string OutputPath, string CryptographicKey)
        {
            OnLogProgress("<AES256> - Validating InputPath, OutputPath and CryptographicKey...");
            // Throws CaldadorException on a missing input file or a bad key, so a constructed
            // object holds an existing input path and a 32-byte key.
            ValidateInputs(InputPath, OutputPath, CryptographicKey);
        }

        public string InputPath
        {
            get { return _InputPath; }
            // Existence is checked only at assignment; a file deleted later fails when the run
            // opens it.
            set { if (File.Exists(value)) _InputPath = value; else throw new CaldadorException("File does not exist or InputPath Path is invalid."); }
        }

        public string OutputPath
        {
            get { return _OutputPath; }
            // Not checked here; the run creates the file or overwrites an existing one.
            set { _OutputPath = value; }
        }

        public string CryptographicKey
        {
            get { return _CryptographicKey; }
            set
            {
                try
                {
                    // The decoded key must be exactly 32 bytes; for example, a 44-character base64
                    // string ending in one '=' decodes to 32 bytes.
                    if (Convert.FromBase64String(value).Length != 32)
                        throw new CaldadorException("Cryptographic key must be 256-bit in length."); ;
                    _CryptographicKey = value;
                }
                catch (CaldadorException fx)
                {
                    // Kept as a separate catch so that the length error keeps its own message
                    // instead of falling into the general "Invalid Cryptographic Key." case below.
                    throw new CaldadorException(fx.Message);
                }
                catch (Exception ex)
                {
                    // Null or malformed base64 ends up here through the exceptions raised by
                    // Convert.FromBase64String.
                    throw new CaldadorException("Invalid Cryptographic Key.", ex);
                }


            }
        }

        public byte[] InputHash
        {
            get { return _InputHash; }
        }

        public byte[] OutputHash
        {
            get { return _OutputHash; }
        }

        public TimeSpan ProgressInterval
        {
            get { return _ProgressInterval; }
            set { _ProgressInterval = value; }
        }

        /// <summary>
        /// The fields are assigned in order, so a bad key throws after the new input and output
        /// paths have already been stored.
        /// </summary>
        private void ValidateInputs(string InputPath, string OutputPath, string CryptographicKey)
        {
            if (File.Exists(InputPath))
                _InputPath = InputPath;
            else
                throw new CaldadorException("File does not exist or InputPath Path is invalid.");
            _OutputPath = OutputPath;
            try
            {
                if (Convert.FromBase64String(CryptographicKey).Length != 32)
                    throw new CaldadorException("Cryptographic key must be 256-bit in length."); ;
                _CryptographicKey = CryptographicKey;
            }
            catch (CaldadorException fx)
            {
                throw new CaldadorException(fx.Message);
            }
            catch (Exception ex)
            {
                throw new CaldadorException("Invalid Cryptographic Key.", ex);
            }
        }
        #endregion

        #region "Encryption Methods"
        public void EncryptData(bool ReturnOutputHash)
        {
            try
            {
                OnLogProgress("<AES-Encrypt> Calculating Cryptographic Key and Initialization Vector...");
                byte[] _Key = Convert.FromBase64String(_CryptographicKey);
                byte[] _InitVector = new byte[16];

                // The IV is the first 16 bytes of the key, so decryption with the same key
                // rebuilds it and nothing extra is written to the output.
                Array.Copy(_Key, _InitVector, 16);


                OnLogProgress("<AES-Encrypt> Setting up RijndaelManaged Paramaters...");
                RijndaelManaged RijndaelCrypto = new RijndaelManaged();

                // Padding is left at the RijndaelManaged default (PKCS7), so ciphertext rounds up
                // to the next 16-byte multiple: 100 bytes become 112 and 16 bytes become 32.
                RijndaelCrypto.KeySize = 256;
                RijndaelCrypto.Mode = CipherMode.CBC;

                ICryptoTransform Encryptor = RijndaelCrypto.CreateEncryptor(_Key, _InitVector);

                OnLogProgress("<AES-Encrypt> Starting encryption process...");
                // FileShare.None keeps other openers off the input file until the run ends.
                using (FileStream InputStream = new FileStream(_InputPath, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    using (FileStream OutputStream = new FileStream(_OutputPath, FileMode.Create, FileAccess.Write, FileShare.None))
                    {

                        using (CryptoStream CS = new CryptoStream(OutputStream, Encryptor, CryptoStreamMode.Write))
                        {

                            // Collects the whole input so that it can be hashed after the loop;
                            // its memory use equals the file size.
                            byte[] InputBytes = new byte[InputStream.Length];
                            byte[] Buffer = new byte[BUFFERSIZE];

                            using (BinaryReader sr = new BinaryReader(InputStream))
                            {


                                int Offset = 0;
                                int BufferRemaining = (int)InputStream.Length;
                                DateTime LastUpdate = DateTime.Now;

                                while (sr.BaseStream.Position < sr.BaseStream.Length)
                                {
                                    int ReadSize = Math.Min(BufferRemaining, BUFFERSIZE);
                                    sr.Read(InputBytes, Offset, ReadSize);

                                    // Rewinding to Offset makes the next Read return the same
                                    // chunk into Buffer, because the Read above has already
                                    // advanced the stream past it.
                                    sr.BaseStream.Position = Offset;
                                    sr.Read(Buffer, 0, BUFFERSIZE);
                                    // Only ReadSize bytes are written, so leftover data in Buffer
                                    // from an earlier chunk never reaches the output.
                                    CS.Write(Buffer, 0, ReadSize);

                                    if ((DateTime.Now - LastUpdate) > _ProgressInterval)
                                    {
                                        LastUpdate = DateTime.Now;
                                        // Offset still counts only the earlier chunks, so in the
                                        // 150,000-byte example the third chunk reports
                                        // 131,072/150,000 ≈ 87.4%; 100 is sent only at the end.
                                        double TotalProgress = (((double)Offset / InputStream.Length) * 100);
                                        OnWorkProgress(TotalProgress);
                                    }
                                    Offset += ReadSize;
                                    BufferRemaining -= ReadSize;

                                }

                                sr.Close();
                                // Writes the last padded block before hashing. With an empty input
                                // the loop is skipped and encryption outputs one 16-byte padding
                                // block.
                                CS.FlushFinalBlock();

                                OnLogProgress("<AES-Encrypt> Encryption Process done...");
                                SHA1CryptoServiceProvider SHA1Provider = new SHA1CryptoServiceProvider();

                                OnLogProgress("<AES-Encrypt> Calculating for Input File Hash...");

                                // For encryption this is the plaintext hash; for decryption it is
                                // the ciphertext hash.
                                _InputHash = SHA1Provider.ComputeHash(InputBytes);

                            }
                        }
                    }
                }

                // This runs after the using blocks have closed, so the output file on disk is
                // complete when it is read back.
                if (ReturnOutputHash)
                {
                    OnLogProgress("<AES-Encrypt> Calculating for Output File Hash...");
                    SHA1CryptoServiceProvider SHA1Provider = new SHA1CryptoServiceProvider();
                    _OutputHash = SHA1Provider.ComputeHash(File.ReadAllBytes(_OutputPath));
                }

                OnLogProgress("<AES-Encrypt> AES256 Encryption Successful!");
                // The final 100 is reported only when every step has succeeded.
                OnWorkProgress(100);
            }
            catch (Exception ex)
            {
                throw new CaldadorException("Failed to encrypt supplied file using AES256 Encryption Standard.", ex);
            }


        }

        /// <summary>
        /// Replaces the stored paths and key, then runs without an output hash, so OutputHash keeps
        /// whatever value it had before.
        /// </summary>
        public void EncryptData(string InputPath, string OutputPath, string CryptographicKey)
        {
            ValidateInputs(InputPath, OutputPath, CryptographicKey);
            EncryptData(false);

        }
        #endregion
        #region "Decryption Methods"

        /// <summary>
        /// Mirrors EncryptData with a decryptor. A wrong key or a damaged input usually fails at
        /// FlushFinalBlock with a CryptographicException, which is then wrapped below.
        /// </summary>
        public void DecryptData(bool ReturnOutputHash)
        {
            try
            {
                OnLogProgress("<AES-Decrypt> Calculating Cryptographic Key and Initialization Vector...");
                byte[] _Key = Convert.FromBase64String(_CryptographicKey);
                byte[] _InitVector = new byte[16];

                Array.Copy(_Key, _InitVector, 16);


                OnLogProgress("<AES-Decrypt> Setting up RijndaelManaged Paramaters...");
                RijndaelManaged RijndaelCrypto = new RijndaelManaged();

                RijndaelCrypto.KeySize = 256;
                RijndaelCrypto.Mode = CipherMode.CBC;

                ICryptoTransform Decryptor = RijndaelCrypto.CreateDecryptor(_Key, _InitVector);

                OnLogProgress("<AES-Decrypt> Starting decryption process...");
                using (FileStream InputStream = new FileStream(_InputPath, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    using (FileStream OutputStream = new FileStream(_OutputPath, FileMode.Create, FileAccess.Write, FileShare.None))
                    {

                        using (CryptoStream CS = new CryptoStream(OutputStream, Decryptor, CryptoStreamMode.Write))
                        {

                            byte[] InputBytes = new byte[InputStream.Length];
                            byte[] Buffer = new byte[BUFFERSIZE];

                            using (BinaryReader sr = new BinaryReader(InputStream))
                            {


                                int Offset = 0;
                                int BufferRemaining = (int)InputStream.Length;
                                DateTime LastUpdate = DateTime.Now;

                                while (sr.BaseStream.Position < sr.BaseStream.Length)
                                {
                                    int ReadSize = Math.Min(BufferRemaining, BUFFERSIZE);
                                    sr.Read(InputBytes, Offset, ReadSize);

                                    sr.BaseStream.Position = Offset;
                                    sr.Read(Buffer, 0, BUFFERSIZE);
                                    CS.Write(Buffer, 0, ReadSize);

                                    if ((DateTime.Now - LastUpdate) > _ProgressInterval)
                                    {
                                        LastUpdate = DateTime.Now;
                                        double TotalProgress = (((double)Offset / InputStream.Length) * 100);
                                        OnWorkProgress(TotalProgress );
                                    }
                                    Offset += ReadSize;
                                    BufferRemaining -= ReadSize;

                                }

                                sr.Close();
                                CS.FlushFinalBlock();

                                OnLogProgress("<AES-Decrypt> Decryption Process done...");
                                SHA1CryptoServiceProvider SHA1Provider = new SHA1CryptoServiceProvider();

                                OnLogProgress("<AES-Decrypt> Calculating for Input File Hash...");

                                // This hashes the ciphertext, so decrypting a file yields an
                                // InputHash equal to the OutputHash from encrypting it.
                                _InputHash = SHA1Provider.ComputeHash(InputBytes);

                            }
                        }
                    }
                }

                if (ReturnOutputHash)
                {
                    OnLogProgress("<AES-Decrypt> Calculating for Output File Hash...");
                    SHA1CryptoServiceProvider SHA1Provider = new SHA1CryptoServiceProvider();
                    _OutputHash = SHA1Provider.ComputeHash(File.ReadAllBytes(_OutputPath));
                }

                OnLogProgress("<AES-Decrypt> AES256 Decryption Successful!");
                OnWorkProgress(100);
            }
            catch (IndexOutOfRangeException ex)
            {
                throw new CaldadorException("Failed to decrypt supplied file because of an Out-of-Memory error.", ex);
            }
            catch (Exception ex)
            {
                throw new CaldadorException("Failed to decrypt supplied file using AES256 Encryption Standard.", ex);
            }


        }

        public void DecryptData(string InputPath, string OutputPath, string CryptographicKey)
        {
            // Same as the encrypt overload: the state is replaced and OutputHash is left
            // unchanged.
            ValidateInputs(InputPath, OutputPath, CryptographicKey);
            DecryptData(false);

        }
        #endregion
        #region "Event Invocations"

        protected void OnLogProgress(string UpdateMessage)
        {
            // The null check skips raising when there are no subscribers; handlers run on the
            // calling thread, so a slow handler slows the copy loop.
            if (LogProgress != null)
            {
                LogProgress(this, UpdateMessage);
            }
        }

        protected void OnWorkProgress(double TotalProgress)
        {
            // Called from inside the copy loop and once more with 100 at the end of a successful
            // run.
            if (WorkProgress != null)
            {
                WorkProgress(this, TotalProgress);
            }
        }
        #endregion

    }
}
