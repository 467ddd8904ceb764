/*
 * Declares the main control window of the COSFIM program as a partial class over FlashWindow,
 * holding the controls it owns: hot-key and file context menus, a menu strip, a toolbar, combo
 * boxes, time pickers and a progress status bar. Alongside them it keeps run-related references
 * (river set, configuration data, a provider connector, a process and a thread) and state for
 * child forms such as the slide forms and the FLDWAV control form. The only logic here is Dispose.
 * It writes two version files, closes forms and deletes temporary data before handing off to the
 * base class, and guards each step so one failure cannot stop the rest.
 */
#region Using Directives

using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using System.Threading;

using DRARODOR.Configuration;
using DRARODOR.Forms;

using DRARODOR;
using DRARODOR.Controls;
using DRARODOR.Controls.Default;
using static DRARODOR.Win32;
using DRARODOR.IO;
using DRARODOR.COSFIM;

using COSFIM.Config;
using COSFIM.Data;
using COSFIM.Forms;
using COSFIM.Model;
using COSFIM.Provider;
using COSFIM.Shared;

using Microsoft.International.Windows.Forms;


#endregion

namespace COSFIM
{
    /// <summary>
    /// ControlForm에 대한 요약 설명입니다.
    /// </summary>
    public partial class ControlForm : FlashWindow
    {
        #region Windows Form 디자이너 생성 코드
        /// <summary>
        /// Menu items for the hot-key and file-display context menus; many come in pairs that
        /// differ only by a Con prefix, such as menuItem_BLC and menuItem_ConBLC.
        /// </summary>
        private System.Windows.Forms.MenuItem menuItem_HotOption;
        private System.Windows.Forms.MenuItem menuItem_BLC;
        private System.Windows.Forms.MenuItem menuItem_HotRun;
        private System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// Container checked by Dispose: when it is non-null and disposal is explicit, disposing it
        /// releases every component registered in it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        protected DRARODOR.Controls.Default.DefaultImageButton button_Year;
        protected DRARODOR.Controls.Default.DefaultImageButton button_Expand;
        private DRARODOR.Controls.Default.DefaultLabel label2;
        private DRARODOR.Controls.Default.DefaultLabel label3;
        private DRARODOR.Controls.Default.DefaultLabel defaultLabel5;
        private DRARODOR.Controls.Default.DefaultLabel label6;
        private DRARODOR.Controls.Default.DefaultLabel defaultLabel1;
        private DRARODOR.Controls.Default.DefaultLabel DefaultLabel6;
        private DRARODOR.Controls.Default.DefaultImageButton button_FormClose;
        private DRARODOR.Controls.Default.DefaultLabel defaultLabel3;
        /// <summary>
        /// Start and current time pickers are protected, so derived forms can read or set them
        /// directly.
        /// </summary>
        protected COSFIM.Controls.TimePicker timePicker_Start;
        protected COSFIM.Controls.TimePicker timePicker_Current;
        private System.Windows.Forms.MenuItem menuItem_HotDiagram;
        private DRARODOR.Controls.Default.DefaultLabel label7;
        private System.Windows.Forms.MenuItem menuItem_HotSearch;
        private DRARODOR.Controls.Default.DefaultLabel defaultLabel4;
        private System.Windows.Forms.MenuItem menuItem_HotSave;
        private System.Windows.Forms.MenuItem menuItem_BASEFL;
        private System.Windows.Forms.MenuItem menuItem_BAOBS;
        private System.Windows.Forms.MenuItem menuItem_RAOBS;
        private System.Windows.Forms.MenuItem menuItem_DAT;
        private System.Windows.Forms.MenuItem menuItem_OPT;
        private System.Windows.Forms.MenuItem menuItem_PLT;
        private System.Windows.Forms.MenuItem menuItem_BASIN1;
        private System.Windows.Forms.MenuItem menuItem_CHANN1;
        private System.Windows.Forms.MenuItem menuItem_HotOpen;
        private System.Windows.Forms.ContextMenu contextMenu_HotKey;
        private System.Windows.Forms.MenuItem menuItem_DSM;
        private System.Windows.Forms.MenuItem menuItem_CHAQ;
        private System.Windows.Forms.MenuItem menuItem_SUBQ;
        private System.Windows.Forms.MenuItem menuItem_ConBASEFL;
        private System.Windows.Forms.MenuItem menuItem_ConBAOBS;
        private System.Windows.Forms.MenuItem menuItem_ConRAOBS;
        private System.Windows.Forms.MenuItem menuItem_ConDAM;
        private System.Windows.Forms.MenuItem menuItem_ConDAT;
        private System.Windows.Forms.MenuItem menuItem_ConPLT;
        private System.Windows.Forms.MenuItem menuItem_ConBASIN1;
        private System.Windows.Forms.MenuItem menuItem_ConCHANN1;
        private System.Windows.Forms.MenuItem menuItem_REP;
        private System.Windows.Forms.MenuItem menuItem_ConOU2;
        private System.Windows.Forms.MenuItem menuItem_ConOU1;
        private System.Windows.Forms.MenuItem menuItem_ConCHAQ;
        private System.Windows.Forms.MenuItem menuItem_ConSUBQ;
        private System.Windows.Forms.MenuItem menuItem_ConOPT;
        private System.Windows.Forms.MenuItem menuItem_ConBLC;
        /// <summary>
        /// Protected combo boxes for time interval, imitation mode and analysis type; together with
        /// comboBox_waterSystem and comboBox_DamName below, they are the selection inputs reachable
        /// from subclasses.
        /// </summary>
        protected DRARODOR.Controls.Default.DefaultComboBox comboBox_TimeInterval;
        private System.Windows.Forms.MenuItem menuItem_ConREP;
        protected DRARODOR.Controls.Default.DefaultComboBox comboBox_ImitationMode;
        protected DRARODOR.Controls.Default.DefaultComboBox comboBox_AnalysisType;
        private System.Windows.Forms.ContextMenu contextMenu_ShowFile_Con;
        private System.Windows.Forms.MenuItem menuItem_ConExcel;
        private System.Windows.Forms.MenuItem menuItem_ConGRP;
        private System.Windows.Forms.MenuItem menuItem_ConGSB;
        private System.Windows.Forms.MenuItem menuItem_ConOUT;
        /// <summary>
        /// The description box is a KoreanAutoCompleteTextBox from
        /// Microsoft.International.Windows.Forms, which is why that namespace is imported.
        /// </summary>
        private KoreanAutoCompleteTextBox textBox_Description;
        private DRARODOR.Controls.Default.DefaultLabel defaultLabel2;
        private DRARODOR.Controls.Default.DefaultComboBox comboBox_Is;
        private System.Windows.Forms.MenuItem menuItem_OUT;
        private System.Windows.Forms.MenuItem menuItem_GSB;
        private System.Windows.Forms.ContextMenu contextMenu_Open;
        private System.Windows.Forms.MenuItem menuItem_Ndam;
        private System.Windows.Forms.MenuItem menuItem_All;
        private System.Windows.Forms.MenuItem menuItem_Total;
        private System.Windows.Forms.ContextMenu contextMenu_Save;
        private System.Windows.Forms.MenuItem menuItem_SaveAs;
        private System.Windows.Forms.ContextMenu contextMenu_DataSelect;
        private System.Windows.Forms.MenuItem menuItem_GRP;
        private System.Windows.Forms.MenuItem menuItem_Excel;
        private System.Windows.Forms.ContextMenu contextMenu_ShowFile;
        private DRARODOR.Controls.ProgressStatusBar progressStatusBar;
        private ImageList imageList;

