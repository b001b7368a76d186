// STAND-IN for the Shockwave Flash player's ActiveX control (AxInterop.ShockwaveFlashObjects.dll).
// There is no Flash player here: a plain control that shows the name of the movie it was asked to load.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AxShockwaveFlashObjects
{
    public class AxShockwaveFlash : Label, ISupportInitialize
    {
        private AxHost.State _OcxState = null;

        public AxShockwaveFlash()
        {
            this.TextAlign = ContentAlignment.MiddleCenter;
            this.BorderStyle = BorderStyle.FixedSingle;
        }

        public AxHost.State OcxState
        {
            get { return _OcxState; }
            set { _OcxState = value; }
        }

        public void BeginInit() { }

        public void EndInit() { }

        public void LoadMovie(int layer, string url)
        {
            this.Text = url.Substring(url.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
        }

        public void Play() { }
    }
}
