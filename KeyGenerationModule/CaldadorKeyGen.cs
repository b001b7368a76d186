/*
 * Derives a 32-byte AES key from three inputs: a Base64 value on the third line of CaldadorKey.crt
 * at the root of the given drive, the password, and a salt from the caller. ExtractEHCFS reads and
 * checks that value, and GenerateKey feeds it together with the password into PBKDF2. Both report
 * their steps through KeyGenerationProgress.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using Caldador.Exceptions;

namespace Caldador.KeyGenerationModule
{
    public class CaldadorKeyGen
    {
        #region Events
        public delegate void KeyGenerationProgressHandler(object sender, string UpdateMessage);

        public event KeyGenerationProgressHandler KeyGenerationProgress;
        #endregion

        #region Class Properties
        /// <summary>
        /// This is the PBKDF2 iteration count; changing it changes every derived key.
        /// </summary>
        private const int ITERATIONS = 1000;
        private string _Drive = null;
        private string _Password = null;

        public CaldadorKeyGen(string Drive) : this(Drive, null) { }

        public CaldadorKeyGen(string Drive, string Password)
        {
            _Drive = Drive;
            _Password = Password;
        }
        #endregion

        #region Key Generation Methods
        // \brief Reads the EHCFS (the third line) of the Caldador Key's certificate file.
        // \exception Caldador.Exceptions.CaldadorException Thrown if the certificate file cannot be read.
        public string ExtractEHCFS()
        {
            try
            {
                OnKeyGenerationProgress("<KeyGen> Extracting EHCFS from " + _Drive + "\\CaldadorKey.crt...");
                // Index 2 is the third line, so a file with fewer lines throws. The value must
                // decode from Base64 to exactly 32 bytes.
                string EHCFS = File.ReadAllLines(_Drive + "\\" + "CaldadorKey.crt")[2].Trim();
                if (Convert.FromBase64String(EHCFS).Length != 32)
                    throw new CaldadorException("The EHCFS is not a SHA-256 hash.");
                return EHCFS;
            }
            catch (Exception ex)
            {
                // This also catches its own length error, so every failure reaches the caller
                // wrapped with this message.
                throw new CaldadorException("Failed to extract the EHCFS from the Caldador Key's certificate file.", ex);
            }
        }

        // \brief Derives the 256-bit AES key from the Caldador Key's EHCFS, the password and the salt.
        public byte[] GenerateKey(byte[] Salt)
        {
            // This call sits outside the try, so its exception passes up as it is instead of being
            // wrapped as a key-generation failure.
            string EHCFS = ExtractEHCFS();
            try
            {
                OnKeyGenerationProgress("<KeyGen> Deriving the 256-bit Cryptographic Key from the EHCFS, the password and the salt...");
                // This uses the Rfc2898DeriveBytes default of HMAC-SHA1, so the same EHCFS,
                // password and salt always give the same key. A null salt, or one under 8 bytes,
                // throws and is wrapped. With no password, EHCFS + null is the EHCFS alone.
                Rfc2898DeriveBytes Deriver = new Rfc2898DeriveBytes(Encoding.UTF8.GetBytes(EHCFS + _Password), Salt, ITERATIONS);
                byte[] Key = Deriver.GetBytes(32);
                OnKeyGenerationProgress("<KeyGen> Cryptographic Key generated.");
                return Key;
            }
            catch (Exception ex)
            {
                throw new CaldadorException("Failed to generate the Cryptographic Key.", ex);
            }
        }
        #endregion

        #region Event Invocations
        protected void OnKeyGenerationProgress(string UpdateMessage)
        {
            if (KeyGenerationProgress != null)
                KeyGenerationProgress(this, UpdateMessage);
        }
        #endregion
    }
}
