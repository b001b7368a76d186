using System;
using Caldador.Exceptions;
using Caldador.ZenlaZo;

// Checks a Caldador Key and its password before ZenraTro locks or BririRo unlocks.
static class CaldadorKeyCheck
{
    // Returns null when Drive holds a valid Caldador Key that Password opens, else the reason.
    // Log receives the key's validation messages; OwnersName the key owner's name once the certificate is read.
    public static string Validate(string Drive, string Password, CaldadorKey.CaldadorValidationHandler Log, out string OwnersName)
    {
        OwnersName = null;
        try
        {
            CaldadorKey Key = new CaldadorKey(Drive);
            Key.CaldadorValidation += Log;
            if (!Key.isCaldadorKey())
                return Drive + " is not a Caldador Key.";
            if (!Key.isValidCrt())
                return "The certificate file of the Caldador Key at " + Drive + " is not valid.";
            if (!Key.VerifyDrive())
                return Drive + " is not a valid USB Mass Storage Device.";
            OwnersName = Key.OwnersName;
            if (!Key.ValidateKey(Password))
                return "The password does not open the Caldador Key of " + OwnersName + ".";
            return null;
        }
        catch (CaldadorException ex)
        {
            return ex.Message;
        }
    }
}
