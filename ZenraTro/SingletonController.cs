using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ZenraTro
{
    // Keeps ZenraTro to a single instance. The first start listens on a loopback port; a later start finds
    // the port taken, hands its arguments through it and exits. The first hands them to frmFileBrowser.ReceiveFile.
    public static class SingletonController
    {
        #region Members
        private const int PORT = 47017;
        private static TcpListener _Listener = null;
        private static frmFileBrowser _Browser = null;
        private delegate void ReceiveFileHandler(string[] args);
        #endregion

        #region Methods
        // Returns true when this is the first instance; it then owns the channel.
        public static bool IamFirst()
        {
            try
            {
                _Listener = new TcpListener(IPAddress.Loopback, PORT);
                _Listener.Start();
                return true;
            }
            catch (SocketException)
            {
                _Listener = null;
                return false;
            }
        }

        // Hands the arguments of this start to the first instance.
        public static void Send(string[] args)
        {
            using (TcpClient Client = new TcpClient())
            {
                Client.Connect(IPAddress.Loopback, PORT);
                byte[] Message = Encoding.UTF8.GetBytes(String.Join("\n", args));
                Client.GetStream().Write(Message, 0, Message.Length);
            }
        }

        // Passes what later starts send to the browser's ReceiveFile, on the browser's thread.
        public static void Serve(frmFileBrowser Browser)
        {
            _Browser = Browser;
            IntPtr Handle = Browser.Handle; // the window must exist before arguments are marshalled to it
            Thread Receiver = new Thread(Receive);
            Receiver.IsBackground = true;
            Receiver.Start(_Listener);
        }

        private static void Receive(object Listener)
        {
            try
            {
                while (true)
                {
                    using (TcpClient Client = ((TcpListener)Listener).AcceptTcpClient())
                    using (StreamReader Reader = new StreamReader(Client.GetStream(), Encoding.UTF8))
                    {
                        string Message;
                        try
                        {
                            Message = Reader.ReadToEnd();
                        }
                        catch (IOException)
                        {
                            continue; // this start's connection broke; keep serving the later ones
                        }
                        string[] args = Message.Length == 0 ? new string[0] : Message.Split('\n');
                        _Browser.BeginInvoke(new ReceiveFileHandler(_Browser.ReceiveFile), new object[] { args });
                    }
                }
            }
            catch (Exception)
            {
                // The listener was stopped by Cleanup(), or the browser is gone.
            }
        }

        // Releases the channel; called by frmFileBrowser on exit.
        public static void Cleanup()
        {
            if (_Listener != null)
                _Listener.Stop();
            _Listener = null;
        }
        #endregion
    }
}
