namespace ZenraTro
{
    // What the lock needs: the items of the file browser, and after the validator the Caldador Key's drive, its password and the lock file's path.
    public class EncryptionEntropy
    {
        private string[] _ElementsPath = null;
        public string[] ElementsPath
        {
            get { return _ElementsPath; }
            set { _ElementsPath = value; }
        }

        private string _Drive = null;
        public string Drive
        {
            get { return _Drive; }
            set { _Drive = value; }
        }

        private string _Password = null;
        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }

        private string _LockPath = null;
        public string LockPath
        {
            get { return _LockPath; }
            set { _LockPath = value; }
        }
    }
}
