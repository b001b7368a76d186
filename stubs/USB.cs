// STAND-IN: replaces the Windows USB device lookup (drive letter -> USB device descriptors).
// There is no USB bus here. The devices it knows are the lines of a plain text table:
// usb-devices.txt in the program's folder, or the file that the environment variable
// CALDADOR_USB_DEVICES names. One device a line:
//     drive|idVendor|idProduct|Manufacturer|Product|SerialNumber
// Empty lines and lines starting with # are skipped. A drive that is not in the table is no USB device.
using System;
using System.IO;

namespace Caldador.KeyGenerationModule
{
    public class USB
    {
        #region Device
        public class USBDevice
        {
            public string Manufacturer;
            public string idVendor;
            public string Product;
            public string idProduct;
            public string SerialNumber;
        }
        #endregion

        #region Lookup
        public static USBDevice FindDriveLetter(string Drive)
        {
            string TablePath = Environment.GetEnvironmentVariable("CALDADOR_USB_DEVICES");
            if (String.IsNullOrEmpty(TablePath))
                TablePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "usb-devices.txt");
            if (Drive == null || !File.Exists(TablePath))
                return null;

            foreach (string Line in File.ReadAllLines(TablePath))
            {
                string[] Fields = Line.Split('|');
                if (Line.StartsWith("#") || Fields.Length != 6)
                    continue;
                if (TrimDrive(Fields[0]) == TrimDrive(Drive))
                {
                    USBDevice Device = new USBDevice();
                    Device.idVendor = Fields[1];
                    Device.idProduct = Fields[2];
                    Device.Manufacturer = Fields[3];
                    Device.Product = Fields[4];
                    Device.SerialNumber = Fields[5];
                    return Device;
                }
            }
            return null;
        }

        private static string TrimDrive(string Drive)
        {
            string Trimmed = Drive.Trim().TrimEnd('\\', '/');
            return Trimmed.Length == 0 ? Drive.Trim() : Trimmed;
        }
        #endregion
    }
}
