/*
 * Edits a river's boundary conditions through three editors, for the upstream end, the downstream
 * end and one selected inner stream. Assigning a River through the indexer stores its stream set
 * and calls DataBinding. DataBinding fills the combo box with stream names, and selecting the
 * first name binds the inner editor through the selection handler. It then binds the up and down
 * editors. The save button only raises SaveClick, so saving is left to whoever subscribes.
 */
namespace FLDWAV.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using FLDWAV.Controls;
    using FLDWAV.Data;
    using DRARODOR;
    using DRARODOR.Controls.Default;
    using DRARODOR.Data;
    using DRARODOR.Forms;
    using IDataObject = DRARODOR.Data.IDataObject;
    using Exception = System.Exception;
    
    /// <summary>
    /// Edits the boundary conditions of one river: upstream, downstream and every tributary stream,
    /// each on its own tab.
    /// </summary>
    internal class BoundaryConditionForm : BaseForm
    {
        /// <summary>
        /// Set only by the indexer setter; it stays null until the first River is assigned, which
        /// the selection handler checks for.
        /// </summary>
        private IStreamSet streamSet;

        private IContainer components = null;

        private TabPage tabPage_Down;
        private DownBoundaryConditionEditor DBCEditor;
        private DefaultLabel Label2;
        private BoundaryConditionEditor BCEditor_Inner;
        private TabPage tabPage_Inner;
        private ComboBox comboBox_inner;
        private DefaultImageButton button_Save;
        private UpBoundaryConditionEditor BCEditor_Up;
        private TabPage tabPage_Up;
        private TabControl tabControl;

        public event EventHandler SaveClick;

        public BoundaryConditionForm()
        {
            this.InitializeComponent();
        }

        private void DataBinding()
        {
            try
            {
                // Items are cleared again on every rebind, so assigning a new river replaces the
                // list instead of appending to it.
                comboBox_inner.Items.Clear();
                // Holds off repainting while the names are added; EndUpdate below releases it once
                // the selection is set.
                comboBox_inner.BeginUpdate();

                foreach (IPrimitiveStream item in streamSet.Streams)
                {
                    comboBox_inner.Items.Add(item.Name);
                }

                // An empty stream set leaves nothing to select, so the first item is selected only
                // when one exists.
                if (comboBox_inner.Items.Count > 0)
                {
                    // Setting the index raises SelectedValueChanged, so
                    // comboBox_inner_SelectedValueChanged binds the inner editor here, before the
                    // up and down editors.
                    comboBox_inner.SelectedIndex = 0;
                }
                comboBox_inner.EndUpdate();

                // The up and down editors are bound only after the combo selection, so a failure
                // there also skips these two lines.
                BCEditor_Up[0] = (IDataObject)streamSet.UpStream;
                DBCEditor[0] = (IDataObject)streamSet.DownStream;
            }
            catch (Exception exception)
            {
                // Failures are reported through TraceWriter and not rethrown, so the form stays
                // open with whichever editors were bound before the failure.
                this.TraceWriter(exception);
            }
        }

        private void comboBox_inner_SelectedValueChanged(object sender, EventArgs e)
        {
            // Selection changes can fire before any river is assigned; the null check keeps the
            // inner editor unbound until then.
            if (streamSet == null)
            {
                return;
            }

            // The combo items were added in the same order as streamSet.Streams, so the selected
            // index addresses the matching stream.
            BCEditor_Inner[0] = (IDataObject)streamSet.Streams[comboBox_inner.SelectedIndex];
        }

        private void button_Save_Click(object sender, EventArgs e)
        {
            // With no subscriber the click does nothing, since the form never saves anything
            // itself.
            if (SaveClick != null)
            {
                SaveClick(this, e);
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
                // The index goes straight to the base; the rest of the setter ignores it, so
                // assigning at any index rebinds the whole form.
                base[index] = value;
                // Only a River is expected here; any other object makes the 'as' cast yield null
                // and this line throw.
                streamSet = (value as River).StreamSet;

                DataBinding();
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

        /// <summary>
        /// The tabs are added in the order up, down, inner. The save button sits on the form
        /// itself, anchored top-right, so it stays visible on every tab.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabPage_Down = new System.Windows.Forms.TabPage();
            this.DBCEditor = new FLDWAV.Controls.DownBoundaryConditionEditor();
            this.Label2 = new DRARODOR.Controls.Default.DefaultLabel();
            this.BCEditor_Inner = new FLDWAV.Controls.BoundaryConditionEditor();
            this.tabPage_Inner = new System.Windows.Forms.TabPage();
            this.comboBox_inner = new System.Windows.Forms.ComboBox();
            this.button_Save = new DRARODOR.Controls.Default.DefaultImageButton();
            this.BCEditor_Up = new FLDWAV.Controls.UpBoundaryConditionEditor();
            this.tabPage_Up = new System.Windows.Forms.TabPage();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage_Down.SuspendLayout();
            this.tabPage_Inner.SuspendLayout();
            this.tabPage_Up.SuspendLayout();
            this.tabControl.SuspendLayout();
            base.SuspendLayout();
            this.tabPage_Down.Controls.Add(this.DBCEditor);
            this.tabPage_Down.Location = new System.Drawing.Point(4, 0x19);
            this.tabPage_Down.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage_Down.Name = "tabPage_Down";
            this.tabPage_Down.Size = new Size(0x1d9, 0x192);
            this.tabPage_Down.TabIndex = 1;
            this.tabPage_Down.Text = "하류단";
            this.DBCEditor.BackColor = Color.FromArgb(0xf4, 0xf4, 250);
            this.DBCEditor.Dock = DockStyle.Fill;
            this.DBCEditor.Location = new Point(0, 0);
            this.DBCEditor.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.DBCEditor.Name = "DBCEditor";
            this.DBCEditor.Size = new Size(0x1d9, 0x192);
            this.DBCEditor.TabIndex = 0;
            this.Label2.AutoSize = true;
            this.Label2.ForeColor = Color.Sienna;
            this.Label2.Location = new Point(9, 10);
            this.Label2.Name = "Label2";
            this.Label2.Size = new Size(0x34, 15);
            this.Label2.TabIndex = 5;
            this.Label2.Text = "지천 : ";
            this.BCEditor_Inner.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
            this.BCEditor_Inner.BackColor = Color.FromArgb(0xf4, 0xf4, 250);
            this.BCEditor_Inner.Location = new Point(0, 30);
            this.BCEditor_Inner.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.BCEditor_Inner.Name = "BCEditor_Inner";
            this.BCEditor_Inner.Size = new Size(0x1d8, 370);
            this.BCEditor_Inner.TabIndex = 8;
            this.tabPage_Inner.Controls.Add(this.comboBox_inner);
            this.tabPage_Inner.Controls.Add(this.BCEditor_Inner);
            this.tabPage_Inner.Controls.Add(this.Label2);
            this.tabPage_Inner.Location = new System.Drawing.Point(4, 0x19);
            this.tabPage_Inner.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage_Inner.Name = "tabPage_Inner";
            this.tabPage_Inner.Size = new Size(0x1d9, 0x192);
            this.tabPage_Inner.TabIndex = 2;
            this.tabPage_Inner.Text = "지천";
            this.comboBox_inner.DisplayMember = "Display";
            this.comboBox_inner.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_inner.Location = new Point(0x37, 4);
            this.comboBox_inner.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBox_inner.Name = "comboBox_inner";
            this.comboBox_inner.Size = new Size(0x72, 0x17);
            this.comboBox_inner.TabIndex = 7;
            this.comboBox_inner.ValueMember = "Value";
            this.comboBox_inner.SelectedValueChanged += new EventHandler(this.comboBox_inner_SelectedValueChanged);
            this.button_Save.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            this.button_Save.BorderColor = Color.DarkBlue;
            this.button_Save.FocusRectangleEnabled = true;
            this.button_Save.Image = null;
            this.button_Save.ImageAlign = ContentAlignment.MiddleLeft;
            this.button_Save.ImageBorderColor = Color.Chocolate;
            this.button_Save.ImageBorderEnabled = false;
            this.button_Save.ImageDropShadow = false;
            this.button_Save.ImageFocused = null;
            this.button_Save.ImageInactive = null;
            this.button_Save.ImageMouseOver = null;
            this.button_Save.ImageNormal = FLDWAV.Core.Properties.Resources.save;
            this.button_Save.ImagePressed = null;
            this.button_Save.InnerBorderColor = Color.LightGray;
            this.button_Save.InnerBorderColor_Focus = Color.LightBlue;
            this.button_Save.InnerBorderColor_MouseOver = Color.Gold;
            this.button_Save.Location = new Point(0x198, 0);
            this.button_Save.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_Save.Name = "button_Save";
            this.button_Save.OffsetPressedContent = true;
            this.button_Save.Size = new Size(0x49, 30);
            this.button_Save.StretchImage = false;
            this.button_Save.TabIndex = 9;
            this.button_Save.Text = "저장";
            this.button_Save.TextAlign = ContentAlignment.BottomCenter;
            this.button_Save.TextDropShadow = true;
            this.button_Save.Click += new EventHandler(this.button_Save_Click);
            this.BCEditor_Up.BackColor = Color.FromArgb(0xf4, 0xf4, 250);
            this.BCEditor_Up.Dock = DockStyle.Fill;
            this.BCEditor_Up.Location = new Point(0, 0);
            this.BCEditor_Up.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.BCEditor_Up.Name = "BCEditor_Up";
            this.BCEditor_Up.Size = new Size(0x1d9, 0x192);
            this.BCEditor_Up.TabIndex = 0;
            this.tabPage_Up.Controls.Add(this.BCEditor_Up);
            this.tabPage_Up.Location = new System.Drawing.Point(4, 0x19);
            this.tabPage_Up.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage_Up.Name = "tabPage_Up";
            this.tabPage_Up.Size = new Size(0x1d9, 0x192);
            this.tabPage_Up.TabIndex = 0;
            this.tabPage_Up.Text = "상류단";
            this.tabControl.Controls.Add(this.tabPage_Up);
            this.tabControl.Controls.Add(this.tabPage_Down);
            this.tabControl.Controls.Add(this.tabPage_Inner);
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.HotTrack = true;
            this.tabControl.Location = new Point(0, 0);
            this.tabControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.ShowToolTips = true;
            this.tabControl.Size = new Size(0x1e1, 0x1b7);
            this.tabControl.SizeMode = TabSizeMode.FillToRight;
            this.tabControl.TabIndex = 10;
            base.AutoScaleDimensions = new SizeF(8f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1e1, 0x1b7);
            base.Controls.Add(this.button_Save);
            base.Controls.Add(this.tabControl);
            base.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            base.Name = "BoundaryConditionForm";
            this.Text = "경계 조건 설정하기";
            this.tabPage_Down.ResumeLayout(false);
            this.tabPage_Inner.ResumeLayout(false);
            this.tabPage_Inner.PerformLayout();
            this.tabPage_Up.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
