/*
 * Event data holding one SimpleDateTime, which is set in the constructor and only read afterwards.
 */
using System;
using COSFIM.Data;
using DRARODOR.Data;

namespace COSFIMSimulator.Forms
{
    class SimpleDateTimeArgs : EventArgs
    {
        private readonly SimpleDateTime time;

        public SimpleDateTime Time
        {
            get
            {
                return time;
            }
        }

        public SimpleDateTimeArgs(SimpleDateTime time)
        {
            this.time = time;
        }
    }
}
