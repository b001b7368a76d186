using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using Caldador.Exceptions;
using Caldador.KeyGenerationModule;

namespace Caldador.ZenlaZo
{
    public class CaldadorKey
    {
        private String _Drive;
        private USB.USBDevice _theCaldadorKey = null;

        #region Events

        /// <summary>
        /// A custom event delegate to pass information about the Flaxorization's progress.
        /// </summary>
        /// <param name="sender">A reference to the CaldadorKey Class that sent the event.</param>
        /// <param name="e">The progress counter and update message of the Flaxorization.</param>
        public delegate void FlaxorizationProgressHandler(object sender, FlaxorizationProgressEventArgs e);

        /// <summary>
        /// A custom event delegate used to pass a message to the receiver during a Caldador Key validation sequence.
        /// </summary>
        /// <param name="Msg">Contains the message being passed by the Caldador Key class.</param>
        public delegate void CaldadorValidationHandler(object sender, String Msg);
        
        //Define events
        public event FlaxorizationProgressHandler FlaxorizationProgress;
        public event CaldadorValidationHandler CaldadorValidation;
        #endregion

        #region Constructor
        public CaldadorKey(String theDriveLetter)
        {
            _Drive = theDriveLetter;
            if (this.isCaldadorKey())
                this.InitializeDrive();
        }
        #endregion

        // \brief A function to initialize the USB Mass Storage Drive.
        // \details This function initializes the reference to the USB Mass Storage Drive to allow reading of USB Device Descriptors.
        // \exception Caldador.Exceptions.CaldadorException Thrown if the drive is not a valid USB Mass Storage Device.
        // \remarks No Remarks.
        public void InitializeDrive()
        {
            _theCaldadorKey = USB.FindDriveLetter(_Drive);

            if(_theCaldadorKey == null)
                throw new CaldadorException(_Drive + " is not a valid USB Mass Storage Device and can't be initialized.");
        }
        
        #region Device Descriptor Properties

        // \brief A property method that returns the Manufacturer of the USB Mass Storage Drive assigned to the Caldador Class instance.
        // \result A string indicating the Manufacturer of the USB Mass Storage Drive.
        // \sa DeviceDescriptor_VendorID, DeviceDescriptor_ProductName, DeviceDescriptor_ProductID, DeviceDescriptor_SerialNumber
        // \remarks No Remarks.
        public String DeviceDescriptor_Manufacturer
        {
            get
            {
                try { return _theCaldadorKey.Manufacturer; }
                catch (Exception Ex) { throw new CaldadorException("Drive was not properly initialized using InitializeDrive().", Ex); }
            }
        }

        // \brief A property method that returns the VendorID of the USB Mass Storage Drive assigned to the Caldador Class instance.
        // \result A string indicating the USB VendorID of the USB Mass Storage Drive.
        // \sa DeviceDescriptor_Manufacturer, DeviceDescriptor_ProductName, DeviceDescriptor_ProductID, DeviceDescriptor_SerialNumber
        // \remarks No Remarks.
        public String DeviceDescriptor_VendorID
        {
            get
            {
                try { return _theCaldadorKey.idVendor; }
                catch (Exception Ex) { throw new CaldadorException("Drive was not properly initialized using InitializeDrive().", Ex); }
            }
        }

        // \brief A property method that returns the Product Name of the USB Mass Storage Drive assigned to the Caldador Class instance.
        // \result A string indicating the product name of the USB Mass Storage Drive.
        // \sa DeviceDescriptor_VendorID, DeviceDescriptor_Manufacturer, DeviceDescriptor_ProductID, DeviceDescriptor_SerialNumber
        // \remarks No Remarks.
        public String DeviceDescriptor_ProductName
        {
            get
            {
                try { return _theCaldadorKey.Product; }
                catch (Exception Ex) { throw new CaldadorException("Drive was not properly initialized using InitializeDrive().", Ex); }
            }
        }

        // \brief A property method that returns the Product ID of the USB Mass Storage Drive assigned to the Caldador Class instance.
        // \result A string indicating the product ID of the USB Mass Storage Drive.
        // \sa DeviceDescriptor_VendorID, DeviceDescriptor_Manufacturer, DeviceDescriptor_ProductName, DeviceDescriptor_SerialNumber
        // \remarks No Remarks.
        public String DeviceDescriptor_ProductID
        {
            get
            {
                try { return _theCaldadorKey.idProduct; }
                catch (Exception Ex) { throw new CaldadorException("Drive was not properly initialized using InitializeDrive().", Ex); }
            }
        }

