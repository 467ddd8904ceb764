/*
 * Builds one LavaControl tab for each dam that has a lava weir, taking the dams from the River
 * passed through the indexer. Setting the indexer clears and rebuilds all tabs. Dams without a
 * lava weir are skipped, so the tab control can end up empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using COSFIM.Data;
using COSFIM.Controls;
using DRARODOR.Forms;

namespace COSFIM.Forms.Sub
{
    /// <summary>
    /// 라바댐 높이 지정 창: 라바보가 있는 댐마다 LavaControl 탭을 둔다. [0] = River
    /// </summary>
    internal class LavaForm : BaseForm
    {
        private TabControl tabControl;

        public LavaForm()
        {
            this.tabControl = new TabControl();
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.HotTrack = true;
            this.ClientSize = new Size(420, 320);
            this.Text = "라바댐 높이 지정";
            this.Controls.Add(this.tabControl);
        }

        public override DRARODOR.Data.IDataObject this[int index]
        {
            get { return base[index]; }
            set
            {
                base[index] = value;

                try
                {
                    SuspendLayout();
                    River river = value as River;
                    tabControl.TabPages.Clear();
                    if (river.IsSingleMode())
                    {
                        // Single mode shows only the current dam; if that dam is not an
                        // OptionData, the cast yields null and no tab is added.
                        AddTab(river.CurrentData as OptionData);
                    }
                    else
                    {
                        // Other modes walk every dam that the River enumerates; unlike the
                        // rainfall form, no downstream tab is added here.
                        foreach (OptionData od in river)
                        {
                            AddTab(od);
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceWriter(ex);
                }
                finally
                {
                    ResumeLayout(true);
                }
            }
        }

        private void AddTab(OptionData data)
        {
            if (data == null || !data.IsLava) return;

            TabPage page = new TabPage(data.Name);
            LavaControl lava = new LavaControl();
            lava.Dock = DockStyle.Fill;
            lava[0] = data;
            page.Controls.Add(lava);
            tabControl.TabPages.Add(page);
        }
    }
}
