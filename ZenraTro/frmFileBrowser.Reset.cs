using System;

namespace ZenraTro
{
    public partial class frmFileBrowser
    {
        // Empties the browser after its items were locked, as its Clear button does.
        public void ClearBrowser()
        {
            cmdClearBrowser_Click(this, EventArgs.Empty);
        }
    }
}
