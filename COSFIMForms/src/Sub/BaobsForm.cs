/*
 * Builds one forced-rainfall editing tab per dam from the River in slot 1, and hands each tab the
 * provider held in slot 0. The indexer is the only input: setting slot 0 just stores the provider,
 * while setting slot 1 rebuilds every tab. Slot 0 must therefore be set first, or the new tabs get
 * whatever provider was stored before. PerformInitClick walks the tabs and forwards the reset to
 * each editor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using COSFIM.Data;
using COSFIM.Controls;
using COSFIM.Provider;
using DRARODOR.Forms;

namespace COSFIM.Forms.Sub
{
    /// <summary>
    /// 소유역별 관측우량 강제입력 창: 댐(단독모드는 현재 댐, 그 밖에는 연계 댐마다와 하류)마다 Baobs 탭을 둔다.
    /// [0] = 연결(BaseProvider), [1] = River
    /// </summary>
    internal class BaobsForm : BaseForm
    {
        private TabControl tabControl;
        private BaseProvider provider;

        public BaobsForm() : base(2)
        {
            this.tabControl = new TabControl();
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.HotTrack = true;
            this.ClientSize = new Size(300, 260);
            this.Text = "소유역별 관측우량 강제입력";
            this.Controls.Add(this.tabControl);
        }

        public override DRARODOR.Data.IDataObject this[int index]
        {
            get { return base[index]; }
            set
            {
                base[index] = value;
                if (index == 0)
                {
                    this.provider = value as BaseProvider;
                    return;
                }

                try
                {
                    // Layout is suspended while all tabs are cleared and rebuilt, and it is
                    // resumed in finally so that a failed rebuild still leaves layout running.
                    SuspendLayout();
                    River river = value as River;
                    tabControl.TabPages.Clear();
                    if (river.IsSingleMode())
                    {
                        AddTab(river.CurrentData.Name, river.CurrentData);
                    }
                    else
                    {
                        foreach (OptionData od in river.GetConnectionDamArray())
                        {
                            AddTab(od.Name, od);
                        }
                        // In connected mode the downstream data gets its own tab after the
                        // connected dams.
                        AddTab("하류", river.HData);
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

        private void AddTab(string name, BaseOptionData data)
        {
            TabPage page = new TabPage(name);
            COSFIM.Controls.Baobs baobs = new COSFIM.Controls.Baobs();
            baobs.Dock = DockStyle.Fill;
            // The provider copied here is the one stored when slot 0 was last set; later changes
            // to slot 0 do not reach tabs that already exist.
            baobs.Provider = this.provider;
            baobs[0] = data;
            page.Controls.Add(baobs);
            tabControl.TabPages.Add(page);
        }

        /// <summary>
        /// 모든 탭의 관측우량을 데이터베이스에서 다시 읽는다(초기화 단추).
        /// </summary>
        public void PerformInitClick()
        {
            foreach (TabPage page in tabControl.TabPages)
            {
                foreach (Control control in page.Controls)
                {
                    // Only editors placed directly on a tab page are reset; other controls are
                    // skipped.
                    COSFIM.Controls.Baobs baobs = control as COSFIM.Controls.Baobs;
                    if (baobs != null) baobs.PerformInitClick();
                }
            }
        }
    }
}
