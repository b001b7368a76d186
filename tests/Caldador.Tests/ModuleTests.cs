/*
 * Tests the Caldador modules directly, without forms: key creation on a drive, password-derived
 * keys, packaging, AES-256 encryption, and splitting ciphertext into a lock file and a key file
 * and joining it back. Drives are temporary folders that TestDrive lists in the USB device table,
 * so CaldadorKey and CaldadorKeyGen find a device for them. The lock-and-unlock test repeats by
 * hand the order of steps the two programs take. A change to any module therefore shows up as a
 * mismatch in the restored files or in the plaintext hash.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using Xunit;
using Caldador.Exceptions;
using Caldador.ZenlaZo;
using Caldador.KeyGenerationModule;
using Caldador.EncryptionModule;
using Caldador.FilePackagingModule;
using Caldador.BlockExtractionModule;
using Caldador.BlockFusionModule;
using Caldador.Serializer;

namespace Caldador.Tests
{
    public class ModuleTests
    {
        [Fact]
        public void Flaxorize_MakesACaldadorKeyThatValidatesOnlyItsPassword()
        {
            string Drive = TestDrive.CreateKey("Juan dela Cruz", "s3cret");

            // Flaxorize writes CaldadorKey.crt at the drive root with three lines once the end is
            // trimmed. It also creates the Caldador folder that later holds key files.
            Assert.Equal(3, File.ReadAllText(Path.Combine(Drive, "CaldadorKey.crt")).Trim().Split('\n').Length);
            Assert.True(Directory.Exists(Path.Combine(Drive, "Caldador")));
            CaldadorKey Key = new CaldadorKey(Drive);
            Assert.True(Key.isCaldadorKey());
            Assert.True(Key.isValidCrt());
            Assert.True(Key.VerifyDrive());
            Assert.Equal("Juan dela Cruz", Key.OwnersName);
            // The password check is case sensitive: a single letter in a different case is
            // refused.
            Assert.True(Key.ValidateKey("s3cret"));
            Assert.False(Key.ValidateKey("S3cret"));

            // Letters beyond ASCII stay what they are in the owner's name and the password.
            Key = new CaldadorKey(TestDrive.CreateKey("José Peña", "pässword"));
            Assert.Equal("José Peña", Key.OwnersName);
            Assert.True(Key.ValidateKey("pässword"));
            Assert.False(Key.ValidateKey("pëssword"));
        }

        [Fact]
        public void LockAndUnlockChain_GivesTheFilesBack()
        {
            string Drive = TestDrive.CreateKey("Juan", "s3cret");
            string Source = TestDrive.NewFolder(), Original = TestDrive.NewFolder(), Output = TestDrive.NewFolder();
            TestDrive.CreateElements(Original);
            string[] Elements = TestDrive.CreateElements(Source);

            TestDrive.Lock(Drive, "s3cret", Elements, Output + "\\secret.flk");
            // Packaging moves the elements out of their folder, so the originals are gone after
            // locking. The result is compared against Original, a second folder made with the same
            // content.
            Assert.False(File.Exists(Elements[0]));
            Assert.True(File.Exists(Drive + "\\Caldador\\secret.fky"));

            // Unlock, in the order BririRo runs it.
            BlockFusioner Fusioner = new BlockFusioner(Output + "\\secret.flk", Drive + "\\Caldador\\secret.fky", Output + "\\secret.fct", Drive);
            Fusioner.PerformFusion(false);
            // The names recorded in the lock and the key must agree; a difference is the mismatch
            // the second BririRo test expects.
            Assert.Equal(Fusioner.LockFilename, Fusioner.KeyFilename);
            // The same drive, password and salt derive the same key that encrypted the data, as
            // the repeat call in the key-generation test confirms.
            byte[] DKey = new CaldadorKeyGen(Drive, "s3cret").GenerateKey(Fusioner.RandomSalt);
            AES256 Decryptor = new AES256(Output + "\\secret.fct", Output + "\\secret.fpk", Convert.ToBase64String(DKey));
            Decryptor.DecryptData(true);
            // The hash of the decrypted output must equal the hash taken of the package before
            // encryption, which shows the derived key was right.
            Assert.Equal(Fusioner.PlaintextHash, Decryptor.OutputHash);
            new Packager(Output + "\\secret.fpk").UnpackFiles();

            TestDrive.AssertElementsEqual(Original, Path.Combine(Output, "secret"));
        }

        [Fact]
        public void UsbDeviceChecks_RefuseUnlistedDrivesAndUnusableSerials()
        {
            string Unlisted = TestDrive.NewFolder();
            // A folder missing from the device table is no USB device, so drive setup and the
            // serial check throw, while VerifyDrive only returns false.
            Assert.Throws<CaldadorException>(() => new CaldadorKey(Unlisted).InitializeDrive());
            Assert.Throws<CaldadorException>(() => new CaldadorKey(Unlisted).isSerializable());
            Assert.False(new CaldadorKey(Unlisted).VerifyDrive());

            // Each Create call appends a drive line with the given serial. The serial 0000 and an
            // empty serial are refused, while a mixed letters-and-digits serial is accepted.
            Assert.False(new CaldadorKey(TestDrive.Create("0000")).isSerializable());
            Assert.False(new CaldadorKey(TestDrive.Create("")).isSerializable());
            Assert.True(new CaldadorKey(TestDrive.Create("AA0012")).isSerializable());
        }

        [Fact]
        public void GenerateKey_DependsOnPasswordDriveAndSalt()
        {
            // Other differs from Drive only in its serial number, so getting a different key from
            // it shows that the serial enters the derivation.
            string Drive = TestDrive.CreateKey("Juan", "s3cret"), Other = TestDrive.CreateKey("Juan", "s3cret", "4C530001230599999999");
            // Two 16-byte salts that differ in a single byte are enough to change the derived key.
            byte[] Salt = new byte[16], OtherSalt = new byte[16];
            OtherSalt[0] = 1;

            byte[] Key = new CaldadorKeyGen(Drive, "s3cret").GenerateKey(Salt);
            Assert.Equal(32, Key.Length);
            Assert.Equal(Key, new CaldadorKeyGen(Drive, "s3cret").GenerateKey(Salt));
            Assert.NotEqual(Key, new CaldadorKeyGen(Drive, "wrong").GenerateKey(Salt));
            Assert.NotEqual(Key, new CaldadorKeyGen(Drive, "s3cret").GenerateKey(OtherSalt));
            // The trailing slash cannot cause the difference, because the device lookup trims it,
            // so only the serial accounts for it.
            Assert.NotEqual(Key, new CaldadorKeyGen(Other + "/", "s3cret").GenerateKey(Salt));
            // A folder with no device entry cannot yield a key, and the call throws.
            Assert.Throws<CaldadorException>(() => new CaldadorKeyGen(TestDrive.NewFolder(), "s3cret").GenerateKey(Salt));
        }

        [Fact]
        public void BlockFusion_RefusesMissingDamagedAndForeignKeyFiles()
        {
            string Drive = TestDrive.CreateKey("Juan", "s3cret"), Output = TestDrive.NewFolder();
            byte[] Ciphertext = new byte[50000];
            // A fixed seed gives the same ciphertext on every run.
            new Random(3).NextBytes(Ciphertext);
            File.WriteAllBytes(Output + "/a.fct", Ciphertext);
            // Two extractions of the same ciphertext give two lock/key pairs, a and b, which are
            // used below to test mismatched pairs.
            new BlockExtractor(Output + "/a.fct", Output + "/a.flk", Drive + "/Caldador/a.fky", new byte[16], new byte[20]).PerformExtraction();
            new BlockExtractor(Output + "/a.fct", Output + "/b.flk", Drive + "/Caldador/b.fky", new byte[16], new byte[20]).PerformExtraction();

            // The right pair gives the ciphertext back.
            new BlockFusioner(Output + "/a.flk", Drive + "/Caldador/a.fky", Output + "/out.fct", Drive).PerformFusion(false);
            Assert.Equal(Ciphertext, File.ReadAllBytes(Output + "/out.fct"));

            // A key file that is not on the drive.
            File.Copy(Drive + "/Caldador/a.fky", Output + "/a.fky");
            // A copy of the key file outside the drive's Caldador folder is refused, and so is a
            // key file that does not exist.
            Assert.Throws<CaldadorException>(() => new BlockFusioner(Output + "/a.flk", Output + "/a.fky", Output + "/out.fct", Drive).PerformFusion(false));
            Assert.Throws<CaldadorException>(() => new BlockFusioner(Output + "/a.flk", Drive + "/Caldador/c.fky", Output + "/out.fct", Drive).PerformFusion(false));

            // A key file of another lock: a gap in the merged map, or names that differ.
            BlockFusioner Foreign = new BlockFusioner(Output + "/a.flk", Drive + "/Caldador/b.fky", Output + "/out.fct", Drive);
            bool Refused;
            try
            {
                Foreign.PerformFusion(false);
                Refused = Foreign.KeyFilename != Foreign.LockFilename;
            }
            catch (CaldadorException)
            {
                Refused = true;
            }
            Assert.True(Refused);

            // A damaged key file.
            File.WriteAllText(Drive + "/Caldador/a.fky", "not a key file");
            // Text that does not deserialize is reported as a CaldadorException.
            Assert.Throws<CaldadorException>(() => new BlockFusioner(Output + "/a.flk", Drive + "/Caldador/a.fky", Output + "/out.fct", Drive).PerformFusion(false));

            // A file that holds an object of another kind is not read.
            CaldadorSerializer.Serialize(Drive + "/Caldador/a.fky", new System.Collections.Generic.List<string> { "not a key file" });
            // Deserialize checks the type of the object it reads and rejects a serialized list of
            // strings.
            Assert.Throws<CaldadorException>(() => CaldadorSerializer.Deserialize(Drive + "/Caldador/a.fky"));
        }

        [Fact]
        public void AES256_RefusesAKeyThatIsNot256Bits()
        {
            string Input = Path.Combine(TestDrive.NewFolder(), "in.fpk");
            File.WriteAllText(Input, "data");
            // A 16-byte key, Base64-encoded, is refused in the constructor with a fixed message,
            // before any data is read.
            CaldadorException Ex = Assert.Throws<CaldadorException>(() => new AES256(Input, Input + ".fct", Convert.ToBase64String(new byte[16])));
            Assert.Equal("Cryptographic key must be 256-bit in length.", Ex.Message);
        }
    }
}
