/*
 * Manages saved simulation results for a river basin. It builds result sheets from local PLT
 * files, uploads them with zipped input and graph archives, and searches, previews, deletes and
 * restores stored records through the provider. Assigning indexer slot 0 (the River) and then slot
 * 1 (the provider) fills the type combo, sets button states and starts DataBinding. One
 * InternalThread wrapper is reused for DataBinding, OptSetting, UpLoad and DownLoad by swapping
 * its Method, and its MethodEnded event is wired to ThreadEnd. cellClickEventArgs switches the
 * handlers between local and stored mode, and SubUpLoad reads pltList and hnData in the order that
 * binding filled them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using COSFIM.Data;
using COSFIM.Provider;

using DRARODOR.Data;
using DRARODOR.Component;
using DRARODOR.Controls;
using DRARODOR.Process;
using COSFIM.Controls;

using Util = DRARODOR.Util;
using WorkSheet = DRARODOR.Component.Sheet;
using River = COSFIM.Data.River;
using HnData = COSFIM.Provider.HnData;
using DamData = COSFIM.Provider.DamData;
using FarPoint.Win.Spread.CellType;
using COSFIM.IO;
using DRARODOR.Compress;
using System.IO;
using DRARODOR.IO;

namespace COSFIM.Forms.Sub
{
    /// <summary>
    /// OPT FILE 관리 폼.
    /// </summary>
    internal class OptForm : DRARODOR.Forms.BaseForm
    {
        /// <summary>
        /// Date text on the dam sheets: four-digit year, month and day separated by slashes, then
        /// 24-hour hour:minute. SetData and SetPowerDamData use it for every date cell.
        /// </summary>
        private const string DateFormat = "yyyy/MM/dd HH:mm";

        #region Field...

        /// <summary>
        /// Parsed PLT records kept in sheet order: connection dams first, then power dams, or one
        /// entry for a single OptionData. DataBinding clears it. SetData and SetPowerDamData append
        /// to it, and UpLoad and SubUpLoad read it by position.
        /// </summary>
        private List<PltData> pltList = new List<PltData>();
        /// <summary>
        /// Downstream record for the upload. SetHData fills it during local binding, and SubUpLoad
        /// sends it through HnQuery. It is not cleared between bindings, so each SetHData run
        /// overwrites its fields.
        /// </summary>
        private HnData hnData = new HnData(11);
        /// <summary>
        /// Provider assigned through indexer slot 1. Every database query, file transfer and
        /// permission check on this form goes through it.
        /// </summary>
        private COSFIM.Provider.BaseProvider connector;
        /// <summary>
        /// River assigned through indexer slot 0. Its mode, dams, power dams and HData decide how
        /// many sheets are built and which codes are queried.
        /// </summary>
        private COSFIM.Data.River river;
        /// <summary>
        /// Progress window that each action shows before it starts the worker. The worker methods
        /// change its Text, and ThreadEnd hides it on the UI thread.
        /// </summary>
        private ProgressForm pForm = new ProgressForm();

        /// <summary>
        /// Key of the selected stored record. button_Apply_Click takes it from the active row, and
        /// OptSetting takes it from the clicked row. DownLoad and the sheet tab handler read it.
        /// </summary>
        private string strPltNo;
        /// <summary>
        /// Second key of the selected record. Apply reads it from list column 5 and OptSetting from
        /// column 6. OptSetting compares it with the basin code to tell a basin-wide record from a
        /// single-dam record.
        /// </summary>
        private string strBBSNCD;
        private string strDAMCD;
        private string strPLTTYPE;
        /// <summary>
        /// Last list cell that was clicked, or null. Its Row selects the record for delete,
        /// preview, attachment download and OptSetting.
        /// </summary>
        private FarPoint.Win.Spread.CellClickEventArgs cellClickEventArgs;
        /// <summary>
        /// Worker wrapper shared by all background actions. The first action that needs it creates
        /// it and subscribes ThreadEnd, and later actions only replace Method before calling Start.
        /// </summary>
        private InternalThread inThread;
        /// <summary>
        /// Preview window for a graph image. It is created again whenever the previous one has been
        /// closed.
        /// </summary>
        private GraphImageForm graphImageForm;
        /// <summary>
        /// Open graph windows supplied through GraphList. It may be null, and the preview and save
        /// paths look windows up in it by sheet or station name.
        /// </summary>
        private GraphFormCollection graphFormCollection;

        #endregion

        #region Designer...

        private System.ComponentModel.IContainer components;
        private DRARODOR.Controls.Default.DefaultImageButton button_ImageOpen;
        private DRARODOR.Controls.Default.DefaultLabel DefaultLabel1;
        private DRARODOR.Controls.Default.DefaultImageButton button_ImagePath;
        private DRARODOR.Component.Sheet sheet_OptList;
        private FarPoint.Win.Spread.SheetView sheet_OptList_Sheet1;
        private DRARODOR.Controls.Default.DefaultDateTimePicker dateTimePicker_Start;
        private DRARODOR.Controls.Default.DefaultTextBox textBox_Subject;
        private DRARODOR.Controls.Default.DefaultTextBox textBox_ImagePath;
        private DRARODOR.Controls.Default.DefaultLabel DefaultLabel5;
        private DRARODOR.Controls.Default.DefaultComboBox comboBox_Type;
        private DRARODOR.Controls.Default.DefaultDateTimePicker dateTimePicker_Current;
        private DRARODOR.Controls.Default.DefaultLabel DefaultLabel6;
        private DRARODOR.Controls.Default.DefaultLabel DefaultLabel2;
        private DRARODOR.Controls.Default.DefaultTextBox textBox_AddFilePath;
        private DRARODOR.Controls.Default.DefaultImageButton button_AddFileOpen;
        private DRARODOR.Controls.Default.DefaultLabel DefaultLabel3;
        private DRARODOR.Controls.Default.DefaultLabel DefaultLabel4;
        private DRARODOR.Controls.Default.DefaultGroupBox DefaultGroupBox1;
        private DRARODOR.Controls.Default.DefaultImageButton button_Search;
        private DRARODOR.Controls.Default.DefaultImageButton button_Save;
        private DRARODOR.Controls.Default.DefaultImageButton button_Apply;
        private DRARODOR.Component.Sheet sheet_Main;
        private DRARODOR.Component.Sheet sheet_Parameter;
        private FarPoint.Win.Spread.SheetView sheet_Parameter_Sheet1;
        private FarPoint.Win.Spread.SheetView sheet_User_Sheet1;
        private DRARODOR.Component.Sheet sheet_User;
        private DRARODOR.Controls.Default.DefaultGroupBox UltraGroupBox;
        private DRARODOR.Controls.Default.DefaultImageButton button_Delete;
        private DRARODOR.Controls.Default.DefaultImageButton button_AddFilePath;

        /// <summary>
        /// Releases the designer container and the worker wrapper before the base form's own
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on the disposing path, not when called from a
            // finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // The worker wrapper is disposed together with the form, since the form created it.
            if (this.inThread != null)
            {
                this.inThread.Dispose();
            }
            // The base form is disposed last, after this form's own resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout and wires the handlers for the list sheet (click,
        /// double-click, button), the main sheet (button, cell, tab) and the search, save, apply,
        /// delete, preview and attachment buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType4 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.TipAppearance tipAppearance2 = new FarPoint.Win.Spread.TipAppearance();
            FarPoint.Win.Spread.TipAppearance tipAppearance3 = new FarPoint.Win.Spread.TipAppearance();
            FarPoint.Win.Spread.TipAppearance tipAppearance4 = new FarPoint.Win.Spread.TipAppearance();
            this.button_ImageOpen = new DRARODOR.Controls.Default.DefaultImageButton();
            this.DefaultLabel1 = new DRARODOR.Controls.Default.DefaultLabel();
            this.button_ImagePath = new DRARODOR.Controls.Default.DefaultImageButton();
            this.sheet_OptList = new DRARODOR.Component.Sheet();
            this.sheet_OptList_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.dateTimePicker_Start = new DRARODOR.Controls.Default.DefaultDateTimePicker();
            this.textBox_Subject = new DRARODOR.Controls.Default.DefaultTextBox();
            this.textBox_ImagePath = new DRARODOR.Controls.Default.DefaultTextBox();
            this.DefaultLabel5 = new DRARODOR.Controls.Default.DefaultLabel();
            this.comboBox_Type = new DRARODOR.Controls.Default.DefaultComboBox();
            this.dateTimePicker_Current = new DRARODOR.Controls.Default.DefaultDateTimePicker();
            this.DefaultLabel6 = new DRARODOR.Controls.Default.DefaultLabel();
            this.DefaultLabel2 = new DRARODOR.Controls.Default.DefaultLabel();
            this.textBox_AddFilePath = new DRARODOR.Controls.Default.DefaultTextBox();
            this.button_AddFileOpen = new DRARODOR.Controls.Default.DefaultImageButton();
            this.DefaultLabel3 = new DRARODOR.Controls.Default.DefaultLabel();
            this.DefaultLabel4 = new DRARODOR.Controls.Default.DefaultLabel();
            this.DefaultGroupBox1 = new DRARODOR.Controls.Default.DefaultGroupBox();
            this.button_Search = new DRARODOR.Controls.Default.DefaultImageButton();
            this.button_Save = new DRARODOR.Controls.Default.DefaultImageButton();
            this.button_Apply = new DRARODOR.Controls.Default.DefaultImageButton();
            this.sheet_Main = new DRARODOR.Component.Sheet();
            this.sheet_Parameter = new DRARODOR.Component.Sheet();
            this.sheet_Parameter_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.sheet_User_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.UltraGroupBox = new DRARODOR.Controls.Default.DefaultGroupBox();
            this.button_Delete = new DRARODOR.Controls.Default.DefaultImageButton();
            this.sheet_User = new DRARODOR.Component.Sheet();
            this.button_AddFilePath = new DRARODOR.Controls.Default.DefaultImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_OptList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_OptList_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Main)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Parameter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Parameter_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_User_Sheet1)).BeginInit();
            this.UltraGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_User)).BeginInit();
            this.SuspendLayout();
            // 
            // button_ImageOpen
            // 
            this.button_ImageOpen.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_ImageOpen.FocusRectangleEnabled = true;
            this.button_ImageOpen.Image = null;
            this.button_ImageOpen.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.button_ImageOpen.ImageBorderEnabled = false;
            this.button_ImageOpen.ImageDropShadow = false;
            this.button_ImageOpen.ImageFocused = null;
            this.button_ImageOpen.ImageInactive = null;
            this.button_ImageOpen.ImageMouseOver = null;
            this.button_ImageOpen.ImageNormal = null;
            this.button_ImageOpen.ImagePressed = null;
            this.button_ImageOpen.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_ImageOpen.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_ImageOpen.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_ImageOpen.Location = new System.Drawing.Point(558, 591);
            this.button_ImageOpen.Name = "button_ImageOpen";
            this.button_ImageOpen.OffsetPressedContent = true;
            this.button_ImageOpen.Size = new System.Drawing.Size(75, 23);
            this.button_ImageOpen.StretchImage = false;
            this.button_ImageOpen.TabIndex = 35;
            this.button_ImageOpen.Text = "미리보기";
            this.button_ImageOpen.TextDropShadow = true;
            this.button_ImageOpen.Click += new System.EventHandler(this.button_ImageOpen_Click);
            // 
            // DefaultLabel1
            // 
            this.DefaultLabel1.AutoSize = true;
            this.DefaultLabel1.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel1.Location = new System.Drawing.Point(317, 16);
            this.DefaultLabel1.Name = "DefaultLabel1";
            this.DefaultLabel1.Size = new System.Drawing.Size(14, 12);
            this.DefaultLabel1.TabIndex = 43;
            this.DefaultLabel1.Text = "~";
            // 
            // button_ImagePath
            // 
            this.button_ImagePath.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_ImagePath.Enabled = false;
            this.button_ImagePath.FocusRectangleEnabled = true;
            this.button_ImagePath.Image = null;
            this.button_ImagePath.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_ImagePath.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.button_ImagePath.ImageBorderEnabled = false;
            this.button_ImagePath.ImageDropShadow = false;
            this.button_ImagePath.ImageFocused = null;
            this.button_ImagePath.ImageInactive = null;
            this.button_ImagePath.ImageMouseOver = null;
            this.button_ImagePath.ImageNormal = null;
            this.button_ImagePath.ImagePressed = null;
            this.button_ImagePath.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_ImagePath.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_ImagePath.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_ImagePath.Location = new System.Drawing.Point(476, 591);
            this.button_ImagePath.Name = "button_ImagePath";
            this.button_ImagePath.OffsetPressedContent = true;
            this.button_ImagePath.Size = new System.Drawing.Size(75, 23);
            this.button_ImagePath.StretchImage = false;
            this.button_ImagePath.TabIndex = 33;
            this.button_ImagePath.Text = "파일 지정";
            this.button_ImagePath.TextDropShadow = true;
            // 
            // sheet_OptList
            // 
            this.sheet_OptList.About = "2.5.2007.2005";
            this.sheet_OptList.AccessibleDescription = "sheet_OptList, Sheet1, Row 0, Column 0, ";
            this.sheet_OptList.BackColor = System.Drawing.Color.FromArgb(244, 244, 250);
            this.sheet_OptList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.sheet_OptList.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.sheet_OptList.Location = new System.Drawing.Point(6, 76);
            this.sheet_OptList.Name = "sheet_OptList";
            this.sheet_OptList.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.sheet_OptList_Sheet1 });
            this.sheet_OptList.ShowShape = true;
            this.sheet_OptList.Size = new System.Drawing.Size(640, 104);
            this.sheet_OptList.TabIndex = 24;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.sheet_OptList.TextTipAppearance = tipAppearance1;
            this.sheet_OptList.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.sheet_OptList_ButtonClicked);
            this.sheet_OptList.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.sheet_OptList_CellDoubleClick);
            this.sheet_OptList.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.sheet_OptList_CellClick);
            // 
            // sheet_OptList_Sheet1
            // 
            this.sheet_OptList_Sheet1.Reset();
            this.sheet_OptList_Sheet1.SheetName = "Sheet1";
            this.sheet_OptList_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sheet_OptList_Sheet1.ColumnCount = 7;
            this.sheet_OptList_Sheet1.RowCount = 0;
            this.sheet_OptList_Sheet1.AlternatingRows.Get(1).BackColor = System.Drawing.Color.AliceBlue;
            this.sheet_OptList_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "분류";
            this.sheet_OptList_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "주제";
            this.sheet_OptList_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "모의일시";
            this.sheet_OptList_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "등록일시";
            this.sheet_OptList_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "댐코드";
            this.sheet_OptList_Sheet1.Columns.Get(0).CellType = textCellType1;
            this.sheet_OptList_Sheet1.Columns.Get(0).ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.sheet_OptList_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_OptList_Sheet1.Columns.Get(0).Label = "분류";
            this.sheet_OptList_Sheet1.Columns.Get(0).Locked = true;
            this.sheet_OptList_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_OptList_Sheet1.Columns.Get(0).Width = 120F;
            this.sheet_OptList_Sheet1.Columns.Get(1).CellType = textCellType2;
            this.sheet_OptList_Sheet1.Columns.Get(1).ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.sheet_OptList_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_OptList_Sheet1.Columns.Get(1).Label = "주제";
            this.sheet_OptList_Sheet1.Columns.Get(1).Locked = true;
            this.sheet_OptList_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_OptList_Sheet1.Columns.Get(1).Width = 302F;
            this.sheet_OptList_Sheet1.Columns.Get(2).CellType = textCellType3;
            this.sheet_OptList_Sheet1.Columns.Get(2).ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.sheet_OptList_Sheet1.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_OptList_Sheet1.Columns.Get(2).Label = "모의일시";
            this.sheet_OptList_Sheet1.Columns.Get(2).Locked = true;
            this.sheet_OptList_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_OptList_Sheet1.Columns.Get(2).Width = 100F;
            this.sheet_OptList_Sheet1.Columns.Get(3).CellType = textCellType4;
            this.sheet_OptList_Sheet1.Columns.Get(3).ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.sheet_OptList_Sheet1.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_OptList_Sheet1.Columns.Get(3).Label = "등록일시";
            this.sheet_OptList_Sheet1.Columns.Get(3).Locked = true;
            this.sheet_OptList_Sheet1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_OptList_Sheet1.Columns.Get(3).Width = 100F;
            this.sheet_OptList_Sheet1.Columns.Get(4).Locked = true;
            this.sheet_OptList_Sheet1.Columns.Get(4).Visible = false;
            this.sheet_OptList_Sheet1.Columns.Get(5).Locked = true;
            this.sheet_OptList_Sheet1.Columns.Get(5).Visible = false;
            this.sheet_OptList_Sheet1.DataAutoHeadings = false;
            this.sheet_OptList_Sheet1.DataAutoSizeColumns = false;
            this.sheet_OptList_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.sheet_OptList_Sheet1.RowHeader.Visible = false;
            this.sheet_OptList_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.sheet_OptList.SetActiveViewport(1, 0);
            // 
            // dateTimePicker_Start
            // 
            this.dateTimePicker_Start.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker_Start.Location = new System.Drawing.Point(216, 11);
            this.dateTimePicker_Start.Name = "dateTimePicker_Start";
            this.dateTimePicker_Start.Size = new System.Drawing.Size(96, 21);
            this.dateTimePicker_Start.TabIndex = 42;
            // 
            // textBox_Subject
            // 
            this.textBox_Subject.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.textBox_Subject.Location = new System.Drawing.Point(48, 35);
            this.textBox_Subject.Name = "textBox_Subject";
            this.textBox_Subject.Size = new System.Drawing.Size(384, 21);
            this.textBox_Subject.TabIndex = 41;
            // 
            // textBox_ImagePath
            // 
            this.textBox_ImagePath.Enabled = false;
            this.textBox_ImagePath.Location = new System.Drawing.Point(166, 591);
            this.textBox_ImagePath.Name = "textBox_ImagePath";
            this.textBox_ImagePath.Size = new System.Drawing.Size(304, 21);
            this.textBox_ImagePath.TabIndex = 32;
            this.textBox_ImagePath.Text = "graph.zip";
            // 
            // DefaultLabel5
            // 
            this.DefaultLabel5.AutoSize = true;
            this.DefaultLabel5.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel5.Location = new System.Drawing.Point(14, 593);
            this.DefaultLabel5.Name = "DefaultLabel5";
            this.DefaultLabel5.Size = new System.Drawing.Size(149, 12);
            this.DefaultLabel5.TabIndex = 29;
            this.DefaultLabel5.Text = "의사결정 지점 그래프 파일";
            // 
            // comboBox_Type
            // 
            this.comboBox_Type.Location = new System.Drawing.Point(48, 11);
            this.comboBox_Type.Name = "comboBox_Type";
            this.comboBox_Type.Size = new System.Drawing.Size(96, 20);
            this.comboBox_Type.TabIndex = 40;
            // 
            // dateTimePicker_Current
            // 
            this.dateTimePicker_Current.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker_Current.Location = new System.Drawing.Point(336, 11);
            this.dateTimePicker_Current.Name = "dateTimePicker_Current";
            this.dateTimePicker_Current.Size = new System.Drawing.Size(96, 21);
            this.dateTimePicker_Current.TabIndex = 42;
            // 
            // DefaultLabel6
            // 
            this.DefaultLabel6.AutoSize = true;
            this.DefaultLabel6.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel6.Location = new System.Drawing.Point(14, 617);
            this.DefaultLabel6.Name = "DefaultLabel6";
            this.DefaultLabel6.Size = new System.Drawing.Size(85, 12);
            this.DefaultLabel6.TabIndex = 30;
            this.DefaultLabel6.Text = "추가 첨부 파일";
            // 
            // DefaultLabel2
            // 
            this.DefaultLabel2.AutoSize = true;
            this.DefaultLabel2.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel2.Location = new System.Drawing.Point(152, 14);
            this.DefaultLabel2.Name = "DefaultLabel2";
            this.DefaultLabel2.Size = new System.Drawing.Size(61, 12);
            this.DefaultLabel2.TabIndex = 43;
            this.DefaultLabel2.Text = "등록일시 :";
            // 
            // textBox_AddFilePath
            // 
            this.textBox_AddFilePath.Location = new System.Drawing.Point(166, 615);
            this.textBox_AddFilePath.Name = "textBox_AddFilePath";
            this.textBox_AddFilePath.Size = new System.Drawing.Size(304, 21);
            this.textBox_AddFilePath.TabIndex = 31;
            // 
            // button_AddFileOpen
            // 
            this.button_AddFileOpen.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_AddFileOpen.FocusRectangleEnabled = true;
            this.button_AddFileOpen.Image = null;
            this.button_AddFileOpen.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.button_AddFileOpen.ImageBorderEnabled = false;
            this.button_AddFileOpen.ImageDropShadow = false;
            this.button_AddFileOpen.ImageFocused = null;
            this.button_AddFileOpen.ImageInactive = null;
            this.button_AddFileOpen.ImageMouseOver = null;
            this.button_AddFileOpen.ImageNormal = null;
            this.button_AddFileOpen.ImagePressed = null;
            this.button_AddFileOpen.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_AddFileOpen.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_AddFileOpen.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_AddFileOpen.Location = new System.Drawing.Point(558, 615);
            this.button_AddFileOpen.Name = "button_AddFileOpen";
            this.button_AddFileOpen.OffsetPressedContent = true;
            this.button_AddFileOpen.Size = new System.Drawing.Size(75, 23);
            this.button_AddFileOpen.StretchImage = false;
            this.button_AddFileOpen.TabIndex = 36;
            this.button_AddFileOpen.Text = "열기";
            this.button_AddFileOpen.TextDropShadow = true;
            this.button_AddFileOpen.Click += new System.EventHandler(this.button_AddFileOpen_Click);
            // 
            // DefaultLabel3
            // 
            this.DefaultLabel3.AutoSize = true;
            this.DefaultLabel3.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel3.Location = new System.Drawing.Point(8, 39);
            this.DefaultLabel3.Name = "DefaultLabel3";
            this.DefaultLabel3.Size = new System.Drawing.Size(37, 12);
            this.DefaultLabel3.TabIndex = 43;
            this.DefaultLabel3.Text = "주제 :";
            // 
            // DefaultLabel4
            // 
            this.DefaultLabel4.AutoSize = true;
            this.DefaultLabel4.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel4.Location = new System.Drawing.Point(8, 14);
            this.DefaultLabel4.Name = "DefaultLabel4";
            this.DefaultLabel4.Size = new System.Drawing.Size(37, 12);
            this.DefaultLabel4.TabIndex = 43;
            this.DefaultLabel4.Text = "분류 :";
            // 
            // DefaultGroupBox1
            // 
            this.DefaultGroupBox1.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultGroupBox1.Location = new System.Drawing.Point(6, 575);
            this.DefaultGroupBox1.Name = "DefaultGroupBox1";
            this.DefaultGroupBox1.Size = new System.Drawing.Size(640, 70);
            this.DefaultGroupBox1.TabIndex = 28;
            this.DefaultGroupBox1.TabStop = false;
            this.DefaultGroupBox1.Text = "첨부파일";
            // 
            // button_Search
            // 
            this.button_Search.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_Search.FocusRectangleEnabled = false;
            this.button_Search.Image = null;
            this.button_Search.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Search.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.button_Search.ImageBorderEnabled = false;
            this.button_Search.ImageDropShadow = false;
            this.button_Search.ImageFocused = null;
            this.button_Search.ImageInactive = null;
            this.button_Search.ImageMouseOver = null;
            this.button_Search.ImageNormal = COSFIM.Forms.Properties.Resources.zoom;
            this.button_Search.ImagePressed = null;
            this.button_Search.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_Search.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_Search.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_Search.Location = new System.Drawing.Point(434, 12);
            this.button_Search.Name = "button_Search";
            this.button_Search.OffsetPressedContent = true;
            this.button_Search.Size = new System.Drawing.Size(50, 45);
            this.button_Search.StretchImage = false;
            this.button_Search.TabIndex = 44;
            this.button_Search.Text = "검색";
            this.button_Search.TextDropShadow = true;
            this.button_Search.Click += new System.EventHandler(this.button_Search_Click);
            // 
            // button_Save
            // 
            this.button_Save.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_Save.FocusRectangleEnabled = false;
            this.button_Save.Image = null;
            this.button_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Save.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.button_Save.ImageBorderEnabled = false;
            this.button_Save.ImageDropShadow = false;
            this.button_Save.ImageFocused = null;
            this.button_Save.ImageInactive = null;
            this.button_Save.ImageMouseOver = null;
            this.button_Save.ImageNormal = COSFIM.Forms.Properties.Resources.save;
            this.button_Save.ImagePressed = null;
            this.button_Save.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_Save.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_Save.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_Save.Location = new System.Drawing.Point(534, 12);
            this.button_Save.Name = "button_Save";
            this.button_Save.OffsetPressedContent = true;
            this.button_Save.Size = new System.Drawing.Size(50, 45);
            this.button_Save.StretchImage = false;
            this.button_Save.TabIndex = 44;
            this.button_Save.Text = "저장";
            this.button_Save.TextDropShadow = true;
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // button_Apply
            // 
            this.button_Apply.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_Apply.FocusRectangleEnabled = false;
            this.button_Apply.Image = null;
            this.button_Apply.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Apply.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.button_Apply.ImageBorderEnabled = false;
            this.button_Apply.ImageDropShadow = false;
            this.button_Apply.ImageFocused = null;
            this.button_Apply.ImageInactive = null;
            this.button_Apply.ImageMouseOver = null;
            this.button_Apply.ImageNormal = COSFIM.Forms.Properties.Resources.apply;
            this.button_Apply.ImagePressed = null;
            this.button_Apply.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_Apply.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_Apply.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_Apply.Location = new System.Drawing.Point(484, 12);
            this.button_Apply.Name = "button_Apply";
            this.button_Apply.OffsetPressedContent = true;
            this.button_Apply.Size = new System.Drawing.Size(50, 45);
            this.button_Apply.StretchImage = false;
            this.button_Apply.TabIndex = 44;
            this.button_Apply.Text = "수행";
            this.button_Apply.TextDropShadow = true;
            this.button_Apply.Click += new System.EventHandler(this.button_Apply_Click);
            // 
            // sheet_Main
            // 
            this.sheet_Main.About = "2.5.2007.2005";
            this.sheet_Main.AccessibleDescription = "";
            this.sheet_Main.BackColor = System.Drawing.Color.FromArgb(244, 244, 250);
            this.sheet_Main.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.sheet_Main.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.sheet_Main.Location = new System.Drawing.Point(8, 183);
            this.sheet_Main.Name = "sheet_Main";
            this.sheet_Main.ShowShape = true;
            this.sheet_Main.Size = new System.Drawing.Size(632, 384);
            this.sheet_Main.TabIndex = 25;
            this.sheet_Main.TabStripRatio = 0.76303317535545;
            tipAppearance2.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            tipAppearance2.ForeColor = System.Drawing.SystemColors.InfoText;
            this.sheet_Main.TextTipAppearance = tipAppearance2;
            this.sheet_Main.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.sheet_Main.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.sheet_Main_ButtonClicked);
            this.sheet_Main.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.sheet_Main_CellClick);
            this.sheet_Main.SheetTabClick += new FarPoint.Win.Spread.SheetTabClickEventHandler(this.sheet_Main_SheetTabClick);
            this.sheet_Main.ActiveSheetIndex = -1;
            // 
            // sheet_Parameter
            // 
            this.sheet_Parameter.About = "2.5.2007.2005";
            this.sheet_Parameter.AccessibleDescription = "sheet_Parameter, Sheet1, Row 0, Column 0, ";
            this.sheet_Parameter.BackColor = System.Drawing.Color.FromArgb(244, 244, 250);
            this.sheet_Parameter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.sheet_Parameter.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.sheet_Parameter.Location = new System.Drawing.Point(222, 655);
            this.sheet_Parameter.Name = "sheet_Parameter";
            this.sheet_Parameter.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.sheet_Parameter.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.sheet_Parameter_Sheet1 });
            this.sheet_Parameter.ShowShape = true;
            this.sheet_Parameter.Size = new System.Drawing.Size(428, 72);
            this.sheet_Parameter.TabIndex = 27;
            tipAppearance3.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance3.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            tipAppearance3.ForeColor = System.Drawing.SystemColors.InfoText;
            this.sheet_Parameter.TextTipAppearance = tipAppearance3;
            this.sheet_Parameter.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // sheet_Parameter_Sheet1
            // 
            this.sheet_Parameter_Sheet1.Reset();
            this.sheet_Parameter_Sheet1.SheetName = "Sheet1";
            this.sheet_Parameter_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sheet_Parameter_Sheet1.ColumnCount = 9;
            this.sheet_Parameter_Sheet1.AlternatingRows.Get(1).BackColor = System.Drawing.Color.AliceBlue;
            this.sheet_Parameter_Sheet1.ColumnHeader.Cells.Get(0, 0).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Parameter_Sheet1.ColumnHeader.Cells.Get(0, 0).Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.sheet_Parameter_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Sub Basin";
            this.sheet_Parameter_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "K";
            this.sheet_Parameter_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "P";
            this.sheet_Parameter_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "Tl";
            this.sheet_Parameter_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "F1";
            this.sheet_Parameter_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "Rsa";
            this.sheet_Parameter_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "K'";
            this.sheet_Parameter_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "P'";
            this.sheet_Parameter_Sheet1.ColumnHeader.Cells.Get(0, 8).Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.sheet_Parameter_Sheet1.ColumnHeader.Cells.Get(0, 8).Value = "TL'";
            this.sheet_Parameter_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Parameter_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.sheet_Parameter_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.sheet_Parameter_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sheet_Parameter_Sheet1.Columns.Get(0).ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.sheet_Parameter_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Parameter_Sheet1.Columns.Get(0).Label = "Sub Basin";
            this.sheet_Parameter_Sheet1.Columns.Get(0).Locked = true;
            this.sheet_Parameter_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Parameter_Sheet1.Columns.Get(0).Width = 90F;
            this.sheet_Parameter_Sheet1.Columns.Get(1).ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.sheet_Parameter_Sheet1.Columns.Get(1).Label = "K";
            this.sheet_Parameter_Sheet1.Columns.Get(1).Locked = true;
            this.sheet_Parameter_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Parameter_Sheet1.Columns.Get(1).Width = 40F;
            this.sheet_Parameter_Sheet1.Columns.Get(2).ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.sheet_Parameter_Sheet1.Columns.Get(2).Label = "P";
            this.sheet_Parameter_Sheet1.Columns.Get(2).Locked = true;
            this.sheet_Parameter_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Parameter_Sheet1.Columns.Get(2).Width = 40F;
            this.sheet_Parameter_Sheet1.Columns.Get(3).ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.sheet_Parameter_Sheet1.Columns.Get(3).Label = "Tl";
            this.sheet_Parameter_Sheet1.Columns.Get(3).Locked = true;
            this.sheet_Parameter_Sheet1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Parameter_Sheet1.Columns.Get(3).Width = 40F;
            this.sheet_Parameter_Sheet1.Columns.Get(4).ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.sheet_Parameter_Sheet1.Columns.Get(4).Label = "F1";
            this.sheet_Parameter_Sheet1.Columns.Get(4).Locked = true;
            this.sheet_Parameter_Sheet1.Columns.Get(4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Parameter_Sheet1.Columns.Get(4).Width = 40F;
            this.sheet_Parameter_Sheet1.Columns.Get(5).ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.sheet_Parameter_Sheet1.Columns.Get(5).Label = "Rsa";
            this.sheet_Parameter_Sheet1.Columns.Get(5).Locked = true;
            this.sheet_Parameter_Sheet1.Columns.Get(5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Parameter_Sheet1.Columns.Get(5).Width = 40F;
            this.sheet_Parameter_Sheet1.Columns.Get(6).ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.sheet_Parameter_Sheet1.Columns.Get(6).Label = "K'";
            this.sheet_Parameter_Sheet1.Columns.Get(6).Locked = true;
            this.sheet_Parameter_Sheet1.Columns.Get(6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Parameter_Sheet1.Columns.Get(6).Width = 40F;
            this.sheet_Parameter_Sheet1.Columns.Get(7).ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.sheet_Parameter_Sheet1.Columns.Get(7).Label = "P'";
            this.sheet_Parameter_Sheet1.Columns.Get(7).Locked = true;
            this.sheet_Parameter_Sheet1.Columns.Get(7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Parameter_Sheet1.Columns.Get(7).Width = 40F;
            this.sheet_Parameter_Sheet1.Columns.Get(8).Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.sheet_Parameter_Sheet1.Columns.Get(8).ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.sheet_Parameter_Sheet1.Columns.Get(8).Label = "TL'";
            this.sheet_Parameter_Sheet1.Columns.Get(8).Locked = true;
            this.sheet_Parameter_Sheet1.Columns.Get(8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Parameter_Sheet1.Columns.Get(8).Width = 40F;
            this.sheet_Parameter_Sheet1.DataAutoHeadings = false;
            this.sheet_Parameter_Sheet1.DataAutoSizeColumns = false;
            this.sheet_Parameter_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.sheet_Parameter_Sheet1.RowHeader.Visible = false;
            this.sheet_Parameter_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // sheet_User_Sheet1
            // 
            this.sheet_User_Sheet1.Reset();
            this.sheet_User_Sheet1.SheetName = "Sheet1";
            this.sheet_User_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sheet_User_Sheet1.ColumnCount = 3;
            this.sheet_User_Sheet1.RowCount = 3;
            this.sheet_User_Sheet1.Cells.Get(0, 0).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_User_Sheet1.Cells.Get(0, 0).Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.sheet_User_Sheet1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_User_Sheet1.Cells.Get(0, 0).RowSpan = 3;
            this.sheet_User_Sheet1.Cells.Get(0, 0).Value = "분석자";
            this.sheet_User_Sheet1.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_User_Sheet1.Cells.Get(0, 1).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_User_Sheet1.Cells.Get(0, 1).Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.sheet_User_Sheet1.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_User_Sheet1.Cells.Get(0, 1).Value = "ID";
            this.sheet_User_Sheet1.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_User_Sheet1.Cells.Get(0, 2).BackColor = System.Drawing.Color.White;
            this.sheet_User_Sheet1.Cells.Get(0, 2).ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.sheet_User_Sheet1.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_User_Sheet1.Cells.Get(0, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_User_Sheet1.Cells.Get(1, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_User_Sheet1.Cells.Get(1, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_User_Sheet1.Cells.Get(1, 1).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_User_Sheet1.Cells.Get(1, 1).Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.sheet_User_Sheet1.Cells.Get(1, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_User_Sheet1.Cells.Get(1, 1).Value = "성명";
            this.sheet_User_Sheet1.Cells.Get(1, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_User_Sheet1.Cells.Get(1, 2).BackColor = System.Drawing.Color.White;
            this.sheet_User_Sheet1.Cells.Get(1, 2).ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.sheet_User_Sheet1.Cells.Get(1, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_User_Sheet1.Cells.Get(1, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_User_Sheet1.Cells.Get(2, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_User_Sheet1.Cells.Get(2, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_User_Sheet1.Cells.Get(2, 1).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_User_Sheet1.Cells.Get(2, 1).Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.sheet_User_Sheet1.Cells.Get(2, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_User_Sheet1.Cells.Get(2, 1).Value = "기관";
            this.sheet_User_Sheet1.Cells.Get(2, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_User_Sheet1.Cells.Get(2, 2).BackColor = System.Drawing.Color.White;
            this.sheet_User_Sheet1.Cells.Get(2, 2).ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.sheet_User_Sheet1.Cells.Get(2, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_User_Sheet1.Cells.Get(2, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_User_Sheet1.ColumnHeader.Visible = false;
            this.sheet_User_Sheet1.Columns.Get(0).Width = 50F;
            this.sheet_User_Sheet1.Columns.Get(1).Width = 50F;
            this.sheet_User_Sheet1.Columns.Get(2).Width = 110F;
            this.sheet_User_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.sheet_User_Sheet1.RowHeader.Visible = false;
            this.sheet_User_Sheet1.Rows.Get(0).Height = 22F;
            this.sheet_User_Sheet1.Rows.Get(1).Height = 22F;
            this.sheet_User_Sheet1.Rows.Get(2).Height = 22F;
            this.sheet_User_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // UltraGroupBox
            // 
            this.UltraGroupBox.Controls.Add(this.DefaultLabel1);
            this.UltraGroupBox.Controls.Add(this.dateTimePicker_Start);
            this.UltraGroupBox.Controls.Add(this.textBox_Subject);
            this.UltraGroupBox.Controls.Add(this.comboBox_Type);
            this.UltraGroupBox.Controls.Add(this.dateTimePicker_Current);
            this.UltraGroupBox.Controls.Add(this.DefaultLabel2);
            this.UltraGroupBox.Controls.Add(this.DefaultLabel3);
            this.UltraGroupBox.Controls.Add(this.DefaultLabel4);
            this.UltraGroupBox.Controls.Add(this.button_Search);
            this.UltraGroupBox.Controls.Add(this.button_Save);
            this.UltraGroupBox.Controls.Add(this.button_Apply);
            this.UltraGroupBox.Controls.Add(this.button_Delete);
            this.UltraGroupBox.ForeColor = System.Drawing.Color.Sienna;
            this.UltraGroupBox.Location = new System.Drawing.Point(6, 7);
            this.UltraGroupBox.Name = "UltraGroupBox";
            this.UltraGroupBox.Size = new System.Drawing.Size(640, 64);
            this.UltraGroupBox.TabIndex = 23;
            this.UltraGroupBox.TabStop = false;
            // 
            // button_Delete
            // 
            this.button_Delete.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_Delete.FocusRectangleEnabled = false;
            this.button_Delete.Image = null;
            this.button_Delete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Delete.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.button_Delete.ImageBorderEnabled = false;
            this.button_Delete.ImageDropShadow = false;
            this.button_Delete.ImageFocused = null;
            this.button_Delete.ImageInactive = null;
            this.button_Delete.ImageMouseOver = null;
            this.button_Delete.ImageNormal = COSFIM.Forms.Properties.Resources.delete;
            this.button_Delete.ImagePressed = null;
            this.button_Delete.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_Delete.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_Delete.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_Delete.Location = new System.Drawing.Point(584, 12);
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.OffsetPressedContent = true;
            this.button_Delete.Size = new System.Drawing.Size(50, 45);
            this.button_Delete.StretchImage = false;
            this.button_Delete.TabIndex = 44;
            this.button_Delete.Text = "삭제";
            this.button_Delete.TextDropShadow = true;
            this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
            // 
            // sheet_User
            // 
            this.sheet_User.About = "2.5.2007.2005";
            this.sheet_User.AccessibleDescription = "sheet_User, Sheet1, Row 0, Column 0, ";
            this.sheet_User.BackColor = System.Drawing.Color.FromArgb(244, 244, 250);
            this.sheet_User.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.sheet_User.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.sheet_User.Location = new System.Drawing.Point(6, 655);
            this.sheet_User.Name = "sheet_User";
            this.sheet_User.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.sheet_User_Sheet1 });
            this.sheet_User.ShowShape = true;
            this.sheet_User.Size = new System.Drawing.Size(212, 66);
            this.sheet_User.TabIndex = 26;
            tipAppearance4.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance4.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            tipAppearance4.ForeColor = System.Drawing.SystemColors.InfoText;
            this.sheet_User.TextTipAppearance = tipAppearance4;
            this.sheet_User.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // button_AddFilePath
            // 
            this.button_AddFilePath.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_AddFilePath.FocusRectangleEnabled = true;
            this.button_AddFilePath.Image = null;
            this.button_AddFilePath.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_AddFilePath.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.button_AddFilePath.ImageBorderEnabled = false;
            this.button_AddFilePath.ImageDropShadow = false;
            this.button_AddFilePath.ImageFocused = null;
            this.button_AddFilePath.ImageInactive = null;
            this.button_AddFilePath.ImageMouseOver = null;
            this.button_AddFilePath.ImageNormal = null;
            this.button_AddFilePath.ImagePressed = null;
            this.button_AddFilePath.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_AddFilePath.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_AddFilePath.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_AddFilePath.Location = new System.Drawing.Point(476, 615);
            this.button_AddFilePath.Name = "button_AddFilePath";
            this.button_AddFilePath.OffsetPressedContent = true;
            this.button_AddFilePath.Size = new System.Drawing.Size(75, 23);
            this.button_AddFilePath.StretchImage = false;
            this.button_AddFilePath.TabIndex = 34;
            this.button_AddFilePath.Text = "파일 지정";
            this.button_AddFilePath.TextDropShadow = true;
            this.button_AddFilePath.Click += new System.EventHandler(this.button_AddFilePath_Click);
            // 
            // OptForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(656, 734);
            this.Controls.Add(this.button_AddFilePath);
            this.Controls.Add(this.button_ImageOpen);
            this.Controls.Add(this.button_ImagePath);
            this.Controls.Add(this.sheet_OptList);
            this.Controls.Add(this.textBox_ImagePath);
            this.Controls.Add(this.DefaultLabel5);
            this.Controls.Add(this.DefaultLabel6);
            this.Controls.Add(this.textBox_AddFilePath);
            this.Controls.Add(this.button_AddFileOpen);
            this.Controls.Add(this.DefaultGroupBox1);
            this.Controls.Add(this.sheet_Main);
            this.Controls.Add(this.sheet_Parameter);
            this.Controls.Add(this.UltraGroupBox);
            this.Controls.Add(this.sheet_User);
            this.Name = "OptForm";
            this.Text = "옵션화일 관리";
            ((System.ComponentModel.ISupportInitialize)(this.sheet_OptList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_OptList_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Main)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Parameter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Parameter_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_User_Sheet1)).EndInit();
            this.UltraGroupBox.ResumeLayout(false);
            this.UltraGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_User)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Constructor...

        /// <summary>
        /// COSFIM.Forms.Sub.OptForm 클래스의 새 인스턴스를 초기화합니다.
        /// </summary>
        public OptForm()
            : base(2)
        {
            // Any failure during setup is traced, and the form is still constructed.
            try
            {
                // The designer controls must exist before the progress form owner and the icon are
                // set.
                this.InitializeComponent();
                // Owning the progress form keeps it tied to this form's lifetime and z-order.
                this.pForm.Owner = this;
                // The icon comes from the shared resources, so setting it can fail only if that
                // resource is missing.
                this.Icon = COSFIM.Forms.Properties.Resources.db1;
            }
            catch (Exception ex)
            {
                this.TraceWriter(ex);
            }
        }

        /// <summary>
        /// DownLoadCompleted 이벤트를 생성합니다.
        /// </summary>
        public event EventHandler DownLoadCompleted;

        #endregion

        #region Event...

        #region SheetView...
        // SheetView의 연결된 자료를 선택한 경우.
        private void sheet_OptList_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // A single click only records the cell. Loading a record waits for a double-click or
            // for the apply button.
            this.cellClickEventArgs = e;
        }

        /// <summary>
        /// Double-click loads the clicked record into the sheets. OptSetting runs through the
        /// worker and marshals all of its work back onto the UI thread.
        /// </summary>
        private void sheet_OptList_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            this.cellClickEventArgs = e;

            // The progress text is set before Show so that the window opens with the download
            // message.
            this.pForm.Text = "데이터를 다운로드 하고 있습니다.";
            this.pForm.Show();

            // On first use the wrapper is created and ThreadEnd is subscribed once. Later calls
            // only swap Method, so the handler is never added twice.
            if (this.inThread == null)
            {
                this.inThread = new InternalThread(new MethodInvoker(this.OptSetting));
                this.inThread.MethodEnded += new EventHandler(this.ThreadEnd);
            }
            else
            {
                this.inThread.Method = new MethodInvoker(this.OptSetting);
            }
            // Start runs OptSetting. Its end raises MethodEnded, and ThreadEnd then hides the
            // progress window.
            this.inThread.Start();
        }

        // SheetView의 버튼 이벤트.
        private void sheet_OptList_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            // Column 4 of the list holds PLTNO. Columns 7 and 8 are the "다운" buttons added by
            // AddButton.
            string pltno = this.sheet_OptList.ActiveSheet.Cells[e.Row, 4].Value.ToString();
            // Only the two button columns react. A click on any other column reads the key and
            // does nothing more.
            switch (e.Column)
            {
                // 그래프 파일 다운로드 시도 하는 경우.
                case 7:
                    // A save dialog picks where the record's graph archive is written. The filter
                    // limits the choice to zip files.
                    DRARODOR.SaveLoadManager save = new DRARODOR.SaveLoadManager();
                    save.Title = "그래프 파일을 다운로드 할 파일 이름을 지정 해주십시오.";
                    save.Filter = "압축 파일(*.zip)|*.zip";

                    // Cancelling the dialog skips the download and shows no message.
                    if (save.Save())
                    {
                        // The graph archive is written straight to the chosen file. No extraction
                        // is done here, unlike the preview button.
                        this.connector.GraphFileDownLoad(pltno, save.FileName);
                        Util.InfoMessage("다운로드 완료.");
                    }
                    break;
                // 추가 첨부파일을 다운로드 시도 하는 경우.
                case 8:
                    // An empty or null path means no attachment was stored, so no folder dialog is
                    // shown.
                    string remoteFilePath = this.connector.ExistsAddFile(pltno);
                    if (string.IsNullOrEmpty(remoteFilePath))
                    {
                        Util.InfoMessage("추가 첨부파일이 존재하지 않습니다.");
                        return;
                    }

                    // The attachment keeps its stored name, so only a target folder is asked for.
                    FolderBrowserDialog folderDialog = new FolderBrowserDialog();
                    folderDialog.Description = "추가 첨부 파일을 다운로드할 폴더를 지정 해주십시오.";

                    if (folderDialog.ShowDialog() == DialogResult.OK)
                    {
                        // The provider writes the attachment into the selected folder. Cancelling
                        // skips both the download and the message.
                        this.connector.AddFileDownLoad(pltno, folderDialog.SelectedPath);
                        Util.InfoMessage("다운로드 완료.");
                    }
                    break;
            }
        }

        // SheetView의 버튼 이벤트.
        private void sheet_Main_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            // Shows the Note text stored on the clicked cell in a message box.
            Util.InfoMessage(this.sheet_Main.ActiveSheet.Cells[e.Row, e.Column].Note);
        }

        /// <summary>
        /// 메인 SheetView 선택 다른 sheetView 발생 event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sheet_Main_SheetTabClick(object sender, FarPoint.Win.Spread.SheetTabClickEventArgs e)
        {
            // Power dam tabs come after the DamCount dam tabs and have no parameter data to show,
            // so they are ignored.
            if (e.SheetTabIndex > this.river.DamCount)
            {
                return;
            }

            try
            {
                // A downloaded record takes parameters from the database by tab code, while local
                // data binds from the River objects. Tab 0 is the basin code and tab n is
                // river.Data[n - 1].
                if (this.cellClickEventArgs != null)
                {
                    // Tab codes are seven digits. For example, River.Code 3 gives 300000, which
                    // becomes "0300000", and a dam with DBCode 1234 becomes "0001234".
                    string damcd = null;
                    if (e.SheetTabIndex == 0)
                        damcd = (this.river.Code * 100000).ToString("0000000");
                    else
                        damcd = this.river.Data[e.SheetTabIndex - 1].DBCode.ToString("0000000");

                    // The parameter sheet is rebound to the query result, which replaces any rows
                    // that ParameterBinding wrote before.
                    this.sheet_Parameter.DataSource = this.connector.ParameterDownQuery(this.strPltNo, damcd);
                }
                else
                {

                    // Local mode fills the parameter sheet from memory, with HData for the summary
                    // tab and the dam's option data for a dam tab.
                    if (e.SheetTabIndex == 0)
                        this.ParameterBinding(this.river.HData);
                    else
                        this.ParameterBinding(this.river.Data[e.SheetTabIndex - 1]);
                }
            }
            catch (Exception ex)
            {
                // Failures, such as an index beyond river.Data, are traced and leave the parameter
                // sheet as it was.
                this.TraceWriter(ex);
            }
        }



        /// <summary>
        /// On the summary sheet, clicking row 2 at column c (c &gt; 1) jumps to sheet c - 1,
        /// matching the column-to-sheet layout of SetHData.
        /// </summary>
        private void sheet_Main_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // A single-sheet result has no summary to jump from, so clicks do nothing.
            if (this.sheet_Main.Sheets.Count == 1)
            {
                return;
            }

            // Only clicks on the summary sheet (index 0) navigate. Clicks on dam sheets are
            // ignored.
            if (this.sheet_Main.ActiveSheetIndex == 0)
            {
                if (e.Row == 2)
                {
                    if (e.Column > 1)
                    {
                        // For example, clicking row 2 in column 3 activates sheet 2. Clicks in
                        // columns 0 and 1 stay on the summary.
                        this.sheet_Main.ActiveSheetIndex = e.Column - 1;
                    }
                }
            }
        }
        #endregion

        #region button_Search_Click...
        // 자료 검색 버튼.
        private void button_Search_Click(object sender, EventArgs e)
        {
            // Serializes with the worker methods, which also lock the form.
            lock (this)
            {
                // Any failure, including a combo with nothing selected, is traced and leaves the
                // list unchanged.
                try
                {
                    string damcode = null;

                    // The selected combo value is formatted to the 7-digit code, so "전체" (-1)
                    // becomes "-000001".
                    damcode = this.comboBox_Type.SelectedItem.Value.ToString("0000000");

                    // Both dates are wrapped in SimpleDateTime for the query, and the subject
                    // filter is trimmed. The result replaces the list's data source.
                    this.sheet_OptList.ActiveSheet.DataSource = this.connector.OptFileListDownLoad(
                        new SimpleDateTime(this.dateTimePicker_Start.Value), new SimpleDateTime(this.dateTimePicker_Current.Value), damcode, this.textBox_Subject.Text.Trim());
                    // Binding a new DataSource resets the column setup, so the button columns are
                    // added again after every search.
                    this.AddButton();
                }
                catch (Exception ex)
                {
                    // The list keeps its previous rows when the search fails.
                    this.TraceWriter(ex);
                }
            }
        }
        #endregion

        #region button_Save_Click...
        /// <summary>
        /// Checks input and permissions, zips the graph images and input files into WRKSPACE, then
        /// uploads on the worker thread.
        /// </summary>
        private void button_Save_Click(object sender, EventArgs e)
        {
            // Exceptions in the checks or the zipping are traced, and the upload does not start.
            try
            {
                // The subject is required for saving. Whitespace-only text counts as empty.
                if (string.IsNullOrEmpty(this.textBox_Subject.Text.Trim()))
                {
                    // The message is shown and focus returns to the subject box, so the user can
                    // type a subject and press save again.
                    Util.InfoMessage("주제를 입력해주세요");
                    // Focus goes to the subject box so the missing value can be entered at once.
                    this.textBox_Subject.Focus();
                    return;
                }

                // 댐관리단 사용자 인경우 해당 댐인지 체크함.
                if (this.connector.IsDamManager)
                {
                    // Dam managers may save only a single-dam run. A basin or linked run is
                    // refused in the else branch below.
                    if (this.river.IsSingleMode())
                    {
                        // The permission check uses the unpadded DBCode text, e.g. 1234 gives
                        // "1234", not the seven-digit form.
                        string paramdamcode = this.river.CurrentData.DBCode.ToString();
                        if (!this.connector.IsContainPower(paramdamcode))
                        {
                            Util.InfoMessage("해당 댐 결과를 저장 할 수 있는 권한이 없습니다.");
                            return;
                        }
                    }
                    else
                    {
                        // Returns before any file is zipped, so no archive is written for a
                        // refused save.
                        Util.InfoMessage("댐관리단 사용자는 해당 댐 결과만 저장 할 수 있습니다.");
                        return;
                    }
                }

                // Graph images are zipped into graph.zip before the input files. A null list means
                // no graph file names were produced, and zipping is skipped.
                string[] fileNames = this.GetGraphFileNames();
                // 열려 있지 않은 그래프 창의 자리(null)는 압축에서 뺀다.
                if (fileNames != null) fileNames = Array.FindAll(fileNames, name => name != null);
				// A failed graph archive stops the save before the input files are zipped or
				// anything is uploaded.
				if ((fileNames != null) && (!ZipWrapper.Compress(fileNames, "C:\\COSFIM\\WRKSPACE\\graph.zip")))
				{
					MessageBox.Show("저장할 그래프 파일을 압축하는 과정에서 오류 발생.");
					return;
				}

                // The input files go into a separate archive. Both archive paths are the ones
                // CreateOptFileData hands to the upload.
                if (this.river.IsSingleMode())
                    fileNames = this.river.GetFileName();
                else
                    fileNames = this.river.GetFileNames();

                // A null file list skips this archive. The upload still starts and refers to the
                // path in WRKSPACE.
                if ((fileNames != null) && (!ZipWrapper.Compress(fileNames, "C:\\COSFIM\\WRKSPACE\\Opt.Zip")))
                {
                    MessageBox.Show("저장할 입력 파일을 압축하는 과정에서 오류 발생.");
                    return;
                }

                // The progress window opens before the worker starts, and ThreadEnd closes it when
                // UpLoad returns.
                this.pForm.Text = "Opt 파일을 업로드 하고 있습니다.";
                this.pForm.Show();

                // The worker wrapper is reused in the same way as in the other actions, with only
                // Method swapped to UpLoad.
                if (this.inThread == null)
                {
                    this.inThread = new InternalThread(new MethodInvoker(this.UpLoad));
                    this.inThread.MethodEnded += new EventHandler(this.ThreadEnd);
                }
                else
                {
                    this.inThread.Method = new MethodInvoker(this.UpLoad);
                }
                // UpLoad takes lock(this), so it waits for a running search or delete to finish.
                this.inThread.Start();
            }
            catch (Exception ex)
            {
                this.TraceWriter(ex);
            }
        }
        #endregion

        #region button_Apply_Click...
        /// <summary>
        /// Downloads the active row's stored archive over WRKSPACE. Listeners of DownLoadCompleted
        /// can then reload the extracted files.
        /// </summary>
        private void button_Apply_Click(object sender, EventArgs e)
        {
            // With no active row, ActiveRow throws, and the exception is traced before any
            // download starts.
            try
            {
                // Column 4 is PLTNO and column 5 is the second key. Both come from the active row,
                // not the last clicked cell.
                this.strPltNo = this.sheet_OptList.ActiveSheet.Cells[this.sheet_OptList.ActiveSheet.ActiveRow.Index, 4].Value.ToString();
                this.strBBSNCD = this.sheet_OptList.ActiveSheet.Cells[this.sheet_OptList.ActiveSheet.ActiveRow.Index, 5].Value.ToString();

                // The progress window is shown while DownLoad runs on the worker.
                this.pForm.Text = "Opt 파일을 다운로드 하고 있습니다.";
                this.pForm.Show();

                if (this.inThread == null)
                {
                    this.inThread = new InternalThread(new MethodInvoker(this.DownLoad));
                    this.inThread.MethodEnded += new EventHandler(this.ThreadEnd);
                }
                else
                {
                    this.inThread.Method = new MethodInvoker(this.DownLoad);
                }
                // DownLoad raises DownLoadCompleted through BeginInvoke once extraction has
                // finished.
                this.inThread.Start();
            }
            catch (Exception ex)
            {
                this.TraceWriter(ex);
            }
        }
        #endregion

        #region button_Delete_Click...
        /// <summary>
        /// Deletes the clicked record from both stored tables and removes its row from the list.
        /// </summary>
        private void button_Delete_Click(object sender, EventArgs e)
        {
            // Nothing happens until a list cell has been clicked. After a rebind,
            // cellClickEventArgs is null again.
            if (this.cellClickEventArgs == null)
            {
                return;
            }

            // Deletion asks first and then removes the record from both tables by PLTNO.
            lock (this)
            {
                // The record is deleted only if the user answers Yes. Any other answer leaves
                // everything as it is.
                if (Util.YesNoMessage("해당 데이터를 정말로 삭제 하시겠습니까?") == DialogResult.Yes)
                {
                    // The key is read from the clicked row, not from the active row.
                    string pltno = this.sheet_OptList.ActiveSheet.Cells[this.cellClickEventArgs.Row, 4].Value.ToString();
                    // Single quotes are doubled because PLTNO is placed inside a quoted SQL
                    // literal.
                    string safePltno = pltno.Replace("'", "''");
                    // The option file row is deleted first, then the dam result rows with the same
                    // PLTNO.
                    this.connector.SingleUpdateQuery(string.Format("delete from {0} where PLTNO = '{1}'", "DUBOPTBINFL_COSFIM", safePltno));
                    this.connector.SingleUpdateQuery(string.Format("delete from DUBDAMRPT_COSFIM where PLTNO = '{0}'", safePltno));

                    this.comboBox_Type.SelectedItem.Value.ToString("0000000");

                    // The list row is removed locally instead of searching again, and the button
                    // columns are re-applied afterwards.
                    this.sheet_OptList.ActiveSheet.Rows.Remove(this.cellClickEventArgs.Row, 1);
                    // Removing a row leaves the button columns in place. This call sets their
                    // labels and button type again.
                    this.AddButton();
                }
            }
        }
        #endregion

        #region button_ImageOpen_Click...
        /// <summary>
        /// Shows a graph image in the preview window. Stored records use the downloaded PNG, and
        /// local results use the chart of the matching open graph window.
        /// </summary>
        private void button_ImageOpen_Click(object sender, EventArgs e)
        {
            // A closed GraphImageForm is no longer Created, so a new one is made instead of
            // reusing the old one.
            if (this.graphImageForm == null)
            {
                this.graphImageForm = new GraphImageForm();
            }
            else if (!this.graphImageForm.Created)
            {
                this.graphImageForm = new GraphImageForm();
            }

			// A clicked list cell means a stored record is loaded, so the image has to come from
			// the server.
			if (this.cellClickEventArgs != null)
			{
				// The record key comes from list column 4 of the clicked row.
				string pltNo = this.sheet_OptList.ActiveSheet.Cells[this.cellClickEventArgs.Row, 4].Value.ToString();
				string damcode = this.sheet_OptList.ActiveSheet.Cells[this.cellClickEventArgs.Row, 6].Value.ToString();

				// A downloaded record's graph archive is fetched into TEMP and extracted there.
				// The image to show is "<sheet name>.png".
				string graphFileDir = "C:\\COSFIM\\GUI\\TEMP\\" + pltNo + "graph.zip";
				// The archive name starts with the key, e.g. key "123" gives "123graph.zip" in
				// TEMP.
				this.connector.GraphFileDownLoad(pltNo, graphFileDir);
				// Extraction writes into TEMP, next to the archive, so the PNG path below looks
				// there.
				ZipWrapper.Extract(graphFileDir, "C:\\COSFIM\\GUI\\TEMP\\");

				string sheetName = null;
				// The downstream sheet's image is named after the station in summary cell [9,0],
				// not after the sheet. GetGraphFileNames uses the same name when saving.
				if (this.sheet_Main.ActiveSheet.SheetName == "댐하류")
				{
					// The station name sits in summary cell [9,0], which SetHnAt or SetHData
					// fills.
					sheetName = this.sheet_Main.Sheets[0].Cells[9, 0].Value.ToString();
				}
				else
				{
					sheetName = this.sheet_Main.ActiveSheet.SheetName;
				}

				// For example, sheet name "X" gives "C:\COSFIM\GUI\TEMP\X.png".
				string fileName = string.Format("{0}{1}.png", "C:\\COSFIM\\GUI\\TEMP\\", sheetName);

				// If the archive held no image for this sheet, a message is shown and the preview
				// window is not opened.
				if (File.Exists(fileName))
				{
					// The PNG is opened as a stream and wrapped in a Bitmap for the preview
					// window.
					FileStream pFileStream = new FileStream(fileName, FileMode.Open);
					Bitmap bitmap = new Bitmap(pFileStream);

					this.graphImageForm.Image = bitmap;
					this.graphImageForm.Show();
					this.graphImageForm.Activate();
					pFileStream.Close();
				}
				else
				{
					// This message is also shown when the downloaded archive held no image for the
					// active sheet.
					Util.InfoMessage("그래프 파일이 존재하지 않습니다.");
				}
			}
			else
			{
				// With local data the image comes from an open graph form. Nothing is shown if no
				// collection has been set.
				if (this.graphFormCollection == null)
				{
					// No graph windows have been supplied through GraphList, so there is nothing
					// to show.
					return;
				}

				// Position of the matching graph window in graphFormCollection. It stays -1 when
				// no window has that name.
				int yPos = -1;
				if (this.sheet_Main.ActiveSheet.SheetName == "댐하류")
				{
					// The downstream graph is named after the station read from the WRKSPACE PLT
					// file, which GetDssInfoName returns.
					yPos = this.graphFormCollection.IndexOf(this.GetDssInfoName());
				}
				else
				{
					yPos = this.graphFormCollection.IndexOf(this.sheet_Main.ActiveSheet.SheetName);
				}

				// No open graph window matches this sheet or station name.
				if (yPos == -1)
				{
					Util.InfoMessage("그래프 폼이 활성화 되어있지 않습니다.");
					return;
				}

				// A minimized graph form is restored before its chart image is taken.
				if (this.graphFormCollection[yPos].WindowState == FormWindowState.Minimized)
				{
					this.graphFormCollection[yPos].WindowState = FormWindowState.Normal;
				}

				// The preview shows the chart's current image, taken after the window has been
				// restored.
				this.graphImageForm.Image = this.graphFormCollection[yPos].Chart.Image;
				this.graphImageForm.Show();
				this.graphImageForm.Activate();
			}
        }
        #endregion

        #region button_AddFileOpen_Click...
        /// <summary>
        /// Stored mode downloads the record's attachment into a folder. Local mode opens the chosen
        /// local file.
        /// </summary>
        private void button_AddFileOpen_Click(object sender, EventArgs e)
        {
            // DB에서 파일을 불러옴.
            if (this.cellClickEventArgs != null)
            {
                // For a downloaded record the text box holds the stored attachment path; empty
                // means there is nothing to download.
                if (string.IsNullOrEmpty(this.textBox_AddFilePath.Text))
                {
                    // OptSetting puts the stored attachment path in the text box, so an empty box
                    // means the record has none.
                    Util.InfoMessage("추가 첨부파일이 존재하지 않습니다.");
                    return;
                }

                // The record key comes from list column 4 of the clicked row.
                string pltNo = this.sheet_OptList.ActiveSheet.Cells[this.cellClickEventArgs.Row, 4].Value.ToString();

                // Only a target folder is asked for. The provider decides the file name.
                FolderBrowserDialog save = new FolderBrowserDialog();
                save.Description = "추가 첨부 파일을 다운로드할 폴더를 지정 해주십시오.";

                if (save.ShowDialog() == DialogResult.OK)
                {
                    // The download writes into the selected folder, and success is reported with a
                    // message.
                    this.connector.AddFileDownLoad(pltNo, save.SelectedPath);
                    Util.InfoMessage("다운로드 완료.");
                }
            }
            else
            {
                // Failures from Process.Start, such as a file type with no associated program,
                // show a message instead of being traced.
                try
                {
                    // Locally the text box holds a file path on this machine. It is opened with
                    // its associated program, and a missing file does nothing.
                    if (File.Exists(this.textBox_AddFilePath.Text))
                    {
                        System.Diagnostics.Process.Start(this.textBox_AddFilePath.Text);
                    }
                }
                catch (Exception)
                {
                    // Any exception from the open attempt gives this message. Nothing is traced.
                    Util.InfoMessage("파일 열기가 실패 했습니다.");
                }
            }
        }

        #endregion

        #region button_AddFilePath_Click...
        /// <summary>
        /// Picks a local file as the extra attachment and puts its path in the text box, subject to
        /// the size limit.
        /// </summary>
        private void button_AddFilePath_Click(object sender, EventArgs e)
        {
            // Any file type is accepted. Only the size is checked below.
            DRARODOR.SaveLoadManager save = new DRARODOR.SaveLoadManager();
            save.Title = "추가첨부파일을 지정 합니다.";
            save.Filter = "모든파일(*.*)|*.*";

            // Load returns false on cancel, and the text box then keeps its old value.
            if (save.Load())
            {
                // FileInfo reads the length of the chosen file on disk.
                FileInfo fileInfo = new FileInfo(save.FileName);

                // ADDFILELENGTH = 2 × 1024 × 1024 bytes, which the message shows as "2MB". Larger files
                // are rejected and the text box is left unchanged.
                if (fileInfo.Length > Define.ADDFILELENGTH)
                {
                    Util.InfoMessage((Define.ADDFILELENGTH / 1024d / 1024d).ToString() + "MB 이하의 파일만 첨부할 수 있습니다.");
                    return;
                }

                // The path is stored exactly as chosen. CreateOptFileData trims it when the upload
                // is built.
                this.textBox_AddFilePath.Text = save.FileName;
            }
        }
        #endregion

        #endregion

        #region Method...

        // 이벤트 메쏘드.
        #region ThreadEnd...
        private void ThreadEnd(object sender, EventArgs e)
        {
            // MethodEnded is raised on the worker, so hiding the progress form is marshalled back
            // to the UI thread.
            this.Invoke((MethodInvoker)delegate
            {
                // The form is repainted before the progress window is hidden, so the sheets filled
                // by the worker show at once.
                this.Refresh();
                this.pForm.Hide();
            });
        }
        #endregion

        /// <summary>
        /// DownLoadCompleted 이벤트를 발생시킵니다.
        /// </summary>
        protected virtual void OnDownLoadCompleted()
        {
            // With no subscribers the event is skipped, so a download can finish without any
            // listener.
            if (this.DownLoadCompleted != null)
            {
                // DownLoad raises this on the UI thread through BeginInvoke.
                this.DownLoadCompleted(this, EventArgs.Empty);
            }
        }

        #region DataBinding...
        /// <summary>
        /// Builds sheet_Main from the local PLT files. Sheet 0 is the basin/downstream summary,
        /// followed by one sheet per connection dam and then one per power dam. pltList is filled
        /// in that same order, and SubUpLoad depends on it.
        /// </summary>
        private void DataBinding()
        {
            // method starts null, so the check below always builds the delegate on this call.
            MethodInvoker method = null;
            try
            {
                if (method == null)
                {
                    // The whole build runs on the UI thread through Invoke, because the worker
                    // thread started by InternalThread must not touch the controls directly.
                    method = delegate
                    {
                        try
                        {
                            // Layout is suspended while many sheets and cells change. The finally
                            // block resumes it.
                            this.SuspendLayout();

                            // Local results show the current provider user as the analyst.
                            // OptSetting shows whoever saved a stored record instead.
                            this.sheet_User.ActiveSheet.Cells[0, 2].Value = this.connector.ID;
                            this.sheet_User.ActiveSheet.Cells[1, 2].Value = this.connector.Name;
                            this.sheet_User.ActiveSheet.Cells[2, 2].Value = this.connector.ORG;

                            // Both are cleared together so that pltList[i] stays aligned with the
                            // dam sheets rebuilt below.
                            this.sheet_Main.Sheets.Clear();
                            this.pltList.Clear();

                            // Single mode binds the current data's parameters. Linked mode binds
                            // the basin's HData parameters.
                            if (this.river.IsSingleMode())
                            {
                                // 단일 모의 모드.
                                this.ParameterBinding(this.river.CurrentData);
                                // A single-mode OptionData is one dam and gets exactly one sheet.
                                // Any other single-mode data is treated like linked mode, with a
                                // summary sheet plus dam sheets.
                                if (this.river.CurrentData is OptionData)
                                {
                                    // A dam sheet is created by name, and SetData fills it and
                                    // adds one record to pltList.
                                    this.sheet_Main.Sheets.Add(this.CreateDamSheetView(this.river.CurrentData.Name));
                                    if (!this.SetData(this.river.CurrentData, this.sheet_Main.Sheets[0]))
                                    {
                                        // An early return leaves the sheets built so far in place.
                                        // The finally block still resumes layout.
                                        return;
                                    }
                                }
                                else
                                {
                                    // Sheet 0 is the basin summary. SetHData fills it last, from
                                    // the dam sheets.
                                    this.sheet_Main.Sheets.Add(this.CreateHnSheetView());
                                    foreach (OptionData dam in this.river.GetConnectionDamArray())
                                    {
                                        // Each new dam sheet is the last in the collection, so
                                        // Count - 1 addresses it.
                                        this.sheet_Main.Sheets.Add(this.CreateDamSheetView(dam.Name));
                                        if (!this.SetData(dam, this.sheet_Main.Sheets[this.sheet_Main.Sheets.Count - 1]))
                                        {
                                            return;
                                        }
                                    }
                                    // Power dam sheets follow the connection dams in PowerDam
                                    // order.
                                    for (int j = 0; j < this.river.HData.PowerDam.DamArray.Length; j++)
                                    {
                                        this.sheet_Main.Sheets.Add(this.CreateDamSheetView(this.river.HData.PowerDam[j].Name));
                                        // Power dams are addressed from 1 inside the PLT reader,
                                        // hence j + 1.
                                        if (!this.SetPowerDamData(j + 1, this.sheet_Main.Sheets[this.sheet_Main.Sheets.Count - 1]))
                                        {
                                            return;
                                        }
                                    }
                                    // SetHData copies values out of the dam sheets, so it has to
                                    // run after every dam sheet has been filled.
                                    if (!this.SetHData(this.sheet_Main.Sheets[0]))
                                    {
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                // 연계 모의 모드.
                                this.ParameterBinding(this.river.HData);
                                // The linked-mode layout matches the non-dam single-mode branch
                                // above: summary, connection dams, power dams, then the summary
                                // values.
                                this.sheet_Main.Sheets.Add(this.CreateHnSheetView());
                                foreach (OptionData dam in this.river.GetConnectionDamArray())
                                {
                                    this.sheet_Main.Sheets.Add(this.CreateDamSheetView(dam.Name));
                                    if (!this.SetData(dam, this.sheet_Main.Sheets[this.sheet_Main.Sheets.Count - 1]))
                                    {
                                        return;
                                    }
                                }
                                for (int i = 0; i < this.river.HData.PowerDam.DamArray.Length; i++)
                                {
                                    this.sheet_Main.Sheets.Add(this.CreateDamSheetView(this.river.HData.PowerDam[i].Name));
                                    if (!this.SetPowerDamData(i + 1, this.sheet_Main.Sheets[this.sheet_Main.Sheets.Count - 1]))
                                    {
                                        return;
                                    }
                                }
                                if (!this.SetHData(this.sheet_Main.Sheets[0]))
                                {
                                    return;
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // Exceptions inside the build are traced on the UI thread, and Invoke
                            // then returns normally.
                            this.TraceWriter(e);
                        }
                        finally
                        {
                            // Layout resumes even after an early return, so the sheets built so
                            // far are shown.
                            this.ResumeLayout(true);
                        }
                    };
                }
                // Invoke blocks the worker until the build has finished, and only then does
                // MethodEnded reach ThreadEnd.
                this.Invoke(method);
            }
            catch (Exception ex)
            {
                // Only failures of Invoke itself reach this catch. Exceptions inside the build are
                // handled there.
                this.TraceWriter(ex);
            }
        }
        #endregion

        #region ParameterBinding...
        /// <summary>
        /// Shows an option's parameter rows. Row 0 is labelled "&lt;name&gt;전체" and later rows are
        /// numbered from 1. Each Parameter row must hold at least 8 values.
        /// </summary>
        private void ParameterBinding(BaseOptionData optionData)
        {
            // A null Parameter or a row with fewer than 8 values throws, and the exception is
            // traced. Rows written before the failure stay.
            try
            {
                // Freezing the first row keeps the whole-basin row visible while the sub-basin
                // rows scroll.
                this.sheet_Parameter.ActiveSheet.FrozenRowCount = 1;
                this.sheet_Parameter.ActiveSheet.ColumnCount = 9;
                // The row count follows the parameter array, so an empty array leaves a sheet with
                // no rows.
                this.sheet_Parameter.ActiveSheet.RowCount = optionData.Parameter.Length;

                for (int i = 0; i < optionData.Parameter.Length; i++)
                {
                    if (i == 0)
                    {
                        this.sheet_Parameter.ActiveSheet.Cells[i, 0].Value = optionData.Name + "전체";
                    }
                    else
                    {
                        // Row 3, for example, is labelled "3", matching its position in the array.
                        this.sheet_Parameter.ActiveSheet.Cells[i, 0].Value = i.ToString();
                    }

                    // Columns 1 to 8 take the row's values 0 to 7 in order. The method titles
                    // below decide what columns 4 to 8 mean.
                    this.sheet_Parameter.ActiveSheet.Cells[i, 1].Value = optionData.Parameter[i][0];
                    this.sheet_Parameter.ActiveSheet.Cells[i, 2].Value = optionData.Parameter[i][1];
                    this.sheet_Parameter.ActiveSheet.Cells[i, 3].Value = optionData.Parameter[i][2];
                    this.sheet_Parameter.ActiveSheet.Cells[i, 4].Value = optionData.Parameter[i][3];
                    this.sheet_Parameter.ActiveSheet.Cells[i, 5].Value = optionData.Parameter[i][4];
                    this.sheet_Parameter.ActiveSheet.Cells[i, 6].Value = optionData.Parameter[i][5];
                    this.sheet_Parameter.ActiveSheet.Cells[i, 7].Value = optionData.Parameter[i][6];
                    this.sheet_Parameter.ActiveSheet.Cells[i, 8].Value = optionData.Parameter[i][7];
                }

                // Single dam data always uses TankModel/KW titles. Otherwise the methods chosen on
                // HData decide the labels.
                if (this.river.CurrentData is OptionData)
                {
                    // Both methods are fixed for a single dam, whatever HData holds.
                    this.SetValidityRainfallTitle(ValidityRainfall.TankModel);
                    this.SetChannelTraceMethodTitle(ChannelTraceMethod.KW);
                }
                else
                {
					this.SetValidityRainfallTitle(this.river.HData.ValidityRainfall);
                    this.SetChannelTraceMethodTitle(this.river.HData.ChannelTraceMethod);
                }

                // One number type with two decimals is shared by all value columns.
                FarPoint.Win.Spread.CellType.NumberCellType numCellType = DRARODOR.Component.Sheet.NumberCellType(2);
                // Column 0 is the sub-basin label. Only columns 1 onward get the two-decimal
                // number type.
                for (int i = 1; i < this.sheet_Parameter.ActiveSheet.Columns.Count; i++)
                {
                    // This runs after the title setters, so RM2's 7-column grid formats only
                    // columns 1 to 6.
                    this.sheet_Parameter.ActiveSheet.Columns[i].CellType = numCellType;
                    this.sheet_Parameter.ActiveSheet.SetColumnWidth(i, 40);
                }
            }
            catch (Exception ex)
            {
                this.TraceWriter(ex);
            }
        }

        #endregion

        // 유효우량 방식을 변경.
        private void SetValidityRainfallTitle(ValidityRainfall rainfall)
        {
            try
            {
                // Values not listed here leave columns 4 and 5 with their previous labels.
                switch (rainfall)
                {
                    case ValidityRainfall.TankModel:
                        // Tank model labels are written for the rainfall columns.
                        this.sheet_Parameter.ActiveSheet.SetColumnLabel(0, 4, "F1");
                        this.sheet_Parameter.ActiveSheet.SetColumnLabel(0, 5, "Rsa");
                        break;
                    case ValidityRainfall.CN:
                        // CN labels take the place of the tank model labels.
                        this.sheet_Parameter.ActiveSheet.SetColumnLabel(0, 4, "IA");
                        this.sheet_Parameter.ActiveSheet.SetColumnLabel(0, 5, "CN");
                        break;
                }
            }
            catch (Exception ex)
            {
                this.TraceWriter(ex);
            }
        }

        // 자기 하도 추적 방법을 변경.
        private void SetChannelTraceMethodTitle(ChannelTraceMethod val)
        {
            try
            {
                // Values not listed here leave columns 6 to 8 unchanged.
                switch (val)
                {
                    // KW uses three primed columns, 6 to 8.
                    case ChannelTraceMethod.KW:
                        this.sheet_Parameter.ActiveSheet.SetColumnLabel(0, 6, "K'");
                        this.sheet_Parameter.ActiveSheet.SetColumnLabel(0, 7, "P'");
                        this.sheet_Parameter.ActiveSheet.SetColumnLabel(0, 8, "Tl'");
                        break;
                    // RM shows RMX and RMN only when the sheet has more than 7 rows. RM2 cuts the
                    // grid to 7 columns, so columns 7 and 8 disappear.
                    case ChannelTraceMethod.RM:
                        // The column count is set back to 9 first, because an earlier RM2 binding
                        // may have cut it to 7.
                        this.sheet_Parameter.ActiveSheet.ColumnCount = 9;
                        this.sheet_Parameter.ActiveSheet.SetColumnLabel(0, 6, "RMK");
                        if (this.sheet_Parameter.ActiveSheet.Rows.Count > 7)
                        {
                            this.sheet_Parameter.ActiveSheet.SetColumnLabel(0, 7, "RMX");
                            this.sheet_Parameter.ActiveSheet.SetColumnLabel(0, 8, "RMN");
                        }
                        break;
                    case ChannelTraceMethod.RM2:
                        // Cutting to 7 columns drops columns 7 and 8 together with their values.
                        this.sheet_Parameter.ActiveSheet.ColumnCount = 7;
                        this.sheet_Parameter.ActiveSheet.SetColumnLabel(0, 6, "RMC");
                        break;
                }
            }
            catch (Exception ex)
            {
                this.TraceWriter(ex);
            }
        }

        #region SetData...
        /// <summary>
        /// Fills a dam sheet from "&lt;FileHeadPath&gt;MF.PLT" and appends the parsed record to
        /// pltList. Returns false, after a message, when the file is missing; on an exception it
        /// traces and returns false.
        /// </summary>
        private bool SetData(BaseOptionData data, FarPoint.Win.Spread.SheetView sheetView)
        {
            // An exception from reading or parsing is traced, and false stops DataBinding at this
            // dam.
            try
            {
                // The PLT name is the data's FileHeadPath with "MF.PLT" appended.
                string pltpath = data.FileHeadPath + "MF.PLT";

                if (File.Exists(pltpath))
                {
                    // The start year is passed to the reader along with the path.
                    PltReader basin = new PltReader(pltpath, data.StartTime.Year);
                    // Block 2, entry 0 of the PLT file holds this dam's figures.
                    PltData basindata = basin[2][0];
                    // The record is added before any cell is written, so a later exception in this
                    // method leaves it in pltList.
                    this.pltList.Add(basindata);

                    // The end of the rainfall is the start's midnight plus ContinuanceTime hours,
                    // not the start time plus hours. A start at 09:00 with ContinuanceTime 36 ends
                    // at 12:00 the next day.
                    sheetView.Cells[1, 1].Value = basindata.RainFall.StartTime.ToString(DateFormat) + System.Environment.NewLine + new DRARODOR.Data.SimpleDateTime(basindata.RainFall.StartTime.Date.AddHours(basindata.RainFall.ContinuanceTime)).ToString(DateFormat);
                    // The numeric pattern is cast to ForecastRainfallPattern and shown as the
                    // enum's name.
                    sheetView.Cells[1, 3].Value = ((ForecastRainfallPattern)basindata.RainFall.Pattern).ToString();
                    // Column 1 and column 5 hold values and columns 3 and 7 hold matching dates.
                    // SetDamAt writes the same cells from a stored row.
                    sheetView.Cells[2, 1].Value = basindata.RainFall.Obs;
                    sheetView.Cells[2, 3].Value = basindata.RainFall.Forecast;
                    sheetView.Cells[4, 1].Value = basindata.RainFall.Add;
                    sheetView.Cells[5, 1].Value = basindata.DamData.BaseFlux;
                    sheetView.Cells[6, 1].Value = basindata.WaterLevel.Max;
                    sheetView.Cells[6, 3].Value = basindata.WaterLevel.Generate.ToString(DateFormat);
                    sheetView.Cells[7, 1].Value = basindata.Inflow.Max;
                    sheetView.Cells[7, 3].Value = basindata.Inflow.Generate.ToString(DateFormat);
                    sheetView.Cells[8, 1].Value = basindata.Outflow.Max;
                    sheetView.Cells[8, 3].Value = basindata.Outflow.Generate.ToString(DateFormat);
                    sheetView.Cells[9, 1].Value = basindata.DamData.TotalInFlux;
                    sheetView.Cells[10, 1].Value = basindata.DamData.TotalOutFlux;
                    sheetView.Cells[11, 1].Value = basindata.Output.Rate;
                    sheetView.Cells[1, 5].Value = basindata.DamData.PreRainfallWaterLevel;
                    sheetView.Cells[1, 7].Value = basindata.DamData.PreRainfallDate.ToString(DateFormat);
                    sheetView.Cells[2, 5].Value = basindata.DamData.OutPreWaterLevel;
                    sheetView.Cells[2, 7].Value = basindata.DamData.OutPreDate.ToString(DateFormat);
                    sheetView.Cells[3, 5].Value = basindata.DamData.OutEndWaterLevel;
                    sheetView.Cells[3, 7].Value = basindata.DamData.OutEndDate.ToString(DateFormat);
                    sheetView.Cells[4, 5].Value = basindata.DamData.ApplyFlux;
                    sheetView.Cells[4, 7].Value = basindata.DamData.ApplyDate.ToString(DateFormat);
                    sheetView.Cells[5, 5].Value = basindata.DamData.WaterGateFlux;
                    sheetView.Cells[7, 5].Value = basindata.DamData.FloodValue;
                    sheetView.Cells[8, 5].Value = basindata.DamData.FloodRate;
                    sheetView.Cells[9, 5].Value = basindata.DamData.UseRate;
                    sheetView.Cells[10, 5].Value = basindata.DamData.OutRate;
                    sheetView.Cells[11, 5].Value = basindata.DamData.UnderCurrentRate;

                    // Every cell is centered, including cells this method did not write.
                    for (int i = 0; i < sheetView.Rows.Count; i++)
                    {
                        for (int j = 0; j < sheetView.Columns.Count; j++)
                        {
                            sheetView.Cells[i, j].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                            sheetView.Cells[i, j].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
                        }
                    }

                    return true;
                }
                else
                {
                    // The message names the file code, not the full path that was checked.
                    MessageBox.Show(data.FileCode + "MF.PLT" + " 파일이 존재하지 않습니다.");
                    return false;
                }
            }
            catch (Exception ex)
            {
                this.TraceWriter(ex);
                return false;
            }
        }
        #endregion

        #region SetPowerDamData...
        /// <summary>
        /// Same layout as SetData, but it reads the basin PLT block 1 for the given power dam.
        /// powDamIndex counts from 1.
        /// </summary>
        private bool SetPowerDamData(int powDamIndex, FarPoint.Win.Spread.SheetView sheetView)
        {
            try
            {
                // Every power dam is read from the basin's HData PLT file, which is opened again
                // on each call.
                string pltpath = this.river.HData.FileHeadPath + "MF.PLT";
                if (File.Exists(pltpath))
                {
                    // The year comes from River.StartTime, not from the option data.
                    PltReader basin = new PltReader(pltpath, this.river.StartTime.Year);
                    // Block 1 holds the power dams. GetPowDam selects one by its 1-based index.
                    PltData basindata = basin[1].GetPowDam(powDamIndex);
                    // Power dam records follow the connection dam records in pltList.
                    this.pltList.Add(basindata);

                    // The cell layout matches SetData, so stored and local dam sheets can share
                    // DamSpread.
                    sheetView.Cells[1, 1].Value = basindata.RainFall.StartTime.ToString(DateFormat) + System.Environment.NewLine + new DRARODOR.Data.SimpleDateTime(basindata.RainFall.StartTime.Date.AddHours(basindata.RainFall.ContinuanceTime)).ToString(DateFormat);
                    sheetView.Cells[1, 3].Value = ((ForecastRainfallPattern)basindata.RainFall.Pattern).ToString();
                    sheetView.Cells[2, 1].Value = basindata.RainFall.Obs;
                    sheetView.Cells[2, 3].Value = basindata.RainFall.Forecast;
                    sheetView.Cells[4, 1].Value = basindata.RainFall.Add;
                    sheetView.Cells[5, 1].Value = basindata.DamData.BaseFlux;
                    sheetView.Cells[6, 1].Value = basindata.WaterLevel.Max;
                    sheetView.Cells[6, 3].Value = basindata.WaterLevel.Generate.ToString(DateFormat);
                    sheetView.Cells[7, 1].Value = basindata.Inflow.Max;
                    sheetView.Cells[7, 3].Value = basindata.Inflow.Generate.ToString(DateFormat);
                    sheetView.Cells[8, 1].Value = basindata.Outflow.Max;
                    sheetView.Cells[8, 3].Value = basindata.Outflow.Generate.ToString(DateFormat);
                    sheetView.Cells[9, 1].Value = basindata.DamData.TotalInFlux;
                    sheetView.Cells[10, 1].Value = basindata.DamData.TotalOutFlux;
                    sheetView.Cells[11, 1].Value = basindata.Output.Rate;
                    sheetView.Cells[1, 5].Value = basindata.DamData.PreRainfallWaterLevel;
                    sheetView.Cells[1, 7].Value = basindata.DamData.PreRainfallDate.ToString(DateFormat);
                    sheetView.Cells[2, 5].Value = basindata.DamData.OutPreWaterLevel;
                    sheetView.Cells[2, 7].Value = basindata.DamData.OutPreDate.ToString(DateFormat);
                    sheetView.Cells[3, 5].Value = basindata.DamData.OutEndWaterLevel;
                    sheetView.Cells[3, 7].Value = basindata.DamData.OutEndDate.ToString(DateFormat);
                    sheetView.Cells[4, 5].Value = basindata.DamData.ApplyFlux;
                    sheetView.Cells[4, 7].Value = basindata.DamData.ApplyDate.ToString(DateFormat);
                    sheetView.Cells[5, 5].Value = basindata.DamData.WaterGateFlux;
                    sheetView.Cells[7, 5].Value = basindata.DamData.FloodValue;
                    sheetView.Cells[8, 5].Value = basindata.DamData.FloodRate;
                    sheetView.Cells[9, 5].Value = basindata.DamData.UseRate;
                    sheetView.Cells[10, 5].Value = basindata.DamData.OutRate;
                    sheetView.Cells[11, 5].Value = basindata.DamData.UnderCurrentRate;

                    for (int i = 0; i < sheetView.Rows.Count; i++)
                    {
                        for (int j = 0; j < sheetView.Columns.Count; j++)
                        {
                            sheetView.Cells[i, j].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                            sheetView.Cells[i, j].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
                        }
                    }

                    return true;
                }
                else
                {
                    // The message uses HData's file code, because all power dams share that file.
                    MessageBox.Show(this.river.HData.FileCode + "MF.PLT" + " 파일이 존재하지 않습니다.");
                    return false;
                }
            }
            catch (Exception ex)
            {
                this.TraceWriter(ex);
                return false;
            }
        }
        #endregion

        #region SetHData...
        /// <summary>
        /// Fills the summary sheet 0 from the dam sheets and the downstream PLT, and stores the
        /// downstream record in hnData for SubUpLoad. Returns false when the PLT file is missing or
        /// any step throws.
        /// </summary>
        private bool SetHData(FarPoint.Win.Spread.SheetView sheetView)
        {
            try
            {
                // One two-decimal number type is shared by every summary value cell.
                FarPoint.Win.Spread.CellType.NumberCellType numberCellType = DRARODOR.Component.Sheet.NumberCellType(2);

                // Row 1 columns 1..DamCount take each dam's forecast rainfall from cell [2,3] of
                // dam sheet i.
                for (int i = 1; i <= this.river.DamCount; i++)
                {
                    // Summary columns 1 to DamCount line up with sheets 1 to DamCount, and power
                    // dam sheets are not included here.
                    sheetView.Cells[1, i].Value = this.sheet_Main.Sheets[i].Cells[2, 3].Value;
                    sheetView.Cells[1, i].CellType = numberCellType;
                }

                // cnt indexes ForecastRainfall and DownStreamNameList in step with the column.
                int cnt = 0;
                // The downstream columns follow the dam columns. Each one takes the last element
                // of that sub-basin's forecast rainfall series. With 3 dams and 2 downstream
                // names, that is columns 4 and 5.
                for (int i = this.river.DamCount + 1; i <= this.river.DamCount + this.river.HData.DownStreamNameList.Count; i++)
                {
                    // An empty series gives index -1. The exception is caught below and the method
                    // returns false.
                    sheetView.Cells[1, i].Value = this.river.HData.ForecastRainfall[cnt][this.river.HData.ForecastRainfall[cnt].Count - 1].Rainfall;
                    sheetView.Cells[1, i].CellType = numberCellType;
                    cnt = cnt + 1;
                }

                // Column j shows sheet j - 1, so column 2 is dam sheet 1. Rows 3–5 take that
                // sheet's peak water level, inflow and outflow from rows 6–8.
                for (int j = 2; j <= this.sheet_Main.Sheets.Count; j++)
                {
                    // For example, with 4 sheets, columns 2 to 4 take their values from sheets 1
                    // to 3.
                    sheetView.Cells[3, j].Value = this.sheet_Main.Sheets[j - 1].Cells[6, 1].Value;
                    sheetView.Cells[3, j].CellType = numberCellType;

                    sheetView.Cells[4, j].Value = this.sheet_Main.Sheets[j - 1].Cells[7, 1].Value;
                    sheetView.Cells[4, j].CellType = numberCellType;

                    sheetView.Cells[5, j].Value = this.sheet_Main.Sheets[j - 1].Cells[8, 1].Value;
                    sheetView.Cells[5, j].CellType = numberCellType;
                }

                // The downstream PLT belongs to HData. If it is missing, rows 1 and 3 to 5 stay
                // filled but row 9 and hnData do not.
                string pltName = this.river.HData.FileHeadPath + "MF.PLT";
                if (!File.Exists(pltName))
                {
                    return false;
                }

                // The reader takes HData's current year, not the start year that SetPowerDamData
                // uses.
                PltDSSInfoReader infoReader = new PltDSSInfoReader(pltName, this.river.HData.CurrentTime.Year);

                // The station name in [9,0] is the name the preview and graph save look up for the
                // downstream sheet.
                sheetView.Cells[9, 0].Value = infoReader.DSSInfo.Name;
                sheetView.Cells[9, 1].Value = infoReader.DSSInfo.Rainfall;
                sheetView.Cells[9, 1].CellType = numberCellType;
                sheetView.Cells[9, 2].Value = infoReader.DSSInfo.WaterLevel;
                sheetView.Cells[9, 2].CellType = numberCellType;
                sheetView.Cells[9, 3].Value = infoReader.DSSInfo.Flux;
                sheetView.Cells[9, 3].CellType = numberCellType;
                sheetView.Cells[9, 4].Value = infoReader.DSSInfo.TotalRainfall;
                sheetView.Cells[9, 4].CellType = numberCellType;
                // Index 0 and index 1 of the max arrays fill the two column pairs 5/6 and 7/8.
                // They are stored in hnData as the *WO and *W fields below.
                sheetView.Cells[9, 5].Text = infoReader.DSSInfo.MaxWaterLevel[0].ToString("0.00") + System.Environment.NewLine + ToDateString(infoReader.DSSInfo.MaxWaterLevelDate[0]);
                sheetView.Cells[9, 6].Text = infoReader.DSSInfo.MaxWaterLevel[1].ToString("0.00") + System.Environment.NewLine + ToDateString(infoReader.DSSInfo.MaxWaterLevelDate[1]);
                sheetView.Cells[9, 7].Text = infoReader.DSSInfo.MaxFlux[0].ToString("0.00") + System.Environment.NewLine + ToDateString(infoReader.DSSInfo.MaxFluxDate[0]);
                sheetView.Cells[9, 8].Text = infoReader.DSSInfo.MaxFlux[1].ToString("0.00") + System.Environment.NewLine + ToDateString(infoReader.DSSInfo.MaxFluxDate[1]);

                // For example, River.Code 5 gives "0500000".
                this.hnData.HYDCD = (this.river.Code * 100000).ToString("0000000");

                // The station code is kept as plain text without padding.
                this.hnData.WLOBSCD = infoReader.DSSInfo.Code.ToString();
                this.hnData.WLOBSNM = infoReader.DSSInfo.Name;
                this.hnData.OBSRF = infoReader.DSSInfo.Rainfall;
                this.hnData.OBSWL = infoReader.DSSInfo.WaterLevel;
                this.hnData.OBSQ = infoReader.DSSInfo.Flux;
                this.hnData.TOTRF = infoReader.DSSInfo.TotalRainfall;
                // Index 0 values go to the fields ending in WO and index 1 values to the fields
                // ending in W, for both level and flow.
                this.hnData.FORCPKWLWO = infoReader.DSSInfo.MaxWaterLevel[0];
                // DateFormatter writes "000000000000" for an unset date, so the stored text is
                // always 12 characters.
                this.hnData.FORCPKWLWODT = infoReader.DSSInfo.MaxWaterLevelDate[0].ToString(null, new DateFormatter());

                this.hnData.FORCPKWLW = infoReader.DSSInfo.MaxWaterLevel[1];
                this.hnData.FORCPKWLWDT = infoReader.DSSInfo.MaxWaterLevelDate[1].ToString(null, new DateFormatter());

                this.hnData.FORCPKQWO = infoReader.DSSInfo.MaxFlux[0];
                this.hnData.FORCPKQWODT = infoReader.DSSInfo.MaxFluxDate[0].ToString(null, new DateFormatter());

                this.hnData.FORCPKQW = infoReader.DSSInfo.MaxFlux[1];
                this.hnData.FORCPKQWDT = infoReader.DSSInfo.MaxFluxDate[1].ToString(null, new DateFormatter());

                // One FORCRFBN entry is written for each downstream name.
                for (int i = 0; i < this.river.HData.DownStreamNameList.Count; i++)
                {
                    // FORCRFBN holds one entry per downstream name, using the same last-element
                    // rule as the summary row above.
                    this.hnData.FORCRFBN[i] = this.river.HData.ForecastRainfall[i][this.river.HData.ForecastRainfall[i].Count - 1].Rainfall;
                }

                return true;
            }
            catch (Exception ex)
            {
                this.TraceWriter(ex);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Returns the last forecast rainfall of one downstream series, or 0 when index is not
        /// below DownStreamNameList.Count. With 2 names, index 2 gives 0.
        /// </summary>
        private double SubFORCRFBN(int index)
        {
            if (this.river.HData.DownStreamNameList.Count > index)
            {
                return this.river.HData.ForecastRainfall[index][
                    this.river.HData.ForecastRainfall[index].Count - 1].Rainfall;
            }
            return 0;
        }

        /// <summary>
        /// An unset date (DateTime.MinValue) shows as "(-)". Otherwise it shows month/day and
        /// hour:minute on two lines.
        /// </summary>
        private string ToDateString(DRARODOR.Data.SimpleDateTime time)
        {
            // The text is built here and returned once at the end.
            string data;

            // Only MinValue counts as unset. Any other date is formatted.
            if (time.Date.Equals(DateTime.MinValue))
            {
                data = "(-)";
            }
            else
            {
                // In a custom format "/" is the culture's date separator. The Replace turns a "-"
                // separator back into a slash, and the literal line break puts the time on a
                // second line after a space.
                data = "(" + time.Date.ToString("MM/dd\r\n HH:mm").Replace('-', '/') + ")";
            }

            return data;
        }

        #region ReturnDate...
        /// <summary>
        /// Accepts only 12-character yyyyMMddHHmm text and returns "yyyy/MM/dd HH:mm". Any other
        /// length gives an empty string.
        /// </summary>
        private string SubReturnDate(string strDate)
        {
            // The length is the only check. Characters are not checked to be digits.
            if (strDate.Length != 12)
            {
                return string.Empty;
            }

            // The string is cut at positions 4, 6, 8 and 10, so "yyyyMMddHHmm" becomes "yyyy/MM/dd
            // HH:mm".
            return string.Format("{0}/{1}/{2} {3}:{4}", strDate.Substring(0, 4), strDate.Substring(4, 2), strDate.Substring(6, 2), strDate.Substring(8, 2), strDate.Substring(10, 2));
        }

        /// <summary>
        /// Unparsable text and NaN both become 0. A null argument throws in ToString.
        /// </summary>
        private double ReturnDouble(object obj)
        {
            // val stays 0 unless the parse succeeds.
            double val = 0;
            if (double.TryParse(obj.ToString(), out val))
            {
                // double.TryParse accepts "NaN" text, so NaN is filtered out here.
                if (Double.IsNaN(val))
                    return 0;
                else
                    return val;
            }

            return 0;
        }

        private string ReturnDateString(string strYear, string obj)
        {
            // Spaces are turned into zeros so that padded fields such as " 5" become "05" after
            // the year prefix.
            return strYear + obj.Replace(" ", "0");
        }

        private string ReplaceDateString(string obj)
        {
            // Removes dashes, colons and spaces, so "yyyy-MM-dd HH:mm" becomes the 12-character
            // "yyyyMMddHHmm".
            return obj.Replace("-", string.Empty).Replace(":", string.Empty).Replace(" ", string.Empty);
        }

        /// <summary>
        /// Used by SetDamAt for stored dates. DateFormatter's twelve zeros become "0000/00/00
        /// 00:00".
        /// </summary>
        private string SheetReturnToDate(string strDate)
        {
            if (strDate.Length != 12)
            {
                return string.Empty;
            }
            return string.Format("{0}/{1}/{2} {3}:{4}", strDate.Substring(0, 4), strDate.Substring(4, 2), strDate.Substring(6, 2), strDate.Substring(8, 2), strDate.Substring(10, 2));
        }
        #endregion

        #region CreateSheetView...
        private FarPoint.Win.Spread.SheetView CreateDamSheetView(string sheetViewName)
        {
            // A new DamSpread is made on every call, and the sheet is taken from its indexer by
            // name.
            DamSpread obj = new DamSpread();
            return obj[sheetViewName];
        }

        private FarPoint.Win.Spread.SheetView CreateHnSheetView()
        {
            // The summary sheet layout comes from an HnSpread built for this river.
            HnSpread spread = new HnSpread(this.river);
            return spread.SheetView;
        }
        #endregion

        #region CreateOptData...

        /// <summary>
        /// Builds the upload header. HYDCD is always the basin code, and PLTTYPE is the mode as two
        /// digits, e.g. mode 2 → "02".
        /// </summary>
        private OptFileData CreateOptFileData(BaseOptionData data)
        {
            // The archive paths are fixed WRKSPACE paths, the attachment path is trimmed, and the
            // time is the current data's CurrentTime, not the data passed in.
            OptFileData optData = new OptFileData("C:\\COSFIM\\WRKSPACE\\opt.zip", "C:\\COSFIM\\WRKSPACE\\graph.zip", this.textBox_AddFilePath.Text.Trim(), this.river.CurrentData.CurrentTime);

            try
            {
                optData.CONTENTS = this.textBox_Subject.Text;
                // For example, River.Code 7 gives "0700000".
                optData.HYDCD = (this.river.Code * 100000).ToString("0000000");
                optData.PLTTYPE = ((int)this.river.Mode).ToString("00");

                // Modes outside 0 to 3 leave BBSNNM and BBSNCD unset.
                switch ((int)this.river.Mode)
                {
                    // Mode 0 with a single dam stores that dam's code. Every other case stores the
                    // basin code with a fixed name per mode.
                    case 0:
                        {
                            optData.BBSNNM = data.Name;
                            if (data is OptionData)
                            {
                                // A single dam's code is padded to seven digits, e.g. 1234 gives
                                // "0001234".
                                optData.BBSNCD = data.DBCode.ToString("0000000");

                            }
                            else
                            {
                                // Mode 0 without a single dam falls back to the basin code.
                                optData.BBSNCD = (this.river.Code * 100000).ToString("0000000");
                            }

                        } break;
                    case 1:
                        {
                            optData.BBSNNM = "수계전체";
                            optData.BBSNCD = (this.river.Code * 100000).ToString("0000000");
                        } break;
                    case 2:
                        {
                            optData.BBSNNM = "모의연계";
                            optData.BBSNCD = (this.river.Code * 100000).ToString("0000000");
                        } break;
                    case 3:
                        {
                            optData.BBSNNM = "연속모의";
                            optData.BBSNCD = (this.river.Code * 100000).ToString("0000000");
                        } break;
                }
            }
            catch (Exception ex)
            {
                this.TraceWriter(ex);
            }
            finally
            {
                // DAMCD is copied from BBSNCD even when an exception was traced. If BBSNCD was
                // never set, it is copied as null.
                optData.DAMCD = optData.BBSNCD;
            }

            return optData;
        }

        /// <summary>
        /// SDAMFLAG "0" marks a connection dam row and "1" marks a power dam row.
        /// </summary>
        private COSFIM.Provider.DamData CreateDamData(PltData basindata, BaseOptionData optionData)
        {
            // A failure during the build is traced, and the object is returned as far as it was
            // filled.
            DamData data = new DamData();

            try
            {
                data.HYDCD = (this.river.Code * 100000).ToString("0000000");
                // The dam code here is unpadded, unlike the seven-digit HYDCD.
                data.DAMCD = optionData.DBCode.ToString();
                data.SDAMFLAG = "0";
                // The shared helper fills the measured fields after the key and flag have been
                // set.
                data = SubCreateDamData(data, basindata);
            }
            catch (Exception ex)
            {
                this.TraceWriter(ex);
            }

            return data;
        }

        private COSFIM.Provider.DamData CreatePDamData(PltData basindata, PowDam powDamData)
        {
            // This is the power dam version of CreateDamData. Only the key fields differ.
            DamData data = new DamData();

            try
            {
                data.HYDCD = (this.river.Code * 100000).ToString("0000000");
                // The power dam's Code is used as the dam key.
                data.DAMCD = powDamData.Code.ToString();
                data.SDAMFLAG = "1";

                data = SubCreateDamData(data, basindata);
            }
            catch (Exception ex)
            {
                this.TraceWriter(ex);
            }
            return data;
        }

        /// <summary>
        /// Date fields use SimpleDateTime.ToString. The rain end uses the same
        /// midnight-plus-ContinuanceTime rule as SetData.
        /// </summary>
        private COSFIM.Provider.DamData SubCreateDamData(DamData data, PltData basindata)
        {
            // The start date is written through SimpleDateTime.ToString.
            data.RFSTDT = basindata.RainFall.StartTime.ToString();
            data.RFEDDT = new SimpleDateTime(basindata.RainFall.StartTime.Date.AddHours(basindata.RainFall.ContinuanceTime)).ToString();
            data.OBSRF = basindata.RainFall.Obs;
            // The current water level and inflow are uploaded but not shown on the dam sheet.
            data.OBSDAMWL = basindata.WaterLevel.Current;
            data.OBSINF = basindata.Inflow.Current;
            data.RFSHAP = basindata.RainFall.Pattern;
            data.FORCRF = basindata.RainFall.Forecast;
            data.TOTRF = basindata.RainFall.Add;
            data.BASEFL = basindata.DamData.BaseFlux;
            data.PEAKWL = basindata.WaterLevel.Max;
            data.PEAKWLDT = basindata.WaterLevel.Generate.ToString();
            data.PEAKINF = basindata.Inflow.Max;
            data.PEAKINFDT = basindata.Inflow.Generate.ToString();
            data.PEAKDIS = basindata.Outflow.Max;
            data.PEAKDISDT = basindata.Outflow.Generate.ToString();
            data.TOTINF = basindata.DamData.TotalInFlux;
            data.TOTDIS = basindata.DamData.TotalOutFlux;
            data.RUNOFFRAT = basindata.Output.Rate;
            data.BEFRFWL = basindata.DamData.PreRainfallWaterLevel;
            data.BEFRFWLDT = basindata.DamData.PreRainfallDate.ToString();
            data.BEFDISWL = basindata.DamData.OutPreWaterLevel;
            data.BEFDISWLDT = basindata.DamData.OutPreDate.ToString();
            data.FINDISWL = basindata.DamData.OutEndWaterLevel;
            data.FINDISWLDT = basindata.DamData.OutEndDate.ToString();
            data.APDIS = basindata.DamData.ApplyFlux;
            data.APDISDT = basindata.DamData.ApplyDate.ToString();
            data.SPIL = basindata.DamData.WaterGateFlux;
            data.FLCTLQ = basindata.DamData.FloodValue;
            data.FLCTLRAT = basindata.DamData.FloodRate;
            data.FLCTLUSER = basindata.DamData.UseRate;
            data.DISRAT = basindata.DamData.OutRate;
            data.STORAT = basindata.DamData.UnderCurrentRate;
            // Current and peak turbine and gate values are part of the upload only. SetData does
            // not display them.
            data.OBSTUB = basindata.DamData.CurrentPow;
            data.OBSSPL = basindata.DamData.CurrentGate;
            data.PEAKTUB = basindata.DamData.MaxPow;
            data.PEAKSPL = basindata.DamData.MaxGate;

            return data;
        }

        private ParameterData CreateParameterData(BaseOptionData optionData)
        {
            // A failure during the build is traced, and the object is returned as far as it was
            // filled.
            ParameterData data = new ParameterData();

            try
            {
                // Only basin-level data carries the rainfall and channel method codes that
                // ParameterTypeDownQuery later reads back.
                if (optionData is OptionData)
                {
                    // A single dam uses its own DBCode as the index, with no method codes.
                    data.Index = optionData.DBCode;
                }
                else
                {
                    data.Index = this.river.Code * 100000;
                    // Any other non-OptionData is cast to HOptionData. If the cast fails, it is
                    // traced and Name and Parameter stay unset.
                    data.ValidityRainfall = (int)((HOptionData)optionData).ValidityRainfall;
                    data.ChannelTraceMethod = (int)((HOptionData)optionData).ChannelTraceMethod;
                }

                // Name and Parameter are set for both kinds of data.
                data.Name = optionData.Name;
                data.Parameter = optionData.Parameter;
            }
            catch (Exception ex)
            {
                this.TraceWriter(ex);
            }

            return data;
        }
        #endregion

        #region OptSetting...
        /// <summary>
        /// Worker entry for a double-clicked record. Everything runs inside Invoke on the UI thread
        /// under lock(this), so it is serialized with search, delete, upload and download.
        /// </summary>
        private void OptSetting()
        {
            // Invoke blocks the worker until the whole load has run on the UI thread.
            this.Invoke((MethodInvoker)delegate()
            {
                lock (this)
                {
                    try
                    {
                        // A null cellClickEventArgs throws here, and the catch only traces it.
                        this.strPltNo = this.sheet_OptList.ActiveSheet.Cells[this.cellClickEventArgs.Row, 4].Value.ToString();
                        this.strPLTTYPE = this.sheet_OptList.ActiveSheet.Cells[this.cellClickEventArgs.Row, 5].Value.ToString();
                        // Columns 6 of the list feed both DAMCD and BBSNCD, so both hold the row's
                        // dam code.
                        this.strDAMCD = this.sheet_OptList.ActiveSheet.Cells[this.cellClickEventArgs.Row, 6].Value.ToString();
                        this.strBBSNCD = this.sheet_OptList.ActiveSheet.Cells[this.cellClickEventArgs.Row, 6].Value.ToString();

                        // The whole-basin code, e.g. River.Code 10 → 1000000 → "1000000", or Code
                        // 2 → "0200000". A record whose code equals it is a basin-wide result.
                        string damcd = (this.river.Code * 100000).ToString("0000000");

                        DataSet data = null;
                        // The sheets are cleared before the query, so a failed query leaves
                        // sheet_Main empty.
                        this.sheet_Main.Sheets.Clear();

                        // Codes requested from SearchOptList. Basin records list every dam, and
                        // single records list only their own code.
                        List<string> bbsncd = new List<string>();

                        // A basin-wide record requests the basin code plus every connection dam
                        // and power dam code, and builds the same sheet order as DataBinding.
                        if (this.strBBSNCD == damcd)
                        {
                            // The basin code comes first, followed by the dam codes in sheet
                            // order.
                            bbsncd.Add((this.river.Code * 100000).ToString("0000000"));
                            foreach (OptionData dam in this.river.GetConnectionDamArray())
                            {
                                bbsncd.Add(dam.DBCode.ToString("0000000"));
                            }
                            for (int i = 0; i < this.river.HData.PowerDam.DamArray.Length; i++)
                            {
                                // Power dam codes are padded to seven digits like the connection
                                // dam codes.
                                bbsncd.Add(this.river.HData.PowerDam.Dam[i].Code.ToString("0000000"));
                            }

                            // The result is expected to hold the downstream row in table 0 and the
                            // dam rows in table 1.
                            data = this.connector.SearchOptList(this.strPltNo, this.strBBSNCD, bbsncd);

                            // The sheet order matches DataBinding, so sheet i + 1 corresponds to
                            // table 1 row i.
                            this.sheet_Main.Sheets.Add(this.CreateHnSheetView());
                            foreach (OptionData dam in this.river.GetConnectionDamArray())
                            {
                                this.sheet_Main.Sheets.Add(this.CreateDamSheetView(dam.Name));
                            }
                            for (int j = 0; j < this.river.HData.PowerDam.DamArray.Length; j++)
                            {
                                this.sheet_Main.Sheets.Add(this.CreateDamSheetView(this.river.HData.PowerDam[j].Name));
                            }
                        }
                        else
                        {
                            bbsncd.Add(this.strBBSNCD);
                            // A single-dam record gets one sheet named after the dam that matches
                            // its code. int.Parse throws if the column is not numeric.
                            this.sheet_Main.Sheets.Add(this.CreateDamSheetView(this.river.GetDBToData(int.Parse(this.strBBSNCD)).Name));

                            // The single-dam result holds the dam row in table 0.
                            data = this.connector.SearchOptList(this.strPltNo, this.strBBSNCD, bbsncd);
                            bbsncd.Clear();
                        }

                        // A result with no tables leaves the sheets empty but still binds the
                        // parameters below.
                        if (data.Tables.Count > 0)
                        {
                            if (this.strBBSNCD == damcd)
                            {
                                // Without a second table only the summary is filled, and the dam
                                // sheets stay blank.
                                if (data.Tables.Count > 1)
                                {
                                    // Table 1 holds the dam rows. Row i goes to sheet i + 1
                                    // because sheet 0 is the summary. Indexes below DamCount are
                                    // connection dams and the rest are power dams.
                                    for (int i = 0; i < data.Tables[1].Rows.Count; i++)
                                    {
                                        DataRow damRow = null;
                                        // DBCode is compared as unpadded text against column 2 of
                                        // the dam table.
                                        if (i < this.river.DamCount)
                                        {
                                            damRow = this.GetEqualDamRow(data.Tables[1], this.river.Data[i].DBCode.ToString());
                                        }
                                        else
                                        {
                                            // Power dam i corresponds to PowerDam[i - DamCount],
                                            // e.g. with 3 dams, row 4 uses power dam 1.
                                            damRow = this.GetEqualDamRow(data.Tables[1], this.river.HData.PowerDam[i - this.river.DamCount].Code.ToString());
                                        }

                                        // A dam with no stored row keeps a blank sheet.
                                        if (damRow != null)
                                        {
                                            this.SetDamAt(damRow, sheet_Main.Sheets[i + 1]);
                                        }
                                    }
                                }

								// Table 0 holds the downstream row. It is applied after the dam
								// sheets because SetHnAt copies from them.
								if (data.Tables[0].Rows.Count > 0)
								{
									// Only the first downstream row is used.
									this.SetHnAt(data.Tables[0].Rows[0]);
								}
                            }
                            else
                            {
                                if (data.Tables[0].Rows.Count > 0)
                                {
                                    // The single sheet gets the dam row.
                                    this.SetDamAt(data.Tables[0].Rows[0], this.sheet_Main.Sheets[0]);
                                }
                            }
                        }

                        // The analyst cells are filled only when table 0 has at least one row.
                        if (data.Tables.Count > 0)
                        {
                            if (data.Tables[0].Rows.Count > 0)
                            {
                                // The analyst shown is whoever saved the record, taken from table
                                // 0, not the current user.
                                this.sheet_User.ActiveSheet.Cells[0, 2].Value = data.Tables[0].Rows[0]["USRID"];
                                this.sheet_User.ActiveSheet.Cells[1, 2].Value = data.Tables[0].Rows[0]["USRNM"];
                                this.sheet_User.ActiveSheet.Cells[2, 2].Value = data.Tables[0].Rows[0]["ORG"];
                            }
                        }

                        if (this.strBBSNCD == damcd)
                        {
                            this.sheet_Main.ActiveSheetIndex = 0;
                        }
                        else
                        {
                            // In this branch only one sheet exists, so it is the active one.
                            this.sheet_Main.ActiveSheetIndex = 0;
                        }

                        // The stored parameters replace the sheet's data source for the clicked
                        // record.
                        this.sheet_Parameter.DataSource = this.connector.ParameterDownQuery(this.strPltNo, this.strBBSNCD);

                        // The parameter type row (column 0 is the rainfall method, column 1 the
                        // channel method) exists only for basin-wide records. Dams always use
                        // TankModel/KW titles, and a null table leaves the titles unchanged.
                        if (this.strBBSNCD == damcd)
                        {
                            // Only basin-wide records store the rainfall and channel method codes.
                            DataTable paramtypeTable = this.connector.ParameterTypeDownQuery(this.strPltNo, this.strBBSNCD);

                            // A null table leaves both the titles and the river's methods
                            // unchanged.
                            if (paramtypeTable != null)
                            {
                                if (paramtypeTable.Rows.Count > 0)
                                {
                                    // The stored codes are written back into river.HData, so a
                                    // later local ParameterBinding uses them as well.
                                    this.river.HData.ValidityRainfall = (ValidityRainfall)Convert.ToInt32(paramtypeTable.Rows[0][0]);
                                    this.river.HData.ChannelTraceMethod = (ChannelTraceMethod)Convert.ToInt32(paramtypeTable.Rows[0][1]);

                                    this.SetValidityRainfallTitle(river.HData.ValidityRainfall);
                                    this.SetChannelTraceMethodTitle(river.HData.ChannelTraceMethod);
                                }
                                else
                                {
                                    // A table with no rows falls back to the TankModel and KW
                                    // titles.
                                    this.SetValidityRainfallTitle(ValidityRainfall.TankModel);
                                    this.SetChannelTraceMethodTitle(ChannelTraceMethod.KW);
                                }
                            }
                        }
                        else
                        {
                            this.SetValidityRainfallTitle(ValidityRainfall.TankModel);
                            this.SetChannelTraceMethodTitle(ChannelTraceMethod.KW);
                        }

                        FarPoint.Win.Spread.CellType.NumberCellType numCellType = DRARODOR.Component.Sheet.NumberCellType(2);
                        // ColumnCount may be 7 after RM2, so only the remaining columns are
                        // formatted.
                        for (int i = 1; i < this.sheet_Parameter.ActiveSheet.ColumnCount; i++)
                        {
                            this.sheet_Parameter.ActiveSheet.Columns[i].CellType = numCellType;
                            this.sheet_Parameter.ActiveSheet.SetColumnWidth(i, 40);
                        }

                        // An empty path means the record has no attachment, so the download button
                        // is disabled.
                        this.textBox_AddFilePath.Text = this.connector.ExistsAddFile(this.strPltNo);
                        // The attachment button is relabelled "다운" here, and the indexer sets it
                        // back to "열기" on a rebind.
                        this.button_AddFileOpen.Text = "다운";

                        // The button is enabled only when a stored attachment path exists.
                        if (string.IsNullOrEmpty(this.textBox_AddFilePath.Text))
                        {
                            this.button_AddFileOpen.Enabled = false;
                        }
                        else
                        {
                            this.button_AddFileOpen.Enabled = true;
                        }

                        // The path box is read-only for stored records. The indexer enables it
                        // again for local mode.
                        this.textBox_AddFilePath.Enabled = false;

                        // The progress text changes just before ThreadEnd hides the window.
                        this.pForm.Text = "데이터 다운로드를 완료 했습니다.";
                    }
                    catch (Exception ex)
                    {
                        this.TraceWriter(ex);
                    }
                }
            });
        }
        #endregion

        #region GetPltDamData...
        private DataRow GetEqualDamRow(DataTable dataTable, string damcd)
        {
            // Column 2 of the dam table holds the dam code. The first matching row wins, and null
            // means the record has no row for that dam.
            foreach (DataRow row in dataTable.Rows)
            {
                // The comparison is on text, so a stored "1234" matches DBCode 1234, while
                // "0001234" would not.
                if (row[2].ToString() == damcd)
                {
                    return row;
                }
            }

            // null tells OptSetting to leave that dam's sheet blank.
            return null;
        }
        #endregion

        #region SetDamAt...
        /// <summary>
        /// Writes a stored dam row into a dam sheet using the same cell layout as SetData. Date
        /// columns are 12-digit strings that SheetReturnToDate reformats, giving an empty cell when
        /// the length is not 12.
        /// </summary>
        private void SetDamAt(DataRow row, FarPoint.Win.Spread.SheetView sheetView)
        {
            // A failure, such as DBNull in RFSHAP, is traced, and the cells written before it
            // stay.
            try
            {
                // Both rain dates sit in one cell, separated by a line break, as in SetData.
                sheetView.Cells[1, 1].Value = this.SheetReturnToDate(row["RFSTDT"].ToString()) + System.Environment.NewLine + this.SheetReturnToDate(row["RFEDDT"].ToString());
                // Convert.ToInt32 throws on DBNull, so a missing pattern stops the fill here.
                sheetView.Cells[1, 3].Value = (ForecastRainfallPattern)Convert.ToInt32(row["RFSHAP"]);
                // Value columns are copied as raw database objects, with no conversion.
                sheetView.Cells[2, 1].Value = row["OBSRF"];
                sheetView.Cells[2, 3].Value = row["FORCRF"];
                sheetView.Cells[4, 1].Value = row["TOTRF"];
                sheetView.Cells[5, 1].Value = row["BASEFL"];
                sheetView.Cells[6, 1].Value = row["PEAKWL"];
                sheetView.Cells[6, 3].Value = this.SheetReturnToDate(row["PEAKWLDT"].ToString());
                sheetView.Cells[7, 1].Value = row["PEAKINF"];
                sheetView.Cells[7, 3].Value = this.SheetReturnToDate(row["PEAKINFDT"].ToString());
                sheetView.Cells[8, 1].Value = row["PEAKDIS"];
                sheetView.Cells[8, 3].Value = this.SheetReturnToDate(row["PEAKDISDT"].ToString());
                sheetView.Cells[9, 1].Value = row["TOTINF"];
                sheetView.Cells[10, 1].Value = row["TOTDIS"];
                sheetView.Cells[11, 1].Value = row["RUNOFFRAT"];
                sheetView.Cells[1, 5].Value = row["BEFRFWL"];
                sheetView.Cells[1, 7].Value = this.SheetReturnToDate(row["BEFRFWLDT"].ToString());
                sheetView.Cells[2, 5].Value = row["BEFDISWL"];
                sheetView.Cells[2, 7].Value = this.SheetReturnToDate(row["BEFDISWLDT"].ToString());
                sheetView.Cells[3, 5].Value = row["FINDISWL"];
                sheetView.Cells[3, 7].Value = this.SheetReturnToDate(row["FINDISWLDT"].ToString());
                sheetView.Cells[4, 5].Value = row["APDIS"];
                sheetView.Cells[4, 7].Value = this.SheetReturnToDate(row["APDISDT"].ToString());
                sheetView.Cells[5, 5].Value = row["SPIL"];
                sheetView.Cells[7, 5].Value = row["FLCTLQ"];
                sheetView.Cells[8, 5].Value = row["FLCTLRAT"];
                sheetView.Cells[9, 5].Value = row["FLCTLUSER"];
                sheetView.Cells[10, 5].Value = row["DISRAT"];
                sheetView.Cells[11, 5].Value = row["STORAT"];

                // Every cell is centered, as in SetData.
                for (int i = 0; i < sheetView.Rows.Count; i++)
                {
                    for (int j = 0; j < sheetView.Columns.Count; j++)
                    {
                        sheetView.Cells[i, j].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                        sheetView.Cells[i, j].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
                    }
                }
            }
            catch (Exception ex)
            {
                this.TraceWriter(ex);
            }
        }
        #endregion

        #region SetHnAt...
        /// <summary>
        /// Stored counterpart of SetHData. It expects the dam sheets to be filled already, and
        /// reads the downstream rainfall from columns FORCRFBN_1, FORCRFBN_2 and so on.
        /// </summary>
        private void SetHnAt(DataRow row)
        {
            try
            {
                // One number type is shared by every summary value cell.
                FarPoint.Win.Spread.CellType.NumberCellType numberCellType = DRARODOR.Component.Sheet.NumberCellType(2);

                // The dam rainfall comes from the already filled dam sheets, not from the row.
                for (int i = 1; i <= this.river.DamCount; i++)
                {
                    this.sheet_Main.Sheets[0].Cells[1, i].Value = this.sheet_Main.Sheets[i].Cells[2, 3].Value;
                    this.sheet_Main.Sheets[0].Cells[1, i].CellType = numberCellType;
                }

                int cnt = 0;
                // For example, with 3 dams and 2 downstream names, columns 4 and 5 read FORCRFBN_1
                // and FORCRFBN_2.
                for (int i = this.river.DamCount + 1; i <= this.river.DamCount + this.river.HData.DownStreamNameList.Count; i++)
                {
                    this.sheet_Main.Sheets[0].Cells[1, i].Value = row["FORCRFBN_" + (cnt + 1).ToString()];
                    this.sheet_Main.Sheets[0].Cells[1, i].CellType = numberCellType;
                    cnt = cnt + 1;
                }

                // Peak level, inflow and outflow are copied from the dam sheets, with the same
                // column rule as SetHData.
                for (int j = 2; j <= this.sheet_Main.Sheets.Count; j++)
                {
                    this.sheet_Main.Sheets[0].Cells[3, j].Value = this.sheet_Main.Sheets[j - 1].Cells[6, 1].Value;
                    this.sheet_Main.Sheets[0].Cells[3, j].CellType = numberCellType;

                    this.sheet_Main.Sheets[0].Cells[4, j].Value = this.sheet_Main.Sheets[j - 1].Cells[7, 1].Value;
                    this.sheet_Main.Sheets[0].Cells[4, j].CellType = numberCellType;

                    this.sheet_Main.Sheets[0].Cells[5, j].Value = this.sheet_Main.Sheets[j - 1].Cells[8, 1].Value;
                    this.sheet_Main.Sheets[0].Cells[5, j].CellType = numberCellType;
                }

                // Cell [9,0] holds the station name, which the preview uses to find the downstream
                // image.
                this.sheet_Main.Sheets[0].Cells[9, 0].Value = row["WLOBSNM"];
                // The station code is kept in the Tag, and the visible value is the station name.
                this.sheet_Main.Sheets[0].Cells[9, 0].Tag = row["WLOBSCD"];
                // The observed values keep their database types and are given the number format.
                this.sheet_Main.Sheets[0].Cells[9, 1].Value = row["OBSRF"];
                this.sheet_Main.Sheets[0].Cells[9, 1].CellType = numberCellType;
                this.sheet_Main.Sheets[0].Cells[9, 2].Value = row["OBSWL"];
                this.sheet_Main.Sheets[0].Cells[9, 2].CellType = numberCellType;
                this.sheet_Main.Sheets[0].Cells[9, 3].Value = row["OBSQ"];
                this.sheet_Main.Sheets[0].Cells[9, 3].CellType = numberCellType;
                this.sheet_Main.Sheets[0].Cells[9, 4].Value = row["TOTRF"];
                this.sheet_Main.Sheets[0].Cells[9, 4].CellType = numberCellType;
                // double.Parse throws on DBNull or text. The catch then leaves the rest of row 9
                // unfilled.
                double val = double.Parse(row["FORCPKWLWO"].ToString());
                // Each peak cell shows the value with two decimals, a line break and the formatted
                // date from SubSetHnAt.
                this.sheet_Main.Sheets[0].Cells[9, 5].Text = val.ToString("0.00") + System.Environment.NewLine + this.SubSetHnAt(row["FORCPKWLWODT"]);
                val = double.Parse(row["FORCPKWLW"].ToString());
                this.sheet_Main.Sheets[0].Cells[9, 6].Text = val.ToString("0.00") + System.Environment.NewLine + this.SubSetHnAt(row["FORCPKWLWDT"]);
                val = double.Parse(row["FORCPKQWO"].ToString());
                this.sheet_Main.Sheets[0].Cells[9, 7].Text = val.ToString("0.00") + System.Environment.NewLine + this.SubSetHnAt(row["FORCPKQWODT"]);
                val = double.Parse(row["FORCPKQW"].ToString());
                this.sheet_Main.Sheets[0].Cells[9, 8].Text = val.ToString("0.00") + System.Environment.NewLine + this.SubSetHnAt(row["FORCPKQWDT"]);
            }
            catch (Exception ex)
            {
                this.TraceWriter(ex);
            }
        }

        /// <summary>
        /// Expects a 12-digit yyyyMMddHHmm string and shows month/day over hour:minute. DBNull
        /// gives "(-)", and a shorter string throws in Substring.
        /// </summary>
        private string SubSetHnAt(object value)
        {
            // A stored DBNull date shows "(-)", like an unset date in ToDateString.
            if (value is DBNull)
            {
                return "(-)";
            }

            string str = value.ToString();
            // The year digits are skipped. Twelve zeros become "(00/00", a line break, "00:00)".
            // Unlike ToDateString, no space comes before the time.
            return string.Format("({0}/{1}\r\n{2}:{3})", str.Substring(4, 2), str.Substring(6, 2), str.Substring(8, 2), str.Substring(10, 2));
        }
        #endregion

        #region AddButton...
        // 버튼 추가.
        private void AddButton()
        {
            // The list's seven data columns gain columns 7 and 8, which the button handler reads
            // by index.
            this.sheet_OptList.ActiveSheet.ColumnCount = 9;

            // One "다운" button type is shared by both button columns.
            ButtonCellType btnCellType = DRARODOR.Component.Sheet.ButtonCellType("다운");

            this.sheet_OptList.ActiveSheet.Columns[7].Label = "그래프";
            this.sheet_OptList.ActiveSheet.Columns[7].CellType = btnCellType;
            this.sheet_OptList.ActiveSheet.Columns[8].Label = "추가첨부";
            this.sheet_OptList.ActiveSheet.Columns[8].CellType = btnCellType;
        }
        #endregion

        #region GetGraphFileName...
        /// <summary>
        /// Saves the open graph charts as PNG files in WRKSPACE and returns their paths. Entries
        /// for sheets without an open graph form stay null. A failure shows a message and returns
        /// the array as far as it was filled.
        /// </summary>
        private string[] GetGraphFileNames()
        {
            // Stays null if the single-sheet branch throws before the array is made.
            string[] fileNames = null;

            try
            {
                // A single-sheet result looks up its graph window by the sheet name.
                if (this.sheet_Main.Sheets.Count == 1)
                {
                    fileNames = new string[1];
                    string sheetName = this.sheet_Main.ActiveSheet.SheetName;
                    // A null graphFormCollection throws here. The catch shows a message and
                    // returns the array as it stands.
                    int yPos = this.graphFormCollection.IndexOf(sheetName);
                    if (yPos != -1)
                    {
						fileNames[0] = "C:\\COSFIM\\WRKSPACE\\" + sheetName + ".png";
                        if (this.graphFormCollection[yPos].WindowState == FormWindowState.Minimized)
                        {
                            this.graphFormCollection[yPos].WindowState = FormWindowState.Normal;
                        }
                        // Each chart image is saved as PNG into WRKSPACE, replacing a file of the
                        // same name.
                        this.graphFormCollection[yPos].Chart.Image.Save(fileNames[0], System.Drawing.Imaging.ImageFormat.Png);
                    }
                }
                else
                {
                    // One slot per sheet, so slot i corresponds to sheet i.
                    fileNames = new string[this.sheet_Main.Sheets.Count];

                    for (int i = 0; i < fileNames.Length; i++)
                    {
                        string sheetName = null;
                        // Sheet 0's graph is looked up by the downstream station name, not by the
                        // sheet name.
                        if (i == 0)
                        {
                            // GetDssInfoName can return null when the WRKSPACE PLT file is absent.
                            sheetName = this.GetDssInfoName();
                        }
                        else
                        {
                            sheetName = this.sheet_Main.Sheets[i].SheetName;
                        }

                        // A sheet with no matching open graph window keeps a null slot, which
                        // button_Save_Click filters out.
                        int yPos = this.graphFormCollection.IndexOf(sheetName);
                        if (yPos != -1)
                        {
							fileNames[i] = "C:\\COSFIM\\WRKSPACE\\" + sheetName + ".png";
                            if (this.graphFormCollection[yPos].WindowState == FormWindowState.Minimized)
                            {
                                this.graphFormCollection[yPos].WindowState = FormWindowState.Normal;
                            }
                            // The window is restored before the save so that the chart is saved in
                            // its normal state.
                            this.graphFormCollection[yPos].Chart.Image.Save(fileNames[i], System.Drawing.Imaging.ImageFormat.Png);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // The message is shown, and Save goes on with whatever file names were produced.
                Util.InfoMessage("그래프 파일 저장에 문제가 발생 했습니다.");
            }

            // The returned array may hold null entries.
            return fileNames;
        }
        #endregion

        #region UpLoad...
        /// <summary>
        /// Runs on the worker thread under lock(this). The header and archives go up first, then
        /// the dam, downstream and parameter rows, and the first failure stops the rest with a
        /// message.
        /// </summary>
        private void UpLoad()
        {
            // The lock serializes the upload with search, delete and the other worker methods.
            lock (this)
            {
                try
                {
                    // The header and both archives go up before any dam rows.
                    this.connector.OptFileUpLoad(this.CreateOptFileData(this.river.CurrentData));

                    if (this.river.IsSingleMode())
                    {
                        // A single OptionData uploads one dam row and its parameters, with no
                        // downstream record.
                        if ((this.river.CurrentData is OptionData))
                        {
                            // pltList[0] is the single dam's record added by DataBinding.
                            if (!this.connector.DamQuery(this.CreateDamData(this.pltList[0], this.river.CurrentData)))
                            {
                                // The message is shown from the worker thread, and the remaining
                                // steps are skipped.
                                MessageBox.Show("댐 데이터 업로드 실패!", "Opt 저장", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            // The parameter row is sent only after the dam row has succeeded.
                            if (!this.connector.ParameterUpQuery(this.CreateParameterData(this.river.CurrentData)))
                            {
                                MessageBox.Show("매개변수 업로드 실패!", "Opt 저장", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        else
						{
							// Single-mode basin data and linked mode both upload through
							// SubUpLoad.
							if (!this.SubUpLoad())
							{
								MessageBox.Show("데이터 업로드 실패!", "Opt 저장", MessageBoxButtons.OK, MessageBoxIcon.Error);
								return;
							}
						}
                    }
                    else
                    {
                        if (!this.SubUpLoad())
                        {
                            MessageBox.Show("데이터 업로드 실패!", "Opt 저장", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }

                    // The success message is shown only after every step has passed.
                    Util.InfoMessage("Opt 파일의 업로드를 완료 했습니다.");

					string strDAMCD = null;
					// The combo box is read through BeginInvoke because this runs off the UI thread.
					this.BeginInvoke((MethodInvoker)delegate
					{
						if (this.comboBox_Type.SelectedIndex == 7)
						{
							strDAMCD = string.Empty;
						}
						else
						{
							strDAMCD = this.comboBox_Type.SelectedItem.Value.ToString("0000000");
						}
					});
				}
				catch (Exception ex)
				{
					// Any exception, such as a pltList index out of range, is traced and reported
					// as a failed upload.
					this.TraceWriter(ex);
					MessageBox.Show("업로드 실패!", "Opt 저장", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// pltList is consumed in DataBinding order: connection dams 0..DamCount-1, then power
		/// dams. cnt carries the index across both loops.
		/// </summary>
		private bool SubUpLoad()
		{
			// cnt runs on through both loops, so power dams continue in pltList after the
			// connection dams.
			int cnt = 0;

			for (int i = 0; i < this.river.DamCount; i++)
			{
				// For example, with 3 dams and 2 power dams, pltList 0 to 2 go to river.Data 0 to
				// 2, and pltList 3 and 4 go to power dams 0 and 1.
				if (!this.connector.DamQuery(this.CreateDamData(this.pltList[i], this.river.Data[i])))
				{
					return false;
				}
				cnt++;
			}

			// Power dams are sent in PowerDam order, the same order DataBinding used.
			for (int j = 0; j < this.river.HData.PowerDam.DamArray.Length; j++)
			{
				if (!this.connector.DamQuery(this.CreatePDamData(this.pltList[cnt], this.river.HData.PowerDam[j])))
				{
					return false;
				}
				cnt++;
			}

			// hnData was filled by SetHData during binding.
			if (!this.connector.HnQuery(this.hnData))
			{
				return false;
			}

			// Dam parameters follow the downstream record, in river.Data order.
			for (int k = 0; k < this.river.DamCount; k++)
			{
				if (!this.connector.ParameterUpQuery(this.CreateParameterData(this.river.Data[k])))
				{
					return false;
				}
			}

			// The basin parameters go last, after every dam's parameters.
			if (!this.connector.ParameterUpQuery(this.CreateParameterData(this.river.HData)))
			{
				return false;
			}

			// true only when every dam row, the downstream row and every parameter row succeeded.
			return true;
		}
        #endregion

        #region DownLoad...
        /// <summary>
        /// Downloads and extracts the record's archive over WRKSPACE, then raises DownLoadCompleted
        /// on the UI thread. Any failure shows only "다운로드 실패!".
        /// </summary>
        private void DownLoad()
        {
            // The lock keeps the download from overlapping a search, delete or upload.
            lock (this)
            {
                try
                {
					// The archive is downloaded to a fixed WRKSPACE path, replacing any earlier
					// one.
					string fileDir = "C:\\COSFIM\\WRKSPACE\\opt.zip";

					// The stored archive for strPltNo, which Apply set from the active row, is
					// fetched.
					this.connector.OptFileDownLoad(this.strPltNo, fileDir);
                    // Old ALPA.OPT files are deleted and alpha data reset before extracting. This
                    // way no alpha file from an earlier run survives when the archive does not
                    // contain one.
                    this.RemoveAlphaFile();

					// Extraction writes over the existing files in WRKSPACE.
					ZipWrapper.Extract(fileDir, "C:\\COSFIM\\WRKSPACE\\");

					this.pForm.Text = "Opt 파일을 다운로드 완료 했습니다.";

					// BeginInvoke posts the event to the UI thread and does not wait for the
					// listeners.
					this.BeginInvoke(new MethodInvoker(this.OnDownLoadCompleted));
				}
				catch (Exception)
				{
					// The exception is not traced. The user sees only the failure message.
					MessageBox.Show("다운로드 실패!");
				}
			}
        }

        /// <summary>
        /// Resets alpha data and deletes the ALPA.OPT files of every option in the river and of
        /// HData.
        /// </summary>
        private void RemoveAlphaFile()
        {
            string alphFilePath = null;
            
            // Iterates the river's option data, one ALPA.OPT path per FileHeadPath.
            foreach (BaseOptionData data in this.river)
            {
                alphFilePath = data.FileHeadPath + "ALPA.OPT";
				// The alpha data is reset even when no file exists on disk.
				data.AlphaData.Initialize();
                if (File.Exists(alphFilePath))
                {
					File.Delete(alphFilePath);
                }
            }
            // HData is handled separately after the loop.
            alphFilePath = this.river.HData.FileHeadPath + "ALPA.OPT";
			this.river.HData.AlphaData.Initialize();

			if (File.Exists(alphFilePath))
			{
				File.Delete(alphFilePath);
            }
        }
        #endregion

        #region GetDssInfoName...
        private string GetDssInfoName()
        {
            // Reads the station name from WRKSPACE's "<FileCode>MF.PLT". Returns null when the
            // file is absent.
            string path = string.Format("{0}{1}MF.PLT", "C:\\COSFIM\\WRKSPACE\\", this.river.HData.FileCode);
            if (!File.Exists(path))
            {
                return null;
            }

            // The reader opens the file and exposes the station name stored in it.
            PltDSSNameReader reader = new PltDSSNameReader(path);

            return reader.DSSName;
        }
        #endregion

        #endregion

        #region Property...

        /// <summary>
        /// COSFIM.Forms.Sub.OptForm 클래스의 SheetView PropertyEditor의 GraphFormCollection 값을 획득하거나 지정합니다.
        /// </summary>
        internal GraphFormCollection GraphList
        {
            // Null until the owner assigns the collection. The preview and save paths check it or
            // catch the resulting exception.
            get { return this.graphFormCollection; }
            set { this.graphFormCollection = value; }
        }

        /// <summary>
        /// COSFIM.Forms.Sub.OptForm 클래스의 PropertyEditor의 INTERFACE IDATAOBJECT 값을 획득하거나 지정합니다.
        /// </summary>
        public override DRARODOR.Data.IDataObject this[int index]
        {
            // Reads go straight to the base form's indexer.
            get
            {
                return base[index];
            }
            set
            {
                // Failures in either slot are traced, and the caller sees no exception.
                try
                {
                    // The base indexer stores the value first. Slot 0 carries the River and slot 1
                    // the provider. Slot 1 reads this.river, so slot 0 has to be assigned before
                    // slot 1.
                    base[index] = value;

                    // Only slots 0 and 1 are handled here. Other slots are stored by the base
                    // only.
                    switch (index)
                    {
                        case 0:
                            {
                                // "as" gives null for any other type, and later code that reads
                                // river then throws.
                                this.river = value as River;
                            }
                            break;
                        case 1:
                            {
                                // Assigning the provider starts the whole setup, so River must
                                // already be set through slot 0.
                                this.connector = value as BaseProvider;

                                // The combo item values become the search codes. "하류" is the
                                // whole-basin code, River.Code * 100000. Each dam uses its DBCode,
                                // and "전체" uses -1.
                                this.comboBox_Type.Items.Clear();
								// Administrators and masters get the basin entry, every dam and
								// "전체".
								if (this.connector.IsAdministratorOrMaster())
								{
									// For example, River.Code 4 gives the item value 400000.
									this.comboBox_Type.Items.Add("하류", this.river.Code * 100000);
									foreach (BaseOptionData dam in this.river)
									{
										this.comboBox_Type.Items.Add(dam.Name, dam.DBCode);
									}
									// -1 is the "전체" value. The search formats it as "-000001".
									this.comboBox_Type.Items.Add("전체", -1);

									// The initial selection follows the current run: the run's own
									// dam, or the basin entry.
									if (this.river.IsSingleMode())
									{
										if (this.river.CurrentData is OptionData)
										{
											// Item 0 is "하류", so a dam's combo position is its
											// Index + 1. Dam index 0, for example, selects item 1.
											this.comboBox_Type.SelectedIndex = this.river.CurrentData.Index + 1;
										}
										else
										{
											// Single-mode basin data starts on the basin entry.
											this.comboBox_Type.SelectedIndex = 0;
										}
									}
									else
									{
										this.comboBox_Type.SelectedIndex = 0;
									}
								}
								else
								{
									// Users who are not administrator or master see only the dams
									// they hold rights for. They get no "하류" or "전체" entry, so
									// item 0 here is their first permitted dam.
									foreach (BaseOptionData dam in this.river)
									{
										// Each dam is checked by its unpadded DBCode text, the
										// same form button_Save_Click uses.
										if (this.connector.IsContainPower(dam.DBCode.ToString()))
										{
											this.comboBox_Type.Items.Add(dam.Name, dam.DBCode);
										}
									}
									this.comboBox_Type.SelectedIndex = 0;
								}

                                // Saving, deleting, previewing and the attachment controls all
                                // need IsPower.
                                this.button_Save.Enabled = this.connector.IsPower();
                                this.button_Delete.Enabled = this.connector.IsPower();
                                this.button_ImageOpen.Enabled = this.connector.IsPower();
                                this.textBox_AddFilePath.Enabled = this.connector.IsPower();
                                this.button_AddFilePath.Enabled = this.connector.IsPower();
                                this.button_AddFileOpen.Enabled = this.connector.IsPower();
                                // Without a connection the search, apply, save and delete buttons
                                // are hidden. The form then only shows the locally bound result.
                                if (!this.connector.IsConnect)
                                {
                                    // Without a connection only the locally bound result stays
                                    // usable.
                                    this.button_Search.Visible = false;
                                    this.button_Apply.Visible = false;
                                    this.button_Save.Visible = false;
                                    this.button_Delete.Visible = false;
                                }

                                // The worker is created and ThreadEnd subscribed on the first
                                // binding. Later bindings only swap Method.
                                if (this.inThread == null)
                                {
                                    this.inThread = new InternalThread(new MethodInvoker(this.DataBinding));
                                    this.inThread.MethodEnded += new EventHandler(this.ThreadEnd);
                                }
                                else
                                {
                                    this.inThread.Method = new MethodInvoker(this.DataBinding);
                                }

                                // A null cellClickEventArgs marks the form as showing the local
                                // simulation rather than a downloaded record. The sheet tab, image
                                // and attachment handlers all branch on it, which is why it is
                                // reset before rebinding.
                                this.cellClickEventArgs = null;
                                this.textBox_AddFilePath.Enabled = true;
                                // In local mode this button opens a local file ("열기"). OptSetting
                                // relabels it "다운" once a stored record has been loaded.
                                this.button_AddFileOpen.Text = "열기";

                                // DataBinding runs through the worker and builds the sheets on the
                                // UI thread through Invoke.
                                this.inThread.Start();
                            }
                            break;
                    }
                }
                catch (Exception ex)
                {
                    this.TraceWriter(ex);
                }
            }
        }
        #endregion

        /// <summary>
        /// Formatter for upload dates. It writes set dates through SimpleDateTime.ToString and
        /// unset dates as twelve zeros.
        /// </summary>
        private class DateFormatter : CustomFormatter
        {
            /// <summary>
            /// Unset dates are written as twelve zeros, keeping the 12-digit width that the
            /// SheetReturnToDate and SubSetHnAt readers expect.
            /// </summary>
            public override string Format(string format, object arg, IFormatProvider formatProvider)
            {
                // The argument is expected to be a SimpleDateTime, as SetHData passes.
                SimpleDateTime dt = arg as DRARODOR.Data.SimpleDateTime;
                // Only MinValue counts as unset.
                if (dt.Date != DateTime.MinValue)
                {
                    // A set date is written through SimpleDateTime's own ToString.
                    return dt.ToString();
                }
                // Twelve zeros keep the fixed width, so SubSetHnAt later shows them as "(00/00", a
                // line break, "00:00)".
                return "000000000000";
            }
        }   
    }
}
