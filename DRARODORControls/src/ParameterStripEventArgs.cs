/*
 * Wraps one item's ParameterControlEventArgs together with that item's index in the strip, -1 when
 * the strip could not find it; both are fixed at construction.
 */
namespace DRARODOR.Controls
{
    using DRARODOR.Controls;
    using System;

    public class ParameterStripEventArgs : EventArgs
    {
        private ParameterControlEventArgs e;
        private int index;

        public ParameterStripEventArgs(ParameterControlEventArgs e, int index)
        {
            this.index = -1;
            this.e = e;
            this.index = index;
        }

        public ParameterControlEventArgs ParameterControlEventArgs
        {
            get
            {
                return this.e;
            }
        }

        public int Index
        {
            get
            {
                return this.index;
            }
        }
    }
}
