/*
 * Shows a table in a grid filling the form; assigning RainfallData binds it directly.
 */
using System.Data;
using System.Windows.Forms;

namespace Visual.Core.Forms
{
    internal partial class RainfallForm : Form
    {
        public RainfallForm()
        {
            InitializeComponent();
        }

        public DataTable RainfallData
        {
            set { this.dataGridView1.DataSource = value; }
        }
    }
}
