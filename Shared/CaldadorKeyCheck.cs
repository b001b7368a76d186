using System;
using System.Windows.Forms;
using Caldador.Exceptions;
using Caldador.ZenlaZo;

// Checks a Caldador Key and its password before ZenraTro locks or BririRo unlocks.
static class CaldadorKeyCheck
{
    // Returns whether Drive holds a valid Caldador Key that Password opens. The key's validation messages go to Log,
    // its owner's name to OwnersName, and a refusal to a message box.
    public static bool Validate(Form Owner, string Drive, string Password, ListBox Log, Label OwnersName)
    {
        Log.Items.Clear();
        string Refusal = Check(Drive, Password, Log, OwnersName);
        if (Refusal != null)
            MessageBox.Show(Refusal, Owner.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return Refusal == null;
    }

    private static string Check(string Drive, string Password, ListBox Log, Label OwnersName)
    {
        try
        {
            CaldadorKey Key = new CaldadorKey(Drive);
            Key.CaldadorValidation += delegate(object sender, string Msg) { Log.Items.Add(Msg); };
            if (!Key.isCaldadorKey())
                return Drive + " is not a Caldador Key.";
            if (!Key.isValidCrt())
                return "The certificate file of the Caldador Key at " + Drive + " is not valid.";
            if (!Key.VerifyDrive())
                return Drive + " is not a valid USB Mass Storage Device.";
            string Owner = Key.OwnersName;
            OwnersName.Text = "Caldador Key of " + Owner;
            if (!Key.ValidateKey(Password))
                return "The password does not open the Caldador Key of " + Owner + ".";
            return null;
        }
        catch (CaldadorException ex)
        {
            return ex.Message;
        }
    }
}
