using System;

namespace Caldador.ZenlaZo
{
    /// <summary>
    /// A class for passing data during the Flaxorization's progress event.
    /// </summary>
    public class FlaxorizationProgressEventArgs : EventArgs
    {
        private int _ProgressCtr;
        private string _UpdateMsg;

        /// <summary>
        /// Gets/Sets the step counter of the Flaxorization's progress.
        /// </summary>
        public int Progress
        {
            get { return _ProgressCtr; }
            set { _ProgressCtr = value; }
        }

        /// <summary>
        /// Gets/Sets the message to be passed during the Flaxorization event.
        /// </summary>
        public string UpdateMessage
        {
            get { return _UpdateMsg; }
            set { _UpdateMsg = value; }
        }
    }
}