        // \brief A property method that returns the Serial Number of the USB Mass Storage Drive assigned to the Caldador Class instance.
        // \result A string indicating the serial number of the USB Mass Storage Drive.
        // \sa DeviceDescriptor_VendorID, DeviceDescriptor_Manufacturer, DeviceDescriptor_ProductName, DeviceDescriptor_ProductID
        // \remarks No Remarks.
        public String DeviceDescriptor_SerialNumber
        {
            get
            {
                try { return _theCaldadorKey.SerialNumber; }
                catch (Exception Ex) { throw new CaldadorException("Drive was not properly initialized using InitializeDrive().", Ex); }
            }
        }

        #endregion

        public String OwnersName
        {
            get
            {
                try
                {
                    OnFlaxorizationProgress(0, "Decoding Owner's Name from Caldador Key...");
                    
                    String OwnersName = null;

                    //Attempt to open the Certificate File on the drive
                    using (StreamReader theCertificateFile = File.OpenText(_Drive + "\\" + "CaldadorKey.crt"))
                    {
                        //Skip the first line (CaldadorKey)
                        theCertificateFile.ReadLine();

                        //Read the 2nd line (Owner's Name) to a local string variable
                        OwnersName = theCertificateFile.ReadLine().Replace("\n", "");

                        //Initiate a UTF8Encoder
                        UTF8Encoding UTF8Encoder = new UTF8Encoding();

                        //Close the Certificate File
                        theCertificateFile.Close();

                        //Convert back the Owner's Name from its Encoded Counter Part - Base64 Encoding
                        return UTF8Encoder.GetString(System.Convert.FromBase64String(OwnersName));
                    }
                }
                catch (Exception Ex)
                { throw new CaldadorException("Cannot decode Owner's name from the Caldador Key.", Ex); }
            }
        }

        public Boolean isCaldadorKey()
        {
            String Base = _Drive + "\\";
            //Check if there is a Certificate File
            if (File.Exists(Base + "CaldadorKey.crt"))
                return true;
            else
                return false;
        }
        
        //Checks the integrity of the Key's Serial Number
        public Boolean isSerializable()
        {
            USB.USBDevice theDriveUSB = USB.FindDriveLetter(_Drive);
            int SerialNum;
            if (theDriveUSB == null)
                throw new CaldadorException("Drive " + _Drive + " does not contain a valid USB Mass Storage Device.");

            if (theDriveUSB.SerialNumber == "")
                return false;
            else 
                if (theDriveUSB.SerialNumber == null)
                    return false;
                else
                    if (theDriveUSB.SerialNumber == String.Empty)
                        return false;
                    else
                    {
                        try
                        {
                            SerialNum = int.Parse(theDriveUSB.SerialNumber);
                            
                            if (SerialNum == 0)
                                return false;
                        }
                        catch
                        {
                            return true;
                        }
                        return true;
                    }
        }
        
