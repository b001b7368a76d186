using System;
using System.Reflection;
using System.Windows.Forms;

// The About box of ZenraTro and BririRo: product name, version and copyright of the program it is compiled into.
public partial class AboutBox : Form
{
    public AboutBox()
    {
        InitializeComponent();
        Assembly Program = typeof(AboutBox).Assembly;
        this.labelProductName.Text = AssemblyAttribute<AssemblyProductAttribute>(Program).Product;
        this.Text = "About " + this.labelProductName.Text;
        this.labelVersion.Text = "Version " + Program.GetName().Version.ToString();
        this.labelCopyright.Text = AssemblyAttribute<AssemblyCopyrightAttribute>(Program).Copyright;
        this.labelCompanyName.Text = AssemblyAttribute<AssemblyCompanyAttribute>(Program).Company;
    }

    private static T AssemblyAttribute<T>(Assembly Program) where T : Attribute
    {
        return (T)Attribute.GetCustomAttribute(Program, typeof(T));
    }

    private void okButton_Click(object sender, EventArgs e)
    {
        this.Close();
    }
}
