/*
 * Gives forms a shared base: it sets the look, holds a fixed-size array of data-object slots
 * reached through the indexer, and sends mouse-down events from child controls to the form's own
 * mouse-down handling.
 */
namespace DRARODOR.Forms {
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Diagnostics;
    using DRARODOR.Data;
    using DRARODOR.Controls;
    using FarPoint.Win.Spread;
    public class BaseForm : System.Windows.Forms.Form, IBaseForm {
        private System.ComponentModel.Container components = null;
        private DRARODOR.Data.IDataObject[] obj;
        public BaseForm() {
            InitializeComponent();
            // The default constructor allocates one data-object slot.
            OnDataObjectCreated(1);
        }
        protected BaseForm(int dataObjectCount) {
            InitializeComponent();
            // Because this virtual call runs inside the base constructor, an override executes
            // before the derived constructor's body.
            OnDataObjectCreated(dataObjectCount);
        }
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if(components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(244)), ((System.Byte)(250)));
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.KeyPreview = true;
            this.Name = "BaseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BaseForm";
        }
        protected override void OnLoad(System.EventArgs e) {
            base.OnLoad (e);
            // Only controls directly in Controls when the form loads are hooked; nested controls
            // and controls added later are not.
            foreach (Control con in this.Controls) {
                if (!(con is FpSpread)) {
                    con.MouseDown  += new MouseEventHandler(con_MouseDown);
                }
            }
        }
        protected void con_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            this.OnMouseDown (e);
        }
        protected virtual void OnDataObjectCreated(int arrayCount) {
            this.obj = new DRARODOR.Data.IDataObject[arrayCount];
        }
        [Conditional("TRACE")]
        protected void TraceWriter(Exception ex) {
            // Frame 1 is the method that called TraceWriter, and its name becomes part of the
            // trace category.
            StackFrame stackFrame = new StackFrame(1);
            Trace.WriteLine(string.Format("{0}{1}{2}{3}", ex.Message, Environment.NewLine, ex.StackTrace, Environment.NewLine), string.Format("{0} - {1}", this.GetType().Name, stackFrame.GetMethod().Name));
        }
        public virtual DRARODOR.Data.IDataObject this[int index] {
            get {
                // Slots stay null until set, and an index outside the array throws.
                return this.obj[index];
            }
            set {
                this.obj[index] = value;
            }
        }
        #region IBaseForm メンバ
        void IBaseForm.Activate() {
            this.Activate();
        }
        void IBaseForm.Show() {
            this.Show ();
        }
        void IBaseForm.Hide() {
            this.Hide ();
        }
        #endregion IBaseForm メンバ
    }
}
