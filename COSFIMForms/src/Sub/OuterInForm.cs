/*
 * Shows per-reach inflow input for a River as tabs, each holding an OuterIn control that is fed
 * one data object through its indexer. A single-mode river gets one tab for its current data.
 * Otherwise there is one tab per connected dam and, when downstream inflow data exist, a final
 * downstream tab.
 */
using DRARODOR.Controls;

using COSFIM.Controls;
using COSFIM.Data;
using OuterIn = COSFIM.Controls.OuterIn;

namespace COSFIM.Forms.Sub
{
    /// <summary>
    /// 하도별 유입량 입력 화면
    /// </summary>
    internal partial class OuterInForm : DRARODOR.Forms.BaseForm
    {
        #region 생성자 (public OuterInForm())

        #region Designer 생성자
        public OuterInForm()
        {
            InitializeComponent();
        }
        #endregion

        #endregion

        #region 프로퍼티 (public override DRARODOR.Data.IDataObject this[int index])

        #region index
        public override DRARODOR.Data.IDataObject this[int index]
        {
            get { return base[index]; }
            set
            {
                // base[index] is assigned before the try, so a failed cast below still leaves it
                // assigned while the old tabs remain, since clearing comes after the cast.
                base[index] = value;

                try
                {
                    // Layout is suspended while the tabs are rebuilt and is resumed in finally,
                    // even when rebuilding fails.
                    base.SuspendLayout();

                    var river = (River)value;
                    // Clearing first means a repeated assignment replaces the tabs instead of
                    // adding to them.
                    tabControl.TabPages.Clear();

                    //단일 모드이면..
                    if (river.IsSingleMode())
                    {
                        //탭 생성
                        tabControl.TabPages.Add(new System.Windows.Forms.TabPage());
                        tabControl.TabPages[0].Text = river.CurrentData.Name;

                        var outer = new OuterIn();
                        outer.Dock = System.Windows.Forms.DockStyle.Fill;
                        outer[0] = river.CurrentData;

                        tabControl.TabPages[0].Controls.Add(outer);
                    }
                    //병합 모드이면..
                    else
                    {
                        //연계댐 순회
                        foreach (var data in river.GetConnectionDamArray())
                        {
                            //탭 생성
                            tabControl.TabPages.Add(new System.Windows.Forms.TabPage());
                            // The page just added is always the last one, so Count - 1 addresses
                            // it; two connected dams plus downstream inflow give three tabs.
                            tabControl.TabPages[tabControl.TabPages.Count - 1].Text = data.Name;

                            var outer = new OuterIn();
                            outer.Dock = System.Windows.Forms.DockStyle.Fill;
                            outer[0] = data;

                            tabControl.TabPages[tabControl.TabPages.Count - 1].Controls.Add(outer);
                        }

                        //하류 유입량이 존재하면,..
                        if (river.HData.OuterInData.Count > 0)
                        {
                            //탭 생성
                            tabControl.TabPages.Add(new System.Windows.Forms.TabPage());
                            tabControl.TabPages[tabControl.TabPages.Count - 1].Text = "하류";

                            var outer = new OuterIn();
                            outer.Dock = System.Windows.Forms.DockStyle.Fill;
                            outer[0] = river.HData;

                            tabControl.TabPages[tabControl.TabPages.Count - 1].Controls.Add(outer);
                        }
                    }
                }
                catch (System.Exception e) { this.TraceWriter(e); }
                finally { this.ResumeLayout(true); }
            }
        }
        #endregion

        #endregion
    }
}
