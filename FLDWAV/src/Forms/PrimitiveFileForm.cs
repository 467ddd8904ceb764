/*
 * Provides a file form that shows the current user and the available rivers. It requests two data
 * slots. The host fills slot 0 with a provider, giving identity and permissions, and slot 1 with a
 * river set. Assigning slot 1 triggers binding, which reads the provider, so slot 0 must be
 * assigned first. The last cell click, a background-thread reference and a progress form are kept
 * and exposed to subclasses through protected properties.
 */
namespace FLDWAV.Forms
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using FLDWAV.Data;
    using DRARODOR;
    using DRARODOR.Data;
    using DRARODOR.Forms;
    using DRARODOR.Process;
    using COSFIM;
    using COSFIM.Provider;
    using FarPoint.Win.Spread;
    using IDataObject = DRARODOR.Data.IDataObject;

    internal class PrimitiveFileForm : BaseFileForm
    {
        private IContainer components = null;
        private InternalThread inThread = null;
        /// <summary>
        /// The progress form is created together with the form, so the ProgressForm property is
        /// never null.
        /// </summary>
        private ProgressForm pForm = new ProgressForm();

        private RiverSet riverSet = null;
        private BaseProvider connector;
        private CellClickEventArgs cellClickEventArgs;

        public PrimitiveFileForm()
        {
            this.InitializeComponent();
        }

        protected override void OnDataObjectCreated(int arrayCount)
        {
            // The requested count is ignored, and exactly two slots are always created, one for
            // the provider and one for the river set.
            base.OnDataObjectCreated(2);
        }

        protected override void OnCellClick(CellClickEventArgs e)
        {
            // Only the most recent event is kept, whether it came from a single or a double click.
            cellClickEventArgs = e;
        }

        protected override void OnCellDoubleClick(CellClickEventArgs e)
        {
            cellClickEventArgs = e;
        }

        /// <summary>
        /// Rows 0 to 2 of column 2 receive the provider's ID, Name and ORG.
        /// </summary>
        protected override void DataBinding()
        {
            Sheet_User.ActiveSheet.Cells[0, 2].Value = connector.ID;
            Sheet_User.ActiveSheet.Cells[1, 2].Value = connector.Name;
            Sheet_User.ActiveSheet.Cells[2, 2].Value = connector.ORG;

            // Begin/EndUpdate suppress repainting while the list is cleared and refilled with one
            // entry per river.
            ComboBox_WaterSystem.BeginUpdate();
            ComboBox_WaterSystem.Items.Clear();

            foreach (River river in riverSet)
            {
                ComboBox_WaterSystem.Items.Add(river.Name, river.Code);
            }

            ComboBox_WaterSystem.EndUpdate();
            // The selection is restored after the list is refilled so that it points into the new
            // items.
            ComboBox_WaterSystem.SelectedIndex = riverSet.CurrentRiverIndex;

            // Both buttons follow the same IsPower result, so users without that right can't save
            // or delete.
            Button_Save.Enabled = connector.IsPower();
            Button_Delete.Enabled = connector.IsPower();
        }

        protected InternalThread InThread
        {
            get
            {
                return inThread;
            }
            set
            {
                inThread = value;
            }
        }

        protected ProgressForm ProgressForm
        {
            get
            {
                return pForm;
            }
        }

        protected RiverSet RiverSet
        {
            get
            {
                return riverSet;
            }
        }

        protected BaseProvider Connector
        {
            get
            {
                return connector;
            }
        }

        protected CellClickEventArgs CellClickEventArgs
        {
            get
            {
                return cellClickEventArgs;
            }
        }

        public override IDataObject this[int index]
        {
            get
            {
                return base[index];
            }
            set
            {
                base[index] = value;

                switch (index)
                {
                    case 0: connector = value as BaseProvider; break;
                    // DataBinding uses connector immediately, so slot 0 must already hold the
                    // provider when slot 1 is set.
                    case 1: riverSet = value as RiverSet; DataBinding(); break;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "PrimitiveFileForm";
        }
    }
}
