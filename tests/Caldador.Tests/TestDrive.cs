/*
 * Builds the fixtures the tests share: fresh temporary folders, folders registered as USB drives
 * in a per-process device table, Caldador keys made on them, sample elements, and a lock routine
 * that repeats ZenraTro's steps. The table's path goes into CALDADOR_USB_DEVICES, so the USB
 * lookup in the code under test treats these folders as drives. Parallel test runs are turned off
 * for the assembly because that variable and the table are process-wide state.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using Xunit;
using Caldador.ZenlaZo;
using Caldador.KeyGenerationModule;
using Caldador.EncryptionModule;
using Caldador.FilePackagingModule;
using Caldador.BlockExtractionModule;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Caldador.Tests
{
    // Folders that the USB stand-in's device table lists as USB drives.
    static class TestDrive
    {
        public static string NewFolder()
        {
            // A GUID in the name keeps folders from different tests and runs apart.
            string Folder = Path.Combine(Path.GetTempPath(), "caldador-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            return Folder;
        }

        public static string Create(string SerialNumber = "4C530001230512345678")
        {
            string Drive = NewFolder();
            // The table is named after the process id, so every drive created in one test run goes
            // into the same file. Appending keeps all earlier drives listed.
            string Table = Path.Combine(Path.GetTempPath(), "caldador-test-usb-" + Process.GetCurrentProcess().Id + ".txt");
            // Each line is drive|idVendor|idProduct|Manufacturer|Product|SerialNumber, the six
            // fields the USB lookup splits on '|'. Only the serial varies between calls.
            File.AppendAllText(Table, Drive + "|0781|5567|SanDisk|Cruzer Blade|" + SerialNumber + "\n");
            // The variable is set on every call, which also restores it after a test pointed it
            // elsewhere.
            Environment.SetEnvironmentVariable("CALDADOR_USB_DEVICES", Table);
            return Drive;
        }

        public static string CreateKey(string OwnersName, string Password, string SerialNumber = "4C530001230512345678")
        {
            string Drive = Create(SerialNumber);
            CaldadorKey Key = new CaldadorKey(Drive);
            // The drive is initialized before Flaxorize writes the owner's name and password into
            // the key. Initialization throws for a folder that is not in the device table.
            Key.InitializeDrive();
            Key.Flaxorize(OwnersName, Password);
            return Drive;
        }

        // Locks the elements with the modules, in the order ZenraTro runs them.
        public static void Lock(string Drive, string Password, string[] Elements, string LockPath)
        {
            // Name is the lock path without its extension; for example, Output\secret.flk gives
            // Output\secret. It is the base for the .fpk and .fct intermediates and for the folder
            // the packager fills.
            string Name = Path.Combine(Path.GetDirectoryName(LockPath), Path.GetFileNameWithoutExtension(LockPath));
            Packager Packer = new Packager(Name + ".fpk");
            // Elements are moved, not copied, which is why callers compare the result against a
            // second folder with the same content.
            Packer.MoveElements(Elements);
            Packer.PackFiles();
            byte[] Salt = new byte[16];
            // A fresh random 16-byte salt is made on each call. The extractor stores it so
            // unlocking can derive the same key again.
            new RNGCryptoServiceProvider().GetBytes(Salt);
            byte[] EKey = new CaldadorKeyGen(Drive, Password).GenerateKey(Salt);
            AES256 Encryptor = new AES256(Name + ".fpk", Name + ".fct", Convert.ToBase64String(EKey));
            Encryptor.EncryptData(true);
            // The key file goes under the drive's Caldador folder, with the lock's base name and
            // the .fky extension. The salt and the hash of the unencrypted package are stored with
            // it.
            new BlockExtractor(Name + ".fct", LockPath, Drive + "\\Caldador\\" + Path.GetFileNameWithoutExtension(LockPath) + ".fky", Salt, Encryptor.InputHash).PerformExtraction();
            // The intermediates and the staging folder are removed, so only the lock file and the
            // key file remain.
            File.Delete(Name + ".fpk");
            File.Delete(Name + ".fct");
            Directory.Delete(Name, true);
        }

        // Two files and a subfolder with a file, in a new folder.
        public static string[] CreateElements(string Folder)
        {
            Directory.CreateDirectory(Path.Combine(Folder, "Photos"));
            File.WriteAllText(Path.Combine(Folder, "notes.txt"), "the combination is 12-34-56");
            byte[] Data = new byte[20000];
            // Seed 7 makes data.bin the same bytes on every call, so two folders made by
            // CreateElements compare equal.
            new Random(7).NextBytes(Data);
            File.WriteAllBytes(Path.Combine(Folder, "data.bin"), Data);
            File.WriteAllText(Path.Combine(Folder, "Photos", "list.txt"), "beach, mountain");
            // Returns the two files and the subfolder as the elements to lock; the folder itself
            // is not included.
            return new string[] { Path.Combine(Folder, "notes.txt"), Path.Combine(Folder, "data.bin"), Path.Combine(Folder, "Photos") };
        }

        public static void AssertElementsEqual(string Expected, string Actual)
        {
            Assert.Equal(File.ReadAllText(Path.Combine(Expected, "notes.txt")), File.ReadAllText(Path.Combine(Actual, "notes.txt")));
            Assert.Equal(File.ReadAllBytes(Path.Combine(Expected, "data.bin")), File.ReadAllBytes(Path.Combine(Actual, "data.bin")));
            Assert.Equal(File.ReadAllText(Path.Combine(Expected, "Photos", "list.txt")), File.ReadAllText(Path.Combine(Actual, "Photos", "list.txt")));
        }
    }
}
