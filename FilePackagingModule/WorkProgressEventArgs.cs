/*
 * Carries the progress values that Packager passes to WorkProgress handlers; Packager fills
 * StageProgress and TotalProgress, uses -1 for the one it is not reporting, and leaves Stage at
 * 0.0.
 */
using System;

namespace Caldador.FilePackagingModule
{
    public class WorkProgressEventArgs : EventArgs
    {
        private double _Stage = 0.0;
        public double Stage
        {
            get
            {
                return _Stage;
            }
            set
            {
                _Stage = value;
            }
        }

        /// <summary>
        /// Percentage for the current item or step, or -1 when only the total is reported.
        /// </summary>
        private double _StageProgress = 0.0;
        public double StageProgress
        {
            get
            {
                return _StageProgress;
            }
            set
            {
                _StageProgress = value;
            }
        }
        
        /// <summary>
        /// Percentage over all items, or -1 when only the stage is reported.
        /// </summary>
        private double _TotalProgress = 0.0;
        public double TotalProgress
        {
            get
            {
                return _TotalProgress;
            }
            set
            {
                _TotalProgress = value;
            }
        }
    }
}
