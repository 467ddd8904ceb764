/*
 * Extends the boundary-condition editor with a minimum-flow text box bound to the MinValue of an
 * IUpStream. Assigning through the indexer fills the box, and typing in it writes the parsed
 * number back to the stream.
 */
using System;
using System.Windows.Forms;
using DRARODOR.Data;

namespace FLDWAV.Controls
{
    internal partial class UpBoundaryConditionEditor : FLDWAV.Controls.BoundaryConditionEditor
    {
        private FLDWAV.Data.IUpStream stream;
        
        public UpBoundaryConditionEditor()
        {
            InitializeComponent();
        }

        private void textBox_Min_TextChanged(object sender, System.EventArgs e)
        {
            double minValue;
            // Text that does not parse, or the lack of a bound stream, leaves MinValue at its
            // previous value.
            if (stream != null && double.TryParse(textBox_Min.Text, out minValue))
            {
                stream.MinValue = minValue;
            }
        }

        public override DRARODOR.Data.IDataObject this[int index]
        {
            get
            {
                return base[index];
            }
            set
            {
                base[index] = value;
                stream = value as FLDWAV.Data.IUpStream;
                this.textBox_Min.Text = stream.MinValue.ToString();
            }
        }
    }
}
