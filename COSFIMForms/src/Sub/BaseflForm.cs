/*
 * Shows one Basefl editor per tab for the river assigned through the indexer. In single mode there
 * is one tab for the river's current data. Otherwise there is one tab per connected dam, followed
 * by a final downstream tab bound to the river's HData. Each assignment rebuilds every tab, with
 * layout suspended while it does so.
 */
using System;
using System.Windows.Forms;
using COSFIM.Data;
using DRARODOR.Data;
using COSFIM.Controls;
using DRARODOR.Forms;
using DRARODOR.Controls;
using DRARODOR.Component;
using COSFIM.Model;
using Basefl = COSFIM.Controls.Basefl;

namespace COSFIM.Forms.Sub
{
    partial class BaseflForm : BaseForm
    {
        public BaseflForm()
        {
            InitializeComponent();
        }

        public override DRARODOR.Data.IDataObject this[int index]
        {
            get { return base[index]; }
            set
            {
                // The value is stored in the base before any tabs are built, so it stays set even
                // if building them fails.
                base[index] = value;

                try
                {
                    SuspendLayout();

                    // The as cast gives null for a value that is not a River, and the call on it
                    // below then throws, which the catch hands to TraceWriter.
                    River river = value as River;

                    // Existing pages are cleared first, so assigning again replaces the tabs
                    // instead of adding more.
                    tabControl.TabPages.Clear();
                    if (river.IsSingleMode())
                    {
                        tabControl.TabPages.Add(new TabPage());
                        tabControl.TabPages[0].Text = river.CurrentData.Name;
                        Basefl basefl = new Basefl();
                        basefl.Dock = DockStyle.Fill;
                        basefl[0] = river.CurrentData;
                        tabControl.TabPages[0].Controls.Add(basefl);
                    }

                    else
                    {
                        foreach (OptionData od in river.GetConnectionDamArray())
                        {
                            tabControl.TabPages.Add(new TabPage());
                            // Each page is reached through the last index because it was appended
                            // just before.
                            tabControl.TabPages[tabControl.TabPages.Count - 1].Text = od.Name;
                            Basefl basefl = new Basefl();
                            basefl.Dock = DockStyle.Fill;
                            basefl[0] = od;
                            tabControl.TabPages[tabControl.TabPages.Count - 1].Controls.Add(basefl);
                        }
                        
                        
                        tabControl.TabPages.Add(new TabPage());
                        tabControl.TabPages[tabControl.TabPages.Count - 1].Text = "하류";
                        Basefl lastBasefl = new Basefl();
                        lastBasefl.Dock = DockStyle.Fill;
                        HOptionData hData = river.HData;
                        lastBasefl[0] = hData;
                        tabControl.TabPages[tabControl.TabPages.Count - 1].Controls.Add(lastBasefl);
                    }        
                }
                catch (Exception ex)
                {
                    TraceWriter(ex);
                }
                finally
                {
                    // This runs even after an exception, so layout always resumes, and passing
                    // true forces a layout pass for the new tabs.
                    ResumeLayout(true);
                }
            }
        }


    }
}