        public Boolean isValidCrt()
        {
            String Base = _Drive + "\\";
            String EncHeader = null;
            String DecHeader = null;

            try
            {
                //Open the Certificate File
                using (StreamReader theCertificateFile = File.OpenText(Base + "CaldadorKey.crt"))
                {
                    //Read the first line
                    EncHeader = theCertificateFile.ReadLine().Replace("\n", "");

                    //close the file
                    theCertificateFile.Close();
                }

                //Decode the Encoded Header
                ASCIIEncoding AEncoder = new ASCIIEncoding();
                DecHeader = AEncoder.GetString(System.Convert.FromBase64String(EncHeader));

                if (DecHeader == "CaldadorKey")
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        // \brief A function that validates whether the device at the current instance is still a valid USB Mass Storage Device.
        // \details This function checks if the USB at the current instance is still a valid USB Mass Storage Device.
        // \result A boolean value indicating whether the device is a valid USB Mass Storage Device or not.
        // \remarks No Remarks.
        public Boolean VerifyDrive()
        {
            //Initialize DriveInfo class
            DriveInfo theDrive = null;

            //Attempt to instantiate a class
            try
            {
                theDrive = new DriveInfo(_Drive);
            }
            catch
            {
                return false;
            }

            //Attempt to access a member variable of the Drive Class
            try
            {
                theDrive.VolumeLabel.ToString();
            }
            catch
            {
                return false;
            }

            //Validate if the device at the current instance is still a USB Mass Storage Drive.
            USB.USBDevice theDriveUSB = USB.FindDriveLetter(_Drive);
            if (theDriveUSB != null)
                return true;
            else
                return false;
        }

        // \brief A function that flaxorize a blank USB Mass Storage Drive.
        // \details This function primes a USB Mass Storage Drive by generating a certificate file which contains the owners name and an encoded SHA-256 key of the concatenation of the Drive's Device Descriptors and the User Password. The process also computes the certificate file's SHA-1 hash which is checked after the transfer to ensure that the certificate file has been transmitted without errors.
        // \param[in] OwnersName A string indicating the owner of the Caldador Key.
        // \param[in] Password A string indicating the Password of the Caldador Key. This is used to authenticate access to files and folders which will be created upon Caldador Key validation.
        // \exception Caldador.Exceptions.CaldadorException Thrown if any error occurs during the flaxorization.
        // \remarks The function used to perform the flaxorization of a USB Device uses the tag <i>CaldadorKey</i> as a header to ensure that the certificate file is a valid CaldadorKey Certificate File. This property is also used by other methods to check if a given USB Device is a valid Caldador Key for login purposes.
        public void Flaxorize(String OwnersName, String Password)
        {
            String StatusString = null;                             //hold the status string to be written to the status control
            String Base = _Drive + "\\";                     //base path to Drive
            int StatCtr = 0;                                       //holds the number of steps to report to the status control
            //Get all the USB Device's Descriptors

            //[02/25/08]
            //Notify Client for status update: Retrieving Device Descriptors from USB Mass Storage Device...
            StatusString = "Retrieving Device Descriptors from USB Mass Storage Device...";
            String DeviceDescriptors = null;
            OnFlaxorizationProgress(StatCtr++, StatusString);
            try
            { DeviceDescriptors = DeviceDescriptor_VendorID + DeviceDescriptor_ProductID + DeviceDescriptor_Manufacturer + DeviceDescriptor_ProductName + DeviceDescriptor_SerialNumber; }
            catch (Exception Ex)
            { throw new CaldadorException("Caldador Key was not properly initialized using InitializeDrive().", Ex); }
            OnFlaxorizationProgress(StatCtr++, StatusString);

            //Get User Password
            //[02/25/08]
            //Notify Client for status update: Retrieving User Password...
            StatusString = "Retrieving User Password...";
            String StoredPassword = null;
            OnFlaxorizationProgress(StatCtr++, StatusString);
            StoredPassword = Password;
            OnFlaxorizationProgress(StatCtr++, StatusString);

            //Concatenate Device Descriptors and the User Password to form the raw certification string (CFS)
            //[02/25/08]
            //Notify Client for status update: Generating Certificate File String...
            StatusString = "Generating Certificate File String (CFS)...";
            String CFS = null;
            OnFlaxorizationProgress(StatCtr++, StatusString);
            CFS = DeviceDescriptors + StoredPassword;
            OnFlaxorizationProgress(StatCtr++, StatusString);

            //Compute the SHA-256 Hash to generate the HCFS (Hashed Certification File String)
            //[02/25/08]
            //Notify Client for status update: Generating Hashed CFS (HCFS) by computing the SHA-256 Hash of the CFS...
            StatusString = "Generating Hashed CFS (HCFS) by computing the SHA-256 Hash of the CFS...";
            Byte[] HCFS = null;
            OnFlaxorizationProgress(StatCtr++, StatusString);

            //Initiate UTF8 encoder to convert the CFS from string to bytes for hashing
            UTF8Encoding UTF8Encoder = new UTF8Encoding();

            //Hash the CFS using SHA-256 to generate HCFS
            SHA256Managed SHA256Provider = new SHA256Managed();
            HCFS = SHA256Provider.ComputeHash(UTF8Encoder.GetBytes(CFS));
            OnFlaxorizationProgress(StatCtr++, StatusString);

            //Encode the HCFS using Base64 Encoding to obtain the EHCFS (Encoded Hashed Certification File String)
            //[02/25/08]
            //Notify Client for status update: Generating Encoded HCFS (EHCFS) by encoding the HCFS using Base64 Encoding...
            StatusString = "Generating Encoded HCFS (EHCFS) by encoding the HCFS using Base64 Encoding...";
            String EHCFS = null;
            OnFlaxorizationProgress(StatCtr++, StatusString);
            EHCFS = Convert.ToBase64String(HCFS);
            OnFlaxorizationProgress(StatCtr++, StatusString);

            //Open the Local Copy of the Certification File
            //[02/25/08]
            //Notify Client for status update: Writing Certificate File to Hard Disk...
            StatusString = "Writing Certificate File to Hard Disk...";
            Boolean FlaxorizationFail = false;
            StringBuilder SB = new StringBuilder();
            OnFlaxorizationProgress(StatCtr++, StatusString);

            //Write Header
            SB.AppendLine(Convert.ToBase64String(UTF8Encoder.GetBytes("CaldadorKey")));
            //Write Owner's Name
            SB.AppendLine(Convert.ToBase64String(UTF8Encoder.GetBytes(OwnersName)));
            //Write EHCFS
            SB.AppendLine(EHCFS);

            try
            {
                using (StreamWriter SW = new StreamWriter("CaldadorKey.crt"))
                {
                    //Write the new line
                    SW.WriteLine(SB.ToString());
                    //Close the Certificate File
                    SW.Close();
                }

                //Notify Client for status update: Writing Certificate File to Hard Disk... [OK!]
                OnFlaxorizationProgress(StatCtr++, StatusString + " [OK!]");
            }
            catch (Exception)
            {
                //Notify Client for status update: Writing Certificate File to Hard Disk... [FAILED!]
                OnFlaxorizationProgress(StatCtr++, StatusString + " [FAILED!]");
                FlaxorizationFail = true;
            }

            //Try to Transfer Certificate File to USB Mass Storage Device
            // 1.) First try is "move by bytes".
            // This one has the advantage of causing the least amount of stress to the transfer media. 
            // It first writes the Certificate File to the Hard Disk and just transfers it when it is just the right time. 
            // Also, the SHA-1 verification reads the Certificate File from the USB Mass Storage Device instead of reading it from the hard disk and transfering it again which will again cause more stress.
            if (FlaxorizationFail == false)
            {
                //Compute the SHA-1 Hash of the Certificate File to ensure that upon transfer to the USB Mass Storage Device, the file will not get corrupted.
                //[02/25/08]
                //Notify Client for status update: Computing SHA-1 Hash of the Certificate File for later verification...
                StatusString = "Computing SHA-1 Hash of the Certificate File for later verification...";
                String SHA1 = null;
                OnFlaxorizationProgress(StatCtr++, StatusString);

                //Compute the SHA-1 of the Certificate File's contents.
                SHA1CryptoServiceProvider SHA1Checker = new SHA1CryptoServiceProvider();
                Byte[] SHA1Bytes = SHA1Checker.ComputeHash(UTF8Encoder.GetBytes(SB.ToString()));
                SHA1 = Convert.ToBase64String(SHA1Bytes);
                OnFlaxorizationProgress(StatCtr++, StatusString);

                //[02/25/08]
                //Notify Client for status update: Transfering Certificate File to USB Mass Storage Device...
                StatusString = "Transfering Certificate File to USB Mass Storage Device...";
                OnFlaxorizationProgress(StatCtr++, StatusString);

                try
                {
                    File.Move("CaldadorKey.crt", Base + "CaldadorKey.crt");
                //Make the Certificate File Read Only, Hidden and System to protect it from deletion or modification from any user.
                File.SetAttributes(Base + "CaldadorKey.crt", FileAttributes.ReadOnly | FileAttributes.Hidden | FileAttributes.System);

                //Notify Client for status update: Transfering Certificate File to USB Mass Storage Device... [OK!]
                OnFlaxorizationProgress(StatCtr++, StatusString + " [OK!]");
                }
                catch (Exception Ex)
                {
                    //Notify Client for status update: Transfering Certificate File to USB Mass Storage Device... [FAILED!]
                    OnFlaxorizationProgress(StatCtr++, StatusString + " [FAILED!]");
                    throw new CaldadorException("Failed to Transfer Certificate File to USB Mass Storage Device.", Ex);
                }

                //Compute the SHA-1 on the Certificate File on the USB Mass Storage Device to ensure that no errors occured during transfer.
                //[02/25/08]
                //Notify Client for status update: Checking SHA-1 Hash to ensure the validity of the transfer...
                StatusString = "Checking SHA-1 Hash to ensure the validity of the transfer...";
                OnFlaxorizationProgress(StatCtr++, StatusString);

                try
                {
                    //Open the file to Hash in the USB
                    StreamReader SR = File.OpenText(Base + "CaldadorKey.crt");
                    //Considering that the Encoded Strings are 44 chars long, it can be assumed that the file will not be larger than 4 KB. Therefore, performing a ReadToEnd() will not waste Memory.
                    String FileString = SR.ReadToEnd();
                    FileString = FileString.Remove(FileString.Length - Environment.NewLine.Length);
                    SHA1Bytes = SHA1Checker.ComputeHash(UTF8Encoder.GetBytes(FileString));
                    //Close the file
                    SR.Close();
                }
                catch (Exception Ex)
                {
                    //Notify Client for status update: Checking SHA-1 Hash to ensure the validity of the transfer... [FAILED!]

                    OnFlaxorizationProgress(StatCtr++, StatusString + " [FAILED!]");
                    throw new CaldadorException("Failed to access CaldadorKey.crt on USB Mass Storage Device for SHA-1 Checking.", Ex);
                }

                //Verify the SHA-1
                if (Convert.ToBase64String(SHA1Bytes) == SHA1)
                    //Notify Client for status update: Checking SHA-1 Hash to ensure the validity of the transfer... [OK!]
                    OnFlaxorizationProgress(StatCtr++, StatusString + " [OK!]");
                else
                {
                    //Delete the Certificate File (it was just made Read Only)
                    File.SetAttributes(Base + "CaldadorKey.crt", FileAttributes.Normal);
                    File.Delete(Base + "CaldadorKey.crt");

                    //Notify Client for status update: Checking SHA-1 Hash to ensure the validity of the transfer... [FAILED!]
                    OnFlaxorizationProgress(StatCtr++, StatusString + " [FAILED!]");

                    //Flaxorization Failure
                    throw new CaldadorException("SHA-1 verification of the Certificate File failed. Transfer was corrupted.");

                }
            }
            else
            {
                StatCtr = 16;
                // 2.) Second try is "move by stream".
                // This is the less effective method since it writes directly to the USB Mass Storage Drive. 
                // This implies more stress to the Mass Storage Device. Luckily, this function would only be called in dire situations - when the file cannot be written to the hard disk.
                //[02/25/08]
                //Notify Client for status update: Writing Certificate File directly to USB Mass Storage Device...
                StatusString = "Writing Certificate File directly to USB Mass Storage Device...";
                OnFlaxorizationProgress(StatCtr++, StatusString);
                try
                {
                    using (StreamWriter SW = new StreamWriter(Base + "CaldadorKey.crt"))
                    {
                        //Write the new line
                        SW.WriteLine(SB.ToString());
                        //Close the Certificate File
                        SW.Close();
                    }

                //Make the Certificate File Read Only, Hidden and System to protect it from deletion or modification from any user.
                File.SetAttributes(Base + "CaldadorKey.crt", FileAttributes.ReadOnly | FileAttributes.Hidden | FileAttributes.System);

                //Notify Client for status update: Writing Certificate File directly to USB Mass Storage Device... [OK!]
                OnFlaxorizationProgress(StatCtr++, StatusString + " [OK!]");
                }
                catch (Exception Ex)
                {
                    //Notify Client for status update: Writing Certificate File directly to USB Mass Storage Device... [FAILED!]
                    OnFlaxorizationProgress(StatCtr++, StatusString + " [FAILED!]");
                    //Flaxorization Failure
                    throw new CaldadorException("Failed to write Certificate File directly to USB Mass Storage Device.", Ex);
                }
            }

            //Create a Caldador Key repository
            //[02/25/08]
            //Notify Client for status update: Creating Key File Repository on USB Mass Storage Device...
            StatusString = "Creating Key File Repository on USB Mass Storage Device...";
            OnFlaxorizationProgress(StatCtr++, StatusString);
            try
            {
                DirectoryInfo SDir = Directory.CreateDirectory(Base + "Caldador");
                SDir.Attributes = FileAttributes.Hidden | FileAttributes.System;


                //Notify Client for status update: Creating Key File Repository on USB Mass Storage Device... [OK!]
                OnFlaxorizationProgress(StatCtr++, StatusString + " [OK!]");
            }
            catch (Exception Ex)
            {
                //Notify Client for status update: Creating Key File Repository on USB Mass Storage Device... [FAILED!]
                OnFlaxorizationProgress(StatCtr++, StatusString + " [FAILED!]");
                //Flaxorization Failure
                throw new CaldadorException("Failed to create Key File Repository on USB Mass Storage Device.", Ex);
            }
        }

        public Boolean ValidateKey(String Password)
        {
            //this is where the validation kicks in
            String DeviceDescriptors = null;
            Byte[] HCFS = null;
            UTF8Encoding UTF8Encoder;
            SHA256Managed SHA256Provider;
            String GenEHCFS, ExtEHCFS;

            DeviceDescriptors = DeviceDescriptor_VendorID + DeviceDescriptor_ProductID + DeviceDescriptor_Manufacturer + DeviceDescriptor_ProductName + DeviceDescriptor_SerialNumber + Password;

            //Initiate UTF8 encoder to convert the CFS from string to bytes for hashing
            UTF8Encoder = new UTF8Encoding();

            //Hash the CFS using SHA-256 to generate hash string
            SHA256Provider = new SHA256Managed();
            HCFS = SHA256Provider.ComputeHash(UTF8Encoder.GetBytes(DeviceDescriptors));
            GenEHCFS = Convert.ToBase64String(HCFS);
            OnCaldadorValidation("Generating EHCFS - " + GenEHCFS);

            //Compare the generated EHCFS to the EHCFS on the Caldador Key's certificate file.
            //Extract EHCFS from certificate file
            ExtEHCFS = null;

            try
            {
                CaldadorKeyGen kg = new CaldadorKeyGen(_Drive);
                ExtEHCFS = kg.ExtractEHCFS();
                OnCaldadorValidation("Extracting EHCFS from Caldador Key - " + ExtEHCFS);
            }
            catch
            {
                OnCaldadorValidation("Failed to extract EHCFS from Caldador Key's Certificate File.");
                return false;
            }

            OnCaldadorValidation("Comparing both EHCFS for validation...");

            //Compare EHCFS
            if (GenEHCFS == ExtEHCFS)
                return true;
            else 
                return false;
        }

        // \brief A protected method used to raise a FlaxorizationProgress event if there is a pending Event Handler for the said event.
        // \details This method checks if there is a pending Event Handler for the FlaxorizationProgress event. If none are found, the method exits normally. If there is atleast one pending event handler, the method creates a FlaxorizationProgressEventArg object and passes the Progress Counter and current Update Message. The event is then raised and pending event handlers will receive the event call.
        // \param[in] Progress An integer indicating the Flaxorization's current progress.
        // \param[in] UpdateMessage A string to be passed to the pending event handler for messaging the progress.
        // \remarks No Remarks.
        protected void OnFlaxorizationProgress(int Progress, String UpdateMessage)
        {
            if (FlaxorizationProgress != null)
            {
                FlaxorizationProgressEventArgs e = new FlaxorizationProgressEventArgs();
                e.Progress = Progress;
                e.UpdateMessage = UpdateMessage;
                FlaxorizationProgress(this, e);
            }
        }

        // \brief A protected method used to raise a CaldadorValidation event if there is a pending Event Handler for said event.
        // \details This method checks if there is a pending Event Handler for the CaldadorValidation event. If none are found, the method exits normally. If there is atleast one pending event handler the method passes the message to the pending event handler. The event is then raised and pending event handler receives the event call.
        // \param[in] Msg A string indicating the message to be passed to the event invoke.
        // \remarks No Remarks.
        protected void OnCaldadorValidation(String Msg)
        {
            if (CaldadorValidation != null)
            {
                CaldadorValidation(this, Msg);
            }
        }
    }
}