        #endregion
        #region Menu Strip

        protected DRARODOR.Controls.Default.DefaultComboBox comboBox_waterSystem;
        protected DRARODOR.Controls.Default.DefaultComboBox comboBox_DamName;
        /// <summary>
        /// The menu strip is protected while its item fields below are private, so subclasses reach
        /// those items only through menuStrip.Items.
        /// </summary>
        protected MenuStrip menuStrip;
        private ToolStripMenuItem 파일FToolStripMenuItem;
        private ToolStripMenuItem 열기CToolStripMenuItem;
        private ToolStripMenuItem 저장ToolStripMenuItem;
        private ToolStripMenuItem 저장ToolStripMenuItem1;
        private ToolStripMenuItem 다른이름으로저장ToolStripMenuItem;
        private ToolStripMenuItem 수행ToolStripMenuItem;
        private ToolStripMenuItem 모든댐분석결과출력ToolStripMenuItem;
        private ToolStripMenuItem 도구TToolStripMenuItem;
        private ToolStripMenuItem 옵션OToolStripMenuItem;
        private ToolStripMenuItem 비밀번호변경PToolStripMenuItem;
        private ToolStripMenuItem 사용자댐설정DToolStripMenuItem;
        private ToolStripMenuItem 사용자관리UToolStripMenuItem;
        private ToolStripMenuItem 블럭파일관리BToolStripMenuItem;
        private ToolStripMenuItem traceViewToolStripMenuItem;
        private ToolStripMenuItem 최적화옵션TToolStripMenuItem;
        private ToolStripMenuItem 유량보정계수설정CToolStripMenuItem;
        private ToolStripMenuItem 라바댐높이지정ToolStripMenuItem;
        private ToolStripMenuItem 하도및소유역별외부유입량입력ToolStripMenuItem;
        private ToolStripMenuItem 창WToolStripMenuItem;
        private ToolStripMenuItem 바둑판식배열ToolStripMenuItem;
        private ToolStripMenuItem 계단식배열ToolStripMenuItem;
        private ToolStripMenuItem 도움말HToolStripMenuItem;
        private ToolStripMenuItem 정보ToolStripMenuItem;
        #endregion
        #region Tool Bar

