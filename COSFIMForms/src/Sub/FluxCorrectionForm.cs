/*
 * Shows flux correction settings as tabs, each holding one FluxCorrection control, rebuilt
 * whenever an item is assigned through the indexer. A River in single mode gets one tab for its
 * current data. Otherwise each connected dam gets a tab named after it, and a final tab labelled
 * 하류 holds the downstream HData. Errors during construction and assignment are passed to
 * TraceWriter.
 */
using System;

using COSFIM.Data;
using COSFIM.Controls;

using DRARODOR.Forms;
using DRARODOR.Data;
using FluxCorrection = COSFIM.Controls.FluxCorrection;

namespace COSFIM.Forms.Sub
{
    class FluxCorrectionForm : BaseForm
    {
        #region "+ Disposed Code（가비지 수집할 때 사용）"
        protected override void Dispose(bool disposing)
        {
            if(disposing && components !=null)
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        public FluxCorrectionForm()
        {
            try
            { InitializeComponent();}
            catch(Exception e)
            { TraceWriter(e);}
        }

        public override DRARODOR.Data.IDataObject this[int index]
        {
            get
            { return base[index];}
            set
            {
                try
                {
                    // The base indexer stores the item first, so the getter returns it even if
                    // building the tabs fails.
                    base[index]=value;

                    SuspendLayout();

                    River river = value as River;
                    // Existing tabs are cleared first, so repeated assignments replace the pages
                    // rather than adding to them.
                    tabControl.TabPages.Clear();
                    // Single mode shows only the river's current data, in one tab named after it.
                    if(river.IsSingleMode())
                    {
                        tabControl.TabPages.Add(new System.Windows.Forms.TabPage());
                        tabControl.TabPages[0].Text = river.CurrentData.Name;

                        FluxCorrection flux = new FluxCorrection();
                        flux.Dock = System.Windows.Forms.DockStyle.Fill;
                        flux[0] = river.CurrentData;
                        tabControl.TabPages[0].Controls.Add(flux);						
                    }
                    else
                    {
                        // Each connected dam gets its own tab and control in array order; the
                        // newest page is always the last, hence Count - 1.
                        foreach(OptionData data in river.GetConnectionDamArray())
                        {
                            tabControl.TabPages.Add(new System.Windows.Forms.TabPage());
                            tabControl.TabPages[tabControl.TabPages.Count - 1].Text = ((BaseOptionData)data).Name;
						
                            FluxCorrection flux = new FluxCorrection();
                            flux.Dock = System.Windows.Forms.DockStyle.Fill;
                            flux[0] = data;
                            tabControl.TabPages[tabControl.TabPages.Count - 1].Controls.Add(flux);
                        }

                        // The downstream tab is added after all dam tabs, so it is always the
                        // rightmost.
                        tabControl.TabPages.Add(new System.Windows.Forms.TabPage());
                        tabControl.TabPages[tabControl.TabPages.Count - 1].Text = "하류";
						
                        FluxCorrection hFlux = new FluxCorrection();
                        hFlux.Dock = System.Windows.Forms.DockStyle.Fill;
                        hFlux[0] = river.HData;
                        tabControl.TabPages[tabControl.TabPages.Count - 1].Controls.Add(hFlux);
                    }
                }
                catch(Exception e)
                { TraceWriter(e);}
                finally
                { ResumeLayout();}
            }
        }

        #region "+ CODES（Windows 폼 디자이너에서 생성된 코드）"
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.TabControl tabControl;

		
        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.HotTrack = true;
            this.tabControl.ItemSize = new System.Drawing.Size(0, 17);
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(195, 209);
            this.tabControl.TabIndex = 4;
            // 
            // FluxCorrectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(195, 209);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "FluxCorrectionForm";
            this.Text = "유량 보정 계수 설정";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