        /// <summary>
        /// Protected ToolBar built from ToolBarButton fields rather than ToolStrip items, so clicks
        /// arrive through the ToolBar's ButtonClick event rather than through per-button Click
        /// handlers.
        /// </summary>
        protected ToolBar toolBar;

        private ToolBarButton toolBarButton_Open;
        private ToolBarButton toolBarButton_Save;
        private ToolBarButton toolBarButton_Sep00;
        private ToolBarButton toolBarButton_Search;
        private ToolBarButton toolBarButton_ShowFile;
        private ToolBarButton toolBarButton_OptSave;
        private ToolBarButton toolBarButton_Diagram;
        private ToolBarButton toolBarButton_Run;
        private ToolBarButton toolBarButton_Stop;
        private ToolBarButton toolBarButton_Sep01;
        private ToolBarButton toolBarButton_WaterGate;
        private ToolBarButton toolBarButton_BaseFlow;
        private ToolBarButton toolBarButton_DischargePattern;
        private ToolBarButton toolBarButton_Parameter;
        private ToolBarButton toolBarButton_Connection;
        private ToolBarButton toolBarButton_Effect;
        private ToolBarButton toolBarButton_Sep02;
        private ToolBarButton toolBarButton_fldWav;
        /// <summary>
        /// Although declared in the Tool Bar region, these three fields are a context-menu item and
        /// two menu-strip items.
        /// </summary>
        private MenuItem menuItem_Result;
        private ToolStripMenuItem 모식도유역도관리ToolStripMenuItem;
        private ToolStripMenuItem 내용ToolStripMenuItem;
        private ToolStripMenuItem 업데이트ToolStripMenuItem;
        #endregion
        #region Control Operation Fields

        #region Gui
        /// <summary>
        /// NumericUpDown for total hours, protected like the other input controls.
        /// </summary>
        protected NumericUpDown numberBox_TotalHour;
        #endregion
        #region connection info

        /// <summary>
        /// Config.Data is qualified because, inside namespace COSFIM, the simple name Data would
        /// resolve to the COSFIM.Data namespace instead of the type.
        /// </summary>
        private RiverSet riverSet;
        private Config.Data configData;
        private BaseProvider connector;
        /// <summary>
        /// Written as Process.Process because System.Diagnostics is also imported, and its Process
        /// class would otherwise compete for the simple name.
        /// </summary>
        private Process.Process process;
        private Thread runThread;
        
        #endregion
        #region gui

        /// <summary>
        /// Visibility flag for the total form; as a bool field it starts false until assigned.
        /// </summary>
        private bool IsTotalFormVislble;

        /// <summary>
        /// Name of the previously shown graph form; null until first assigned.
        /// </summary>
        private string preGraphFormName;

        /// <summary>
        /// Child slide forms for control and ESP views.
        /// </summary>
        private COSFIM.Forms.ControlSlideForm controlSlideForm;
        private COSFIM.Forms.ESPSlideForm espSlideForm;

        /// <summary>
        /// FLDWAV.ControlForm is a different class from this COSFIM.ControlForm despite the shared
        /// name, so it has to stay qualified.
        /// </summary>
        private FLDWAV.ControlForm fldwavForm;

        /// <summary>
        /// Activation flag, false by default.
        /// </summary>
        private bool isActived;

        #endregion
        #endregion
        #region CostructDestructMethod

        /// <summary>
        /// Overrides Dispose to add shutdown work; the base call comes last, so this form is still
        /// intact while CloseAllForm and DeleteTemp run.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is touched only when disposing is true, because on the finalizer path
            // other managed objects may already be finalized; it is null when no component was
            // registered.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            // Each cleanup step has its own try with an empty catch, so an exception in one step,
            // for example from an unwritable folder, skips only that step while the later steps
            // and base.Dispose still run.
            try
            {
                // Path.Combine with a base that already ends in a separator yields
                // C:\COSFIM\GUI\Manual\Version, a fixed absolute path that does not depend on the
                // working directory.
                String manualVersionFile_filePath  = System.IO.Path.Combine("C:\\COSFIM\\GUI\\Manual\\",
                           "Version");
         
                manualVersionManager.Write(manualVersionFile_filePath);  
            }
            catch{}
            
            try
            {
                // Same pattern one folder up, yielding C:\COSFIM\GUI\Version.
                String fileVersionFile_filePath = Path.Combine("C:\\COSFIM\\GUI\\", "Version");

                fileVersionManager.Write(fileVersionFile_filePath);
            }

            catch{}

            // Forms are closed only after both version writes, so a failure while closing cannot
            // prevent those writes.
            try
            {
                this.CloseAllForm();
            }
            catch{}
            
            // Temporary data is removed after CloseAllForm has been attempted, whether or not that
            // call succeeded.
            try
            {
                this.DeleteTemp();
            }
            catch {}

            // Called outside any try, so it runs even when every step above threw.
            base.Dispose(disposing);
        }        
        
        #endregion
    }
}
