/*
 * Manages stored sets of runoff parameters for one river in a WinForms window. A list grid shows
 * sets from the provider, and a double-click loads a set into one spreadsheet tab per area. Apply
 * copies the tab tables into the river's option data, Save writes the river's current values as a
 * new set, and Delete removes a set by its registration time. The handlers share
 * cellClickEventArgs, loadedRegdt and loadedSelect, which carry the chosen row and the loaded key
 * from the list to Delete and Apply. DataBinding, Search, Save, Apply and Delete all lock on the
 * form itself.
 */
namespace COSFIM.Forms
{

    #region Using

    using DRARODOR;
    using DRARODOR.Forms;
    using DRARODOR.Component;
    using DRARODOR.Controls.Default;
    using DRARODOR.Data;
    using DRARODOR.Process;
    using COSFIM.Data;
    using COSFIM.Provider;
    using FarPoint.Win.Spread;
    using FarPoint.Win.Spread.CellType;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using Exception = System.Exception;

    #endregion

    /// <summary>
    /// Window for managing saved sets of typical runoff parameters. It lists saved sets, shows
    /// their per-sub-basin values, applies one to the current river data, saves the current values
    /// as a new set, and deletes sets. The indexer must receive the River at 0 before the provider
    /// at 1, because setting 1 reads the river to fill the type combo and bind the sheets.
    /// </summary>
    internal class ParameterMgrForm : BaseForm
    {

        #region Private Field

        /// <summary>
        /// Progress window shown while Save runs on the worker thread. ThreadEnd hides it again.
        /// </summary>
        ProgressForm pForm = new ProgressForm();
        /// <summary>
        /// Set by indexer slot 0. Its Code times 100000 gives the downstream key that Search, the
        /// double-click, Save and CreateParameterData all use.
        /// </summary>
        River river;
        /// <summary>
        /// Set by indexer slot 1. It supplies the user's ID, name and organisation, the rights
        /// checks, and every database query and update on this form.
        /// </summary>
        BaseProvider connector;
        /// <summary>
        /// Created on the first save and reused after that, so the MethodEnded handler is attached
        /// only once.
        /// </summary>
        InternalThread inThread;

        #endregion

        #region Event

        /// <summary>
        /// Raised after each successful ParameterParse. One Apply can raise it several times, once
        /// for the downstream data and once per dam sheet that has data.
        /// </summary>
        public event EventHandler ParameterApplied;

        #endregion

        /// <summary>
        /// The constructor only builds the controls. The river and connector arrive later through
        /// the indexer, so no handler can run meaningfully before both slots are set.
        /// </summary>
        public ParameterMgrForm()
            : base(2)
        {
            try
            {
                this.InitializeComponent();
                // Makes the progress window owned by this form, so it stays above the form while
                // Save runs.
                this.pForm.Owner = this;
            }
            catch (Exception ex)
            {
                base.TraceWriter(ex);
            }
        }

        /// <summary>
        /// Fills the date range, user info and parameter sheets from the river and the connector.
        /// The work is marshalled to the UI thread with Invoke, so it can be called from any
        /// thread.
        /// </summary>
        void DataBinding()
        {
            // This is the same lock on this that the button handlers take. Monitor locks are
            // reentrant, so a thread that already holds it can still enter here.
            Monitor.Enter(this);
            try
            {
                // Invoke blocks until the lambda has run on the UI thread, so the lock is held for
                // the whole binding. An exception thrown inside the lambda is rethrown here and
                // reaches the catch below.
                base.Invoke(new MethodInvoker(() =>
                {
                    /* UltraGroupBox */
                    this.dateTimePicker_Start.Value = DateTime.Now.AddMonths(-1);
                    // The search range defaults to the last month up to now. Search reads these
                    // two pickers as its start and end times.
                    this.dateTimePicker_Current.Value = DateTime.Now;
                    
                    /* sheet_User */
                    this.sheet_User.ActiveSheet.Cells[0, 2].Value = this.connector.ID;
                    // The connector values go into column 2, beside the ID, 성명 and 기관 labels that
                    // the designer puts in column 1.
                    this.sheet_User.ActiveSheet.Cells[1, 2].Value = this.connector.Name;
                    this.sheet_User.ActiveSheet.Cells[2, 2].Value = this.connector.ORG;
              


                    /* sheet_Parameter*/
                    if (this.river.IsSingleMode())
                    {
                        // Single mode shows only the current area, whether that is a dam or the
                        // downstream data.
                        this.sheet_Parameter.Sheets.Count = 1;
                        this.ParameterBinding(this.sheet_Parameter.ActiveSheet, this.river.CurrentData);
                    }
                    else
                    {
                        // Sheet 0 is the downstream area and sheet n is river.Data[n - 1]. Apply
                        // and the double-click use the same dam index + 1 mapping.
                        this.sheet_Parameter.Sheets.Count = river.DamCount + 1;
                        this.ParameterBinding(this.sheet_Parameter.Sheets[0], this.river.HData);

                        for (int 시트번호 = 1; 시트번호 <= this.river.DamCount; 시트번호++)
                        {
                            this.ParameterBinding(this.sheet_Parameter.Sheets[시트번호], this.river.Data[시트번호 - 1]);
                        }
                    }

  

                    /* SheetSetting */
                    this.SheetSetting();

                    /* 유효우량이랑 홍수추적방법을 시트에 바인딩한다. */
                    if (this.river.CurrentData is HOptionData)
                    {
                        // This runs after SheetSetting because SheetSetting resets every header to
                        // K..TL'. Relabelling any earlier would be overwritten.
                        this.SetValidityRainfallTitle(this.river.HData.ValidityRainfall);
                        this.SetChannelTraceMethodTitle(this.river.HData.ChannelTraceMethod);
                    }
                }));
            }
            catch (Exception ex)
            {
                // Covers exceptions rethrown by Invoke from the UI-thread lambda. Sheets filled
                // before the failure keep their values.
                base.TraceWriter(ex);
            }
            finally
            {
                // Released in finally, so a traced failure does not leave the form locked.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Writes one row per parameter element into a 9-column sheet. Column 0 is the sub-basin
        /// label and columns 1..8 are values 0..7 of that element. Each Parameter row must
        /// therefore hold at least 8 values, or the exception is only traced.
        /// </summary>
        void ParameterBinding(SheetView sheetView, BaseOptionData optionData)
        {
            try
            {
                // The tab shows the area name, and row 0 repeats it with "전체".
                sheetView.SheetName = optionData.Name;
                // The sheet always gets 9 columns, whatever length each Parameter row has.
                sheetView.ColumnCount = 9;
                // One grid row per element. For example, 5 elements give rows 0..4, with row 0 as
                // the whole-area row.
                sheetView.RowCount = optionData.Parameter.Length;

                for (int 원소번호 = 0; 원소번호 < optionData.Parameter.Length; 원소번호++)
                {
                    // Row 0 is the whole-area row and is labelled with the data name plus "전체".
                    // The other rows are labelled with their index.
                    if (원소번호 == 0)
                    {
                        sheetView.Cells[원소번호, 0].Value = optionData.Name + "전체";
                    }
                    else
                    {
                        sheetView.Cells[원소번호, 0].Value = 원소번호.ToString();
                    }

                    // For example, Parameter[2] = {a, b, c, d, e, f, g, h} fills row 2, cells
                    // 1..8, in that order.
                    sheetView.Cells[원소번호, 1].Value = optionData.Parameter[원소번호][0];
                    sheetView.Cells[원소번호, 2].Value = optionData.Parameter[원소번호][1];
                    sheetView.Cells[원소번호, 3].Value = optionData.Parameter[원소번호][2];
                    sheetView.Cells[원소번호, 4].Value = optionData.Parameter[원소번호][3];
                    sheetView.Cells[원소번호, 5].Value = optionData.Parameter[원소번호][4];
                    sheetView.Cells[원소번호, 6].Value = optionData.Parameter[원소번호][5];
                    sheetView.Cells[원소번호, 7].Value = optionData.Parameter[원소번호][6];
                    sheetView.Cells[원소번호, 8].Value = optionData.Parameter[원소번호][7];
                }

                /* 유효우량이랑 홍수추적방법을 시트에 바인딩한다. */
                if (this.river.CurrentData is HOptionData)
                {
                    // This always relabels sheet 0, whichever sheet is being bound. It only does
                    // so when the river's current data is the downstream HOptionData.
                    this.SetValidityRainfallTitle(this.river.HData.ValidityRainfall);
                    this.SetChannelTraceMethodTitle(this.river.HData.ChannelTraceMethod);
                }
            }
            catch (Exception ex)
            {
                // A failure leaves this sheet partly filled. The other sheets are still bound by
                // the caller's loop.
                base.TraceWriter(ex);
            }
        }

        /// <summary>
        /// Relabels columns 4 and 5 of sheet 0 to match the effective-rainfall method. Values not
        /// listed in the switch leave the labels unchanged.
        /// </summary>
        void SetValidityRainfallTitle(ValidityRainfall rainfall)
        {
            try
            {
                switch (rainfall)
                {
                    case ValidityRainfall.F1_R:
                        // The first argument is header row 0, so only the top header row of
                        // columns 4 and 5 is changed.
                        this.sheet_Parameter.Sheets[0].SetColumnLabel(0, 4, "F1");
                        this.sheet_Parameter.Sheets[0].SetColumnLabel(0, 5, "Rsa");
                        break;
                    case ValidityRainfall.IA_CN:
                        // These are the same two columns, labelled for the IA/CN method instead of
                        // F1/Rsa.
                        this.sheet_Parameter.Sheets[0].SetColumnLabel(0, 4, "IA");
                        this.sheet_Parameter.Sheets[0].SetColumnLabel(0, 5, "CN");
                        break;
                }

            }
            catch (Exception ex)
            {
                // A failure only leaves the previous labels in place.
                base.TraceWriter(ex);
            }
        }

        /// <summary>
        /// Relabels the routing columns of sheet 0 for the channel trace method. For MSKCD this
        /// cuts the sheet to 7 columns, and for CMSCIP it restores 9.
        /// </summary>
        void SetChannelTraceMethodTitle(ChannelTraceMethod val)
        {
            try
            {
                switch (val)
                {
                    case ChannelTraceMethod.KOR:
                        // These match the SheetSetting defaults except for the case of Tl'. KOR
                        // does not change the column count.
                        this.sheet_Parameter.Sheets[0].SetColumnLabel(0, 6, "K'");
                        this.sheet_Parameter.Sheets[0].SetColumnLabel(0, 7, "P'");
                        this.sheet_Parameter.Sheets[0].SetColumnLabel(0, 8, "Tl'");

                        break;
                    case ChannelTraceMethod.CMSCIP:
                        // The count is set back to 9 first, because an earlier MSKCD call on the
                        // same sheet may have cut it to 7.
                        this.sheet_Parameter.Sheets[0].ColumnCount = 9;
                         this.sheet_Parameter.Sheets[0].SetColumnLabel(0, 6, "RMK");

                        /* 단위적률선에 관한 것 */
                         if (this.sheet_Parameter.Sheets[0].Rows.Count > 7)
                         {
                             // Columns 7 and 8 are relabelled only when sheet 0 has more than
                             // seven rows. Otherwise they keep the labels they had.
                             this.sheet_Parameter.Sheets[0].SetColumnLabel(0, 7, "RMX");
                             this.sheet_Parameter.Sheets[0].SetColumnLabel(0, 8, "RMN");
                         }
                        break;
                    case ChannelTraceMethod.MSKCD:
                        // After this the sheet has only columns 0..6. The count returns to 9 only
                        // on a later CMSCIP call or SheetSetting.
                        this.sheet_Parameter.Sheets[0].ColumnCount = 7;
                        this.sheet_Parameter.Sheets[0].SetColumnLabel(0, 6, "RMC");
                        break;
                }
            }
            catch (Exception ex)
            {
                // A failure leaves the labels and column count as they were.
                base.TraceWriter(ex);
            }
        }

        /// <summary>
        /// Holds the last clicked cell of the list. Delete uses its row to find the selected set,
        /// and does nothing without it.
        /// </summary>
        CellClickEventArgs cellClickEventArgs = null;

        /// <summary>
        /// Registration time and classification code of the set last loaded by a double-click.
        /// </summary>
        string loadedRegdt = null;
        /// <summary>
        /// Apply requires loadedRegdt to be non-null before copying anything. In multi mode it also
        /// passes both values to the stored-type query.
        /// </summary>
        string loadedSelect = null;

        /// <summary>
        /// sheet_paramList에서 cell을 선택하면 이벤트가 발생한다.
        /// </summary>
        void sheet_paramList_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                // Only the event arguments are kept. Delete reads the row from them later, so that
                // row must still show the same set when Delete runs.
                this.cellClickEventArgs = e;
            }
            catch (Exception ex)
            {
                base.TraceWriter(ex);
            }
        }

        /// <summary>
        /// Loads the double-clicked saved set into the parameter sheets. Column 0 of the list holds
        /// the registration time and column 1 the classification code.
        /// </summary>
        void sheet_paramList_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            try
            {
                // A double-click also counts as a selection, so Delete can act on the loaded row.
                this.cellClickEventArgs = e;

                // If column 0 or 1 of the row is empty, Value is null and the exception is traced,
                // so the sheets keep their previous content.
                string regdt = this.sheet_paramList.ActiveSheet.Cells[e.Row, 0].Value.ToString();
                string select = this.sheet_paramList.ActiveSheet.Cells[e.Row, 1].Value.ToString();

                // The key is stored before any query runs, so Apply uses this set even if loading
                // fails later.
                this.loadedRegdt = regdt;
                this.loadedSelect = select;

                // The downstream code is the river code times 100000, padded to seven digits. For
                // example, code 3 gives "0300000" and code 30 gives "3000000". CreateParameterData
                // and Save use the same value.
                string downCode = (this.river.Code * 100000).ToString("0000000");

                // A downstream set is stored as one block per dam plus the downstream block under
                // the same regdt, so it fills DamCount + 1 sheets. Any other code is a single-area
                // set and uses one sheet.
                if (select == downCode)
                {
                    // The sheet count is set before SheetSetting, so every tab, new ones included,
                    // gets the headers and cell types.
                    this.sheet_Parameter.Sheets.Count = this.river.DamCount + 1;

                    /* SheetSetting */
                    this.SheetSetting();

                    //하류 구역
                    this.sheet_Parameter.Sheets[0].DataSource = this.connector.RepresentationParameterDownQuery(regdt, select);
                    // The downstream block is fetched with the list's classification code itself.
                    this.sheet_Parameter.Sheets[0].SheetName = "하류";

                    //상류 구역
                    for (int 댐번호 = 1; 댐번호 <= this.river.DamCount; 댐번호++)
                    {
                        // Each dam tab is fetched under the same regdt with that dam's DBCode, the
                        // Index that CreateParameterData gave the dam's block when it was saved.
                        this.sheet_Parameter.Sheets[댐번호].DataSource = this.connector.RepresentationParameterDownQuery(regdt, this.river.Data[댐번호 - 1].DBCode.ToString());
                        // Tab names come from the current river, not from the stored set, so they
                        // match the same dam order that Apply uses.
                        this.sheet_Parameter.Sheets[댐번호].SheetName = this.river.Data[댐번호 - 1].Name;
                    }


                    // This reads the method types that Save stored as ints with the downstream
                    // block.
                    DataTable dt = this.connector.RepresentationParameterTypeDownQuery(regdt, select);

                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // Column 0 holds the effective-rainfall method and column 1 the channel
                        // trace method, both as integers cast straight to the enums.
                        ValidityRainfall validityRainfall = (ValidityRainfall)int.Parse(dt.Rows[0][0].ToString());
                        ChannelTraceMethod channelTraceMethod = (ChannelTraceMethod)int.Parse(dt.Rows[0][1].ToString());

                        this.SetValidityRainfallTitle(validityRainfall);
                        this.SetChannelTraceMethodTitle(channelTraceMethod);
                    }
                }
                else
                {
                    // A single-area set fills one tab only. Apply in single dam mode reads this
                    // same active sheet.
                    this.sheet_Parameter.Sheets.Count = 1;

                    /* SheetSetting */
                    this.SheetSetting();

                    // The set is fetched with its own code. For a dam, this is the DBCode that
                    // Save stored as the list's classification.
                    this.sheet_Parameter.ActiveSheet.DataSource = this.connector.RepresentationParameterDownQuery(regdt, select);
                    // Single-area sets carry no stored type, so the default F1/Rsa and K'/P'/Tl'
                    // titles are used.
                    this.SetValidityRainfallTitle(ValidityRainfall.F1_R);
                    // These are the labels for F1_R and KOR.
                    this.SetChannelTraceMethodTitle(ChannelTraceMethod.KOR);
                }
            }
            catch (Exception ex)
            {
                // Failures, including empty cells and query errors, are only traced.
                base.TraceWriter(ex);
            }
        }

        /// <summary>
        /// 시트를 셋팅한다.
        /// </summary>
        void SheetSetting()
        {
            // Each sheet is styled separately, so a failure on one sheet is traced and the loop
            // continues with the next.
            foreach (SheetView sheetView in this.sheet_Parameter.Sheets)
            {
                try
                {
                    // The style switches to R1C1 for the setup and back to A1 at the end, the same
                    // sequence the designer code uses.
                    sheetView.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
                    sheetView.ActiveSkin = DefaultSkins.Classic2;
                    // This restores 9 columns even if SetChannelTraceMethodTitle had cut the sheet
                    // to 7 for MSKCD.
                    sheetView.ColumnCount = 9;

                    // Only the header cell of column 0 gets the dim grey background.
                    sheetView.ColumnHeader.Cells.Get(0, 0).BackColor = Color.DimGray;
                    sheetView.ColumnHeader.Cells.Get(0, 0).Text = "Sub Basin";
                    sheetView.ColumnHeader.Cells.Get(0, 1).Text = "K";
                    sheetView.ColumnHeader.Cells.Get(0, 2).Text = "P";
                    sheetView.ColumnHeader.Cells.Get(0, 3).Text = "Tl";
                    sheetView.ColumnHeader.Cells.Get(0, 4).Text = "F1";
                    sheetView.ColumnHeader.Cells.Get(0, 5).Text = "Rsa";
                    sheetView.ColumnHeader.Cells.Get(0, 6).Text = "K'";
                    sheetView.ColumnHeader.Cells.Get(0, 7).Text = "P'";
                    sheetView.ColumnHeader.Cells.Get(0, 8).Text = "TL'";

                    // Every column is locked, so the grid is view-only. Apply takes its values
                    // from the bound DataTables, not from typed cells.
                    sheetView.Columns.Get(0).Label = "Sub Basin";
                    sheetView.Columns.Get(0).Locked = true;
                    sheetView.Columns.Get(1).Label = "K";
                    sheetView.Columns.Get(1).Locked = true;
                    sheetView.Columns.Get(2).Label = "P";
                    sheetView.Columns.Get(2).Locked = true;
                    sheetView.Columns.Get(3).Label = "Tl";
                    sheetView.Columns.Get(3).Locked = true;
                    sheetView.Columns.Get(4).Label = "F1";
                    sheetView.Columns.Get(4).Locked = true;
                    sheetView.Columns.Get(5).Label = "Rsa";
                    sheetView.Columns.Get(5).Locked = true;
                    sheetView.Columns.Get(6).Label = "K'";
                    sheetView.Columns.Get(6).Locked = true;
                    sheetView.Columns.Get(7).Label = "P'";
                    sheetView.Columns.Get(7).Locked = true;
                    sheetView.Columns.Get(8).Label = "TL'";
                    sheetView.Columns.Get(8).Locked = true;

                    // With automatic headings off, binding a DataTable keeps the headers set above
                    // instead of using the table's column names.
                    sheetView.DataAutoHeadings = false;
                    // With automatic sizing off, binding keeps the widths set in the loop below.
                    sheetView.DataAutoSizeColumns = false;
                    sheetView.RowHeader.Columns.Default.Resizable = false;
                    sheetView.RowHeader.Visible = false;
                    sheetView.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;

                    /* Column Alignment */
                    NumberCellType numberCellType = Sheet.NumberCellType(2);

                    // Column 0 stays text at width 90. Columns 1..8 share one number cell type
                    // built with 2 and have width 40.
                    for (int index = 0; index < sheetView.Columns.Count; index++)
                    {
                        sheetView.Columns[index].HorizontalAlignment = CellHorizontalAlignment.Center;
                        sheetView.Columns[index].VerticalAlignment = CellVerticalAlignment.Center;

                        if(index == 0){
                            sheetView.SetColumnWidth(0, 90);
                        }else{
                            sheetView.Columns[index].CellType = numberCellType;
                            sheetView.SetColumnWidth(index, 40);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure on one sheet leaves that sheet partly styled.
                    base.TraceWriter(ex);
                }
            }
        }

        /// <summary>
        /// Fills the list grid with sets that match the river, the chosen type, the date range and
        /// the subject text.
        /// </summary>
        void button_Search_Click(object sender, EventArgs e)
        {
            // This takes the same form-wide lock as the other handlers, so a search does not
            // overlap a save, apply or delete.
            Monitor.Enter(this);
            try
            {
                string type;
                // "전체" means no type filter and is sent as an empty string. Any other item's value
                // is sent padded to seven digits, in the same form as the downstream code.
                if (this.comboBox_Type.SelectedItem.Label != "전체")
                {
                    // For example, a combo value of 300000 becomes "0300000", and a DBCode of 1012
                    // becomes "0001012".
                    type = this.comboBox_Type.SelectedItem.Value.ToString("0000000");
                }
                else
                {
                    type = string.Empty;
                }

                try
                {
                    // The first argument is always this river's downstream code, whatever type is
                    // chosen. The subject filter is trimmed here, although Save stores it
                    // untrimmed.
                    this.sheet_paramList.DataSource = this.connector.RepresentationParameterListDownQuery((this.river.Code * 100000).ToString("0000000"), type, new SimpleDateTime(this.dateTimePicker_Start.Value), new SimpleDateTime(this.dateTimePicker_Current.Value), this.textBox_Subject.Text.Trim());
                }
                catch (Exception ex)
                {
                    // The assignment is skipped when the query throws, so the grid keeps its
                    // previous rows.
                    base.TraceWriter(ex);
                }
            }
            finally
            {
                // Released in finally. An exception outside the inner try, such as having no
                // selected item, still propagates to the caller.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Shows progress and runs Save on the internal thread. When the thread is reused, only its
        /// method is replaced.
        /// </summary>
        void button_Save_Click(object sender, EventArgs e)
        {
            // The lock is held only while the worker is started. Save takes it again on the worker
            // thread.
            Monitor.Enter(this);
            try
            {
                this.pForm.Text = "매개변수를 저장하고 있습니다.";
                // The window is shown before the worker starts, and ThreadEnd hides it when the
                // worker finishes.
                this.pForm.Show();

                if (this.inThread == null)
                {
                    // MethodEnded is attached only at creation, so ThreadEnd runs once per
                    // finished save.
                    this.inThread = new InternalThread(new MethodInvoker(this.Save));
                    this.inThread.MethodEnded += new EventHandler(this.ThreadEnd);
                }
                else
                {
                    // Only the delegate is swapped, so the earlier MethodEnded subscription stays
                    // in place.
                    this.inThread.Method = new MethodInvoker(this.Save);
                }
                this.inThread.Start();
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Saves the current values as one new set. The work runs on the UI thread through Invoke,
        /// because it reads the text box and the river data.
        /// </summary>
        void Save()
        {
            // The worker holds this lock while the UI thread runs the body through Invoke. The
            // whole save therefore happens on the UI thread under the lock.
            Monitor.Enter(this);
            try
            {
                base.Invoke(new MethodInvoker(() =>
                {
                    // Every row of this set shares one key with second precision. Two saves in the
                    // same second would get the same regdt.
                    string regDT = DateTime.Now.ToString("yyyyMMddHHmmss");
                    // downCode becomes the list row's classification code, which a later
                    // double-click compares with the river's downstream key.
                    string downCode = null;
                    // downName becomes the list's display name for the set.
                    string downName = null;

                    // For river code 3, select is "0300000". It is passed with every detail row
                    // and with the list row of this set.
                    string select = (this.river.Code * 100000).ToString("0000000");

                    if (this.river.IsSingleMode())
                    {
                        // A single dam is saved under its own DBCode. The downstream case saves
                        // every dam block and then the downstream block.
                        if (this.river.CurrentData is OptionData)
                        {
                            // The classification is the dam's DBCode, not the downstream key. A
                            // later double-click therefore loads the set into a single tab.
                            downCode = this.river.CurrentData.DBCode.ToString();
                            downName = this.river.CurrentData.Name;
                            // Only the current dam's block is written.
                            this.connector.RepresentationParameterUpQuery(regDT, select, this.CreateParameterData(this.river.CurrentData));
                        }
                        else
                        {
                            // A downstream save is classified by the downstream key, so a
                            // double-click loads it into DamCount + 1 tabs.
                            downCode = select;

                            downName = "하류";
                            // Dam blocks are written in river.Data order, followed by the
                            // downstream block.
                            for (int 인덱스 = 0; 인덱스 < river.DamCount; 인덱스++)
                            {
                                this.connector.RepresentationParameterUpQuery(regDT, select, this.CreateParameterData(this.river.Data[인덱스]));
                            }
                            this.connector.RepresentationParameterUpQuery(regDT, select, this.CreateParameterData(this.river.HData));
                        }
                    }
                    else
                    {
                        // Multi-area modes always save all dams plus the downstream block. Only
                        // the display name depends on the mode, and a mode outside the switch
                        // leaves downName null.
                        downCode = select;

                        // Only the name differs between modes. The rows written below are the same
                        // as in the single-mode downstream case.
                        switch (this.river.Mode)
                        {
                            case ImitationMode.BarrageMode:
                                downName = "수계전체";
                                break;
                            case ImitationMode.LinkMode:
                                downName = "모의연계";
                                break;
                            case ImitationMode.ContinuousMode:
                                downName = "연속모의";
                                break;
                        }

                        // This writes the same dam-then-downstream sequence as the single-mode
                        // downstream branch.
                        for (int 인덱스 = 0; 인덱스 < river.DamCount; 인덱스++)
                        {
                            this.connector.RepresentationParameterUpQuery(regDT, select, this.CreateParameterData(this.river.Data[인덱스]));
                        }
                        this.connector.RepresentationParameterUpQuery(regDT, select, this.CreateParameterData(this.river.HData));
                    }


                    // The subject is stored as typed, without trimming.
                    string subject = this.textBox_Subject.Text;
                    // An empty subject is stored as a single space.
                    if (string.IsNullOrEmpty(subject))
                    {
                        subject = " ";
                    }

                    // The list row is written last, after all detail rows under the same regdt.
                    this.connector.RepresentationParameterUpQuery(regDT, select, downCode, subject, this.connector.ID, downName);

                    // This text is visible only until ThreadEnd hides the window after the worker
                    // ends.
                    this.pForm.Text = "매개변수 저장을 완료 했습니다.";
                }));
            }
            catch (Exception ex)
            {
                // Detail rows written before a failure are not removed here, and the list row is
                // written only if everything before it succeeded.
                base.TraceWriter(ex);
            }
            finally
            {
                // Released in finally, even when the save fails.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Copies the values from the loaded sheets into the river data. The sheets must have been
        /// filled by a double-click. Any exception, including a
        /// mismatch between the loaded set and the current mode, shows the "모의 구분이 다릅니다." message.
        /// </summary>
        void button_Apply_Click(object sender, EventArgs e)
        {
            // This is the same form-wide lock, so Apply cannot run while Save or Delete holds it.
            Monitor.Enter(this);
            try
            {
                // Only the active sheet's data source is checked. Dam tabs are checked one by one
                // below.
                if (this.sheet_Parameter.ActiveSheet.DataSource != null &&
                    this.loadedRegdt != null)
                {
                    //파라메타를 구한다.
                    if (this.river.IsSingleMode())
                    {
                        /* 댐 */
                        if (this.river.CurrentData is OptionData)
                        {
                            // A single dam uses the active sheet, which the double-click of a
                            // single-area set fills.
                            this.ParameterParse(this.river.CurrentData, this.sheet_Parameter.ActiveSheet.DataSource as DataTable);
                        }
                        /* 하류 */
                        else
                        {
                            // Sheet 0 holds the downstream block. Each ParameterParse call raises
                            // ParameterApplied on its own when it succeeds.
                            this.ParameterParse(this.river.HData, this.sheet_Parameter.Sheets[0].DataSource as DataTable);

                            for (int 댐번호 = 0; 댐번호 < this.river.DamCount; 댐번호++)
                            {
                                // Dam sheets without a data source are skipped, so those dams keep
                                // their current values.
                                if (this.sheet_Parameter.Sheets[댐번호 + 1].DataSource != null)
                                {
                                    this.ParameterParse(this.river.Data[댐번호], this.sheet_Parameter.Sheets[댐번호 + 1].DataSource as DataTable);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Multi mode applies the same sheet-to-area mapping as the single-mode
                        // downstream branch.
                        this.ParameterParse(this.river.HData, this.sheet_Parameter.Sheets[0].DataSource as DataTable);

                        for (int 댐번호 = 0; 댐번호 < this.river.DamCount; 댐번호++)
                        {

                            if (this.sheet_Parameter.Sheets[댐번호 + 1].DataSource != null)
                            {
                                this.ParameterParse(this.river.Data[댐번호], this.sheet_Parameter.Sheets[댐번호 + 1].DataSource as DataTable);
                            }

                        }

                        // These keys come from the last double-click, not from the row now
                        // selected in the list.
                        string regdt = this.loadedRegdt;
                        string select = this.loadedSelect;


                        // In multi mode the stored method types are also copied into HData, so
                        // later runs and saves match the applied set.
                        DataTable dt = this.connector.RepresentationParameterTypeDownQuery(regdt, select);

                        if (dt != null && dt.Rows.Count > 0)
                        {
                            // The same two columns are read as in the double-click, here through
                            // Convert.ToInt32 on the raw values.
                            this.river.HData.ValidityRainfall = (ValidityRainfall)Convert.ToInt32(dt.Rows[0][0]);
                            this.river.HData.ChannelTraceMethod = (ChannelTraceMethod)Convert.ToInt32(dt.Rows[0][1]);

                            // The titles follow the newly applied HData values.
                            this.SetValidityRainfallTitle(this.river.HData.ValidityRainfall);
                            this.SetChannelTraceMethodTitle(this.river.HData.ChannelTraceMethod);
                        }
                    }
                }

                // This message is shown even when nothing was applied because no set was loaded.
                Util.InfoMessage("적용 완료.");
            }
            catch (Exception)
            {
                // ParameterParse catches its own errors, so only failures outside it reach this
                // handler, such as a missing dam tab or a failing type query. Areas already parsed
                // keep their new values.
                Util.InfoMessage("모의 구분이 다릅니다.");
            }
            finally
            {
                // Released in finally.
                Monitor.Exit(this);
            }
        }




        /// <summary>
        /// Row i and column j+1 of the source table become Parameter[i][j]. Column 0 is the
        /// sub-basin label. The values are built on a clone and assigned only after every cell
        /// converts. A short table or a bad value leaves optionData unchanged and shows a sub-basin
        /// count message.
        /// </summary>
        void ParameterParse(BaseOptionData optionData, DataTable src)
        {
            // Every failure is caught here, so the caller continues with the next area.
            try
            {
                BaseOptionData clone = optionData.Clone();
                // The loops follow the clone's shape, not the table's. For example, with 5 rows of
                // 8 values, a table of 6 rows and 9 columns reads rows 0..4 and columns 1..8, and
                // ignores row 5.
                for (int 원소번호 = 0; 원소번호 < clone.Parameter.Length; 원소번호++)
                {
                    for (int 속성번호 = 0; 속성번호 < clone.Parameter[원소번호].Length; 속성번호++)
                    {
                        clone.Parameter[원소번호][속성번호] = Convert.ToDouble(src.Rows[원소번호][속성번호 + 1]);
                    }
                }

                // The array is assigned only after every cell has converted, so a failure leaves
                // optionData with its old values.
                optionData.Parameter = clone.Parameter;


                // The event is raised only after the new values are in place.
                if (this.ParameterApplied != null)
                {
                    this.ParameterApplied(this, EventArgs.Empty);
                }
            }
            catch (Exception)
            {
                // This same message covers row-count mismatches, bad values and missing tables.
                Util.InfoMessage("해당 유역의 중권역 숫자가 맞지 않습니다.");
            }

        }

        void button_Delete_Click(object sender, EventArgs e)
        {
            // This is the same form-wide lock as the other handlers.
            Monitor.Enter(this);
            try
            {
                // Deletion needs a selected row and the user's confirmation. Single quotes in the
                // key are doubled before it is placed in the SQL text.
                if (this.cellClickEventArgs != null && Util.YesNoMessage("해당 데이터를 정말로 삭제 하시겠습니까?") == DialogResult.Yes)
                {
                    string regdt;
                    string query;

                    /* Delete Data */
                    regdt = this.sheet_paramList.ActiveSheet.Cells[this.cellClickEventArgs.Row, 0].Value.ToString().Replace("'", "''");

                    // The list row is removed before the detail rows. Both are matched only by
                    // REGDT, so every area block of that set is deleted.
                    query = string.Format("delete from DUBRPPMLIST where REGDT = '{0}'", regdt);
                    // The list row is removed before the detail rows.
                    this.connector.SingleUpdateQuery(query);

                    query = string.Format("delete from DUBRPPM where REGDT = '{0}'", regdt);
                    // This removes every area block stored under the same registration time,
                    // whatever its code.
                    this.connector.SingleUpdateQuery(query);

                    // Only the grid row is removed here. The list is not queried again.
                    this.sheet_paramList.ActiveSheet.Rows.Remove(this.cellClickEventArgs.Row, 1);
                    // Clearing the selection means a second click on Delete does nothing until
                    // another row is clicked.
                    this.cellClickEventArgs = null;

               }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Builds the record for one area. A dam is keyed by its DBCode. The downstream area is
        /// keyed by river code times 100000 and also carries its method types as ints. On failure,
        /// the partly filled object is returned.
        /// </summary>
        private ParameterData CreateParameterData(BaseOptionData optionData)
        {
            // The object is created outside the try, so a failure still returns it with the fields
            // set so far.
            ParameterData parameterData = new ParameterData();

            try
            {
                // Only OptionData counts as a dam. Any other type is treated as downstream and
                // cast to HOptionData.
                if (optionData is OptionData)
                {
                    /* 댐 */
                    parameterData.Index = optionData.DBCode;
                }
                else
                {
                    /* 하류 */
                    parameterData.Index = this.river.Code * 100000;
                    // The enums are stored as ints and read back by
                    // RepresentationParameterTypeDownQuery, then cast to the enums again.
                    parameterData.ValidityRainfall = (int)(optionData as HOptionData).ValidityRainfall;
                    parameterData.ChannelTraceMethod = (int)(optionData as HOptionData).ChannelTraceMethod;
                }

                // The name is the one saved with the block.
                parameterData.Name = optionData.Name;
                // The parameter array is assigned, not copied.
                parameterData.Parameter = optionData.Parameter;
            }
            catch (Exception ex)
            {
                base.TraceWriter(ex);
            }

            // This is returned even after a traced failure, so Save still writes the block.
            return parameterData;
        }

        /// <summary>
        /// 인덱서
        /// </summary>
        /// <param name="index">
        /// 0 : River
        /// 1 : BaseProvider
        /// </param>
        public override DRARODOR.Data.IDataObject this[int index]
        {
            get
            {
                // The getter only reads the base storage.
                return base[index];
            }
            set
            {
                // The base stores the value first, so the getter returns it even if the switch
                // below fails.
                base[index] = value;
                try
                {
                    // Layout is suspended while the combo and sheets are rebuilt. The finally
                    // block resumes it.
                    base.SuspendLayout();

                    switch (index)
                    {
                        // Index 0 only stores the river. Index 1 rebuilds the combo, the button
                        // states and the bindings, so it needs the river to be set already.
                        case 0:
                            // The as cast gives null for any other type. Slot 1 would then fail on
                            // the river and be traced.
                            this.river = value as River;
                            break;
                        case 1:
                            // The connector is stored before its rights checks and queries are
                            // used below.
                            this.connector = value as BaseProvider;

                            /* ComboBox Item Setting */
                            this.comboBox_Type.Items.Clear();

                            /* 관리자인 경우는 전체 항목을 넣고, sa, uaer인 경우 권한이 있는 항목만 가져온다. */
                            if (this.connector.IsAdministratorOrMaster() == true)
                            {
                                //하류
                                this.comboBox_Type.Items.Add("하류", this.river.Code * 100000);
                                // Items after 하류 follow the river's enumeration order, which the +
                                // 1 selection below depends on.
                                foreach (BaseOptionData data in this.river)
                                {
                                    // Each item's value is the area's DBCode, which Search pads to
                                    // seven digits.
                                    this.comboBox_Type.Items.Add(data.Name, data.DBCode);

                                }
                                // The -1 is never sent, because Search checks the "전체" label and
                                // sends an empty filter instead.
                                this.comboBox_Type.Items.Add("전체", -1);

                                if (this.river.IsSingleMode() == true)
                                {
                                    if (this.river.CurrentData is OptionData)
                                    {
                                        // The index is offset by one to skip the leading "하류"
                                        // item.
                                        this.comboBox_Type.SelectedIndex = this.river.CurrentData.Index + 1;
                                    }
                                    else
                                    {
                                        // Downstream current data selects the leading 하류 item.
                                        this.comboBox_Type.SelectedIndex = 0;
                                    }
                                }
                                else
                                {
                                    // In multi mode the last item, "전체", is selected.
                                    this.comboBox_Type.SelectedIndex = this.comboBox_Type.Items.Count - 1;
                                }
                            }
                            else
                            {
                                // Users without admin or master rights get neither the 하류 item nor
                                // the 전체 item, only the areas they have rights to.
                                foreach (BaseOptionData data in this.river)
                                {
                                    // Rights are checked with the DBCode as a string.
                                    if (this.connector.IsContainPower(data.DBCode.ToString()) == true)
                                    {
                                        this.comboBox_Type.Items.Add(data.Name, data.DBCode);
                                    }
                                }

                                // If no area passes the rights check, the combo is empty when
                                // index 0 is selected.
                                this.comboBox_Type.SelectedIndex = 0;
                            }

                            // Save and Delete depend only on IsPower, not on the per-area rights
                            // used for the combo.
                            this.button_Save.Enabled = this.connector.IsPower();
                            // Apply and Search are not disabled by this code.
                            this.button_Delete.Enabled = this.connector.IsPower();

                            /* Data to Control */
                            this.DataBinding();
                            // This runs last, after both the river and the connector are set.
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // A failure leaves the combo and the sheets partly built.
                    base.TraceWriter(ex);
                }
                finally
                {
                    // ResumeLayout(true) runs even after a failure and forces a layout pass.
                    base.ResumeLayout(true);
                }
            }
        }

        /// <summary>
        /// Runs when the worker finishes. It is marshalled to the UI thread to refresh the form and
        /// hide the progress window.
        /// </summary>
        void ThreadEnd(object sender, EventArgs e)
        {
            // The body runs on the UI thread, which owns the form and the progress window.
            base.Invoke(new MethodInvoker( () =>
            {
                // Refresh redraws the form after the save.
                this.Refresh();
                // The window is hidden, not closed, so the next save can show it again.
                this.pForm.Hide();
            }));
        }

        /// <summary>
        /// This releases the designer container and the worker thread, then the base resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // This branch runs only when the container was assigned.
                components.Dispose();
            }
            // The worker thread is disposed whether disposing is true or not.
            if (this.inThread != null)
            {
                // The worker is disposed whenever one was created.
                this.inThread.Dispose();
            }
            // The base is disposed last, after the worker.
            base.Dispose(disposing);
        }

        #region Designer

        /// <summary>
        /// InitializeComponent does not assign this container.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Search is wired to button_Search_Click in InitializeComponent.
        /// </summary>
        internal DefaultImageButton button_Search;
        private SheetView sheet_paramList_Sheet1;
        /// <summary>
        /// The list grid has 6 columns: registration time, code, name and subject, plus two locked
        /// hidden columns.
        /// </summary>
        private Sheet sheet_paramList;
        /// <summary>
        /// Apply is wired to button_Apply_Click.
        /// </summary>
        internal DefaultImageButton button_Apply;
        private SheetView sheet_Parameter_Sheet1;
        /// <summary>
        /// The tab container for the loaded or bound parameter sheets, one tab per area.
        /// </summary>
        private Sheet sheet_Parameter;
        /// <summary>
        /// Save is enabled by the indexer from IsPower.
        /// </summary>
        internal DefaultImageButton button_Save;
        private SheetView sheet_User_Sheet1;
        /// <summary>
        /// A 3-by-3 grid with labels in columns 0 and 1. DataBinding writes the user values into
        /// column 2.
        /// </summary>
        private Sheet sheet_User;
        /// <summary>
        /// Delete is enabled by the indexer from IsPower.
        /// </summary>
        internal DefaultImageButton button_Delete;
        private DefaultGroupBox UltraGroupBox;
        /// <summary>
        /// The subject text is used trimmed by Search and untrimmed by Save.
        /// </summary>
        private DefaultTextBox textBox_Subject;
        private DefaultLabel DefaultLabel1;
        /// <summary>
        /// The start of the search range, set by DataBinding to one month ago.
        /// </summary>
        private DefaultDateTimePicker dateTimePicker_Start;
        /// <summary>
        /// The area type filter. The indexer fills it according to the user's rights.
        /// </summary>
        private DefaultComboBox comboBox_Type;
        private DefaultLabel UltraLabel1;
        private DefaultLabel UltraLabel2;
        private DefaultLabel UltraLabel4;
        /// <summary>
        /// The end of the search range, set by DataBinding to now.
        /// </summary>
        private DefaultDateTimePicker dateTimePicker_Current;

        /// <summary>
        /// Builds the controls and wires the list's CellClick and CellDoubleClick events and the
        /// four button Click events to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            TipAppearance tipAppearance1 = new TipAppearance();
            TipAppearance tipAppearance2 = new TipAppearance();
            TipAppearance tipAppearance3 = new TipAppearance();
            TextCellType textCellType1 = new TextCellType();
            TextCellType textCellType2 = new TextCellType();
            TextCellType textCellType3 = new TextCellType();
            this.UltraGroupBox = new DefaultGroupBox();
            this.textBox_Subject = new DefaultTextBox();
            this.DefaultLabel1 = new DefaultLabel();
            this.dateTimePicker_Start = new DefaultDateTimePicker();
            this.comboBox_Type = new DefaultComboBox();
            this.UltraLabel1 = new DefaultLabel();
            this.UltraLabel2 = new DefaultLabel();
            this.UltraLabel4 = new DefaultLabel();
            this.dateTimePicker_Current = new DefaultDateTimePicker();
            this.sheet_paramList = new Sheet();
            this.sheet_Parameter = new Sheet();
            this.sheet_User = new Sheet();
            this.button_Search = new DefaultImageButton();
            this.button_Apply = new DefaultImageButton();
            this.button_Save = new DefaultImageButton();
            this.button_Delete = new DefaultImageButton();
            this.sheet_paramList_Sheet1 = new SheetView();
            this.sheet_Parameter_Sheet1 = new SheetView();
            this.sheet_User_Sheet1 = new SheetView();
            this.UltraGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.sheet_paramList)).BeginInit();
            ((ISupportInitialize)(this.sheet_Parameter)).BeginInit();
            ((ISupportInitialize)(this.sheet_User)).BeginInit();
            ((ISupportInitialize)(this.sheet_paramList_Sheet1)).BeginInit();
            ((ISupportInitialize)(this.sheet_Parameter_Sheet1)).BeginInit();
            ((ISupportInitialize)(this.sheet_User_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // UltraGroupBox
            // 
            this.UltraGroupBox.Controls.Add(this.textBox_Subject);
            this.UltraGroupBox.Controls.Add(this.DefaultLabel1);
            this.UltraGroupBox.Controls.Add(this.dateTimePicker_Start);
            this.UltraGroupBox.Controls.Add(this.comboBox_Type);
            this.UltraGroupBox.Controls.Add(this.UltraLabel1);
            this.UltraGroupBox.Controls.Add(this.UltraLabel2);
            this.UltraGroupBox.Controls.Add(this.UltraLabel4);
            this.UltraGroupBox.Controls.Add(this.dateTimePicker_Current);
            this.UltraGroupBox.ForeColor = Color.Sienna;
            this.UltraGroupBox.Location = new Point(6, 7);
            this.UltraGroupBox.Name = "UltraGroupBox";
            this.UltraGroupBox.Size = new Size(640, 67);
            this.UltraGroupBox.TabIndex = 49;
            this.UltraGroupBox.TabStop = false;
            // 
            // textBox_Subject
            // 
            this.textBox_Subject.ImeMode = ImeMode.Hangul;
            this.textBox_Subject.Location = new Point(48, 40);
            this.textBox_Subject.Name = "textBox_Subject";
            this.textBox_Subject.Size = new Size(384, 21);
            this.textBox_Subject.TabIndex = 41;
            // 
            // DefaultLabel1
            // 
            this.DefaultLabel1.AutoSize = true;
            this.DefaultLabel1.ForeColor = Color.Sienna;
            this.DefaultLabel1.ImeMode = ImeMode.NoControl;
            this.DefaultLabel1.Location = new Point(317, 24);
            this.DefaultLabel1.Name = "DefaultLabel1";
            this.DefaultLabel1.Size = new Size(14, 12);
            this.DefaultLabel1.TabIndex = 43;
            this.DefaultLabel1.Text = "~";
            // 
            // dateTimePicker_Start
            // 
            this.dateTimePicker_Start.Format = DateTimePickerFormat.Short;
            this.dateTimePicker_Start.Location = new Point(216, 16);
            this.dateTimePicker_Start.Name = "dateTimePicker_Start";
            this.dateTimePicker_Start.Size = new Size(96, 21);
            this.dateTimePicker_Start.TabIndex = 42;
            // 
            // comboBox_Type
            // 
            this.comboBox_Type.ItemHeight = 12;
            this.comboBox_Type.Location = new Point(48, 16);
            this.comboBox_Type.Name = "comboBox_Type";
            this.comboBox_Type.SelectedItem = null;
            this.comboBox_Type.Size = new Size(96, 20);
            this.comboBox_Type.TabIndex = 40;
            // 
            // UltraLabel1
            // 
            this.UltraLabel1.AutoSize = true;
            this.UltraLabel1.ForeColor = Color.Sienna;
            this.UltraLabel1.ImeMode = ImeMode.NoControl;
            this.UltraLabel1.Location = new Point(8, 16);
            this.UltraLabel1.Name = "UltraLabel1";
            this.UltraLabel1.Size = new Size(37, 12);
            this.UltraLabel1.TabIndex = 0;
            this.UltraLabel1.Text = "분류 :";
            // 
            // UltraLabel2
            // 
            this.UltraLabel2.AutoSize = true;
            this.UltraLabel2.ForeColor = Color.Sienna;
            this.UltraLabel2.ImeMode = ImeMode.NoControl;
            this.UltraLabel2.Location = new Point(8, 40);
            this.UltraLabel2.Name = "UltraLabel2";
            this.UltraLabel2.Size = new Size(37, 12);
            this.UltraLabel2.TabIndex = 0;
            this.UltraLabel2.Text = "주제 :";
            // 
            // UltraLabel4
            // 
            this.UltraLabel4.AutoSize = true;
            this.UltraLabel4.ForeColor = Color.Sienna;
            this.UltraLabel4.ImeMode = ImeMode.NoControl;
            this.UltraLabel4.Location = new Point(148, 16);
            this.UltraLabel4.Name = "UltraLabel4";
            this.UltraLabel4.Size = new Size(61, 12);
            this.UltraLabel4.TabIndex = 0;
            this.UltraLabel4.Text = "등록일시 :";
            // 
            // dateTimePicker_Current
            // 
            this.dateTimePicker_Current.Format = DateTimePickerFormat.Short;
            this.dateTimePicker_Current.Location = new Point(336, 16);
            this.dateTimePicker_Current.Name = "dateTimePicker_Current";
            this.dateTimePicker_Current.Size = new Size(96, 21);
            this.dateTimePicker_Current.TabIndex = 42;
            // 
            // sheet_paramList
            // 
            this.sheet_paramList.About = "2.5.2007.2005";
            this.sheet_paramList.AccessibleDescription = "sheet_paramList";
            this.sheet_paramList.BackColor = Color.FromArgb(244, 244, 250);
            this.sheet_paramList.BorderStyle = BorderStyle.None;
            this.sheet_paramList.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
            this.sheet_paramList.Location = new Point(6, 79);
            this.sheet_paramList.Name = "sheet_paramList";
            this.sheet_paramList.Sheets.AddRange(new SheetView[] { this.sheet_paramList_Sheet1 });
            this.sheet_paramList.Size = new Size(640, 152);
            this.sheet_paramList.TabIndex = 50;
            tipAppearance1.BackColor = SystemColors.Info;
            tipAppearance1.Font = new Font("굴림", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            tipAppearance1.ForeColor = SystemColors.InfoText;
            this.sheet_paramList.TextTipAppearance = tipAppearance1;
            this.sheet_paramList.CellDoubleClick += new CellClickEventHandler(this.sheet_paramList_CellDoubleClick);
            this.sheet_paramList.CellClick += new CellClickEventHandler(this.sheet_paramList_CellClick);
            // 
            // sheet_Parameter
            // 
            this.sheet_Parameter.About = "2.5.2007.2005";
            this.sheet_Parameter.AccessibleDescription = "sheet_Parameter";
            this.sheet_Parameter.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.sheet_Parameter.BackColor = Color.FromArgb(244, 244, 250);
            this.sheet_Parameter.Location = new Point(222, 239);
            this.sheet_Parameter.Name = "sheet_Parameter";
            this.sheet_Parameter.Sheets.AddRange(new SheetView[] { this.sheet_Parameter_Sheet1 });
            this.sheet_Parameter.Size = new Size(428, 120);
            this.sheet_Parameter.TabIndex = 52;
            tipAppearance2.BackColor = SystemColors.Info;
            tipAppearance2.Font = new Font("굴림", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            tipAppearance2.ForeColor = SystemColors.InfoText;
            this.sheet_Parameter.TextTipAppearance = tipAppearance2;
            // 
            // sheet_User
            // 
            this.sheet_User.About = "2.5.2007.2005";
            this.sheet_User.AccessibleDescription = "sheet_User";
            this.sheet_User.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.sheet_User.BackColor = Color.FromArgb(244, 244, 250);
            this.sheet_User.BorderStyle = BorderStyle.None;
            this.sheet_User.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
            this.sheet_User.Location = new Point(6, 239);
            this.sheet_User.Name = "sheet_User";
            this.sheet_User.Sheets.AddRange(new SheetView[] { this.sheet_User_Sheet1 });
            this.sheet_User.Size = new Size(212, 68);
            this.sheet_User.TabIndex = 51;
            tipAppearance3.BackColor = SystemColors.Info;
            tipAppearance3.Font = new Font("굴림", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            tipAppearance3.ForeColor = SystemColors.InfoText;
            this.sheet_User.TextTipAppearance = tipAppearance3;
            this.sheet_User.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
            // 
            // button_Search
            // 
            this.button_Search.BorderColor = Color.DarkBlue;
            this.button_Search.FocusRectangleEnabled = false;
            this.button_Search.Image = null;
            this.button_Search.ImageAlign = ContentAlignment.MiddleLeft;
            this.button_Search.ImageBorderColor = Color.Chocolate;
            this.button_Search.ImageBorderEnabled = false;
            this.button_Search.ImageDropShadow = false;
            this.button_Search.ImageFocused = null;
            this.button_Search.ImageInactive = null;
            this.button_Search.ImageMouseOver = null;
            this.button_Search.ImageNormal = global::COSFIM.Forms.Properties.Resources.zoom;
            this.button_Search.ImagePressed = null;
            this.button_Search.InnerBorderColor = Color.LightGray;
            this.button_Search.InnerBorderColor_Focus = Color.LightBlue;
            this.button_Search.InnerBorderColor_MouseOver = Color.Gold;
            this.button_Search.Location = new Point(446, 23);
            this.button_Search.Name = "button_Search";
            this.button_Search.OffsetPressedContent = true;
            this.button_Search.Size = new Size(48, 45);
            this.button_Search.StretchImage = false;
            this.button_Search.TabIndex = 55;
            this.button_Search.Text = "검색";
            this.button_Search.TextDropShadow = true;
            this.button_Search.Click += new EventHandler(this.button_Search_Click);
            // 
            // button_Apply
            // 
            this.button_Apply.BorderColor = Color.DarkBlue;
            this.button_Apply.FocusRectangleEnabled = false;
            this.button_Apply.ForeColor = SystemColors.ControlText;
            this.button_Apply.Image = null;
            this.button_Apply.ImageAlign = ContentAlignment.MiddleLeft;
            this.button_Apply.ImageBorderColor = Color.Chocolate;
            this.button_Apply.ImageBorderEnabled = false;
            this.button_Apply.ImageDropShadow = false;
            this.button_Apply.ImageFocused = null;
            this.button_Apply.ImageInactive = null;
            this.button_Apply.ImageMouseOver = null;
            this.button_Apply.ImageNormal = global::COSFIM.Forms.Properties.Resources.apply;
            this.button_Apply.ImagePressed = null;
            this.button_Apply.InnerBorderColor = Color.LightGray;
            this.button_Apply.InnerBorderColor_Focus = Color.LightBlue;
            this.button_Apply.InnerBorderColor_MouseOver = Color.Gold;
            this.button_Apply.Location = new Point(494, 23);
            this.button_Apply.Name = "button_Apply";
            this.button_Apply.OffsetPressedContent = true;
            this.button_Apply.Size = new Size(48, 45);
            this.button_Apply.StretchImage = false;
            this.button_Apply.TabIndex = 53;
            this.button_Apply.Text = "적용";
            this.button_Apply.TextDropShadow = true;
            this.button_Apply.Click += new EventHandler(this.button_Apply_Click);
            // 
            // button_Save
            // 
            this.button_Save.BorderColor = Color.DarkBlue;
            this.button_Save.FocusRectangleEnabled = false;
            this.button_Save.Image = null;
            this.button_Save.ImageAlign = ContentAlignment.MiddleLeft;
            this.button_Save.ImageBorderColor = Color.Chocolate;
            this.button_Save.ImageBorderEnabled = false;
            this.button_Save.ImageDropShadow = false;
            this.button_Save.ImageFocused = null;
            this.button_Save.ImageInactive = null;
            this.button_Save.ImageMouseOver = null;
            this.button_Save.ImageNormal = global::COSFIM.Forms.Properties.Resources.save;
            this.button_Save.ImagePressed = null;
            this.button_Save.InnerBorderColor = Color.LightGray;
            this.button_Save.InnerBorderColor_Focus = Color.LightBlue;
            this.button_Save.InnerBorderColor_MouseOver = Color.Gold;
            this.button_Save.Location = new Point(542, 23);
            this.button_Save.Name = "button_Save";
            this.button_Save.OffsetPressedContent = true;
            this.button_Save.Size = new Size(48, 45);
            this.button_Save.StretchImage = false;
            this.button_Save.TabIndex = 56;
            this.button_Save.Text = "저장";
            this.button_Save.TextDropShadow = true;
            this.button_Save.Click += new EventHandler(this.button_Save_Click);
            // 
            // button_Delete
            // 
            this.button_Delete.BorderColor = Color.DarkBlue;
            this.button_Delete.FocusRectangleEnabled = false;
            this.button_Delete.Image = null;
            this.button_Delete.ImageAlign = ContentAlignment.MiddleLeft;
            this.button_Delete.ImageBorderColor = Color.Chocolate;
            this.button_Delete.ImageBorderEnabled = false;
            this.button_Delete.ImageDropShadow = false;
            this.button_Delete.ImageFocused = null;
            this.button_Delete.ImageInactive = null;
            this.button_Delete.ImageMouseOver = null;
            this.button_Delete.ImageNormal = global::COSFIM.Forms.Properties.Resources.delete;
            this.button_Delete.ImagePressed = null;
            this.button_Delete.InnerBorderColor = Color.LightGray;
            this.button_Delete.InnerBorderColor_Focus = Color.LightBlue;
            this.button_Delete.InnerBorderColor_MouseOver = Color.Gold;
            this.button_Delete.Location = new Point(590, 23);
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.OffsetPressedContent = true;
            this.button_Delete.Size = new Size(48, 45);
            this.button_Delete.StretchImage = false;
            this.button_Delete.TabIndex = 54;
            this.button_Delete.Text = "삭제";
            this.button_Delete.TextDropShadow = true;
            this.button_Delete.Click += new EventHandler(this.button_Delete_Click);
            // 
            // sheet_paramList_Sheet1
            // 
            this.sheet_paramList_Sheet1.Reset();
            this.sheet_paramList_Sheet1.SheetName = "Sheet1";
            this.sheet_paramList_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sheet_paramList_Sheet1.ColumnCount = 6;
            this.sheet_paramList_Sheet1.ActiveSkin = DefaultSkins.Classic2;
            this.sheet_paramList_Sheet1.Cells.Get(0, 0).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.sheet_paramList_Sheet1.Cells.Get(0, 0).Locked = false;
            this.sheet_paramList_Sheet1.Cells.Get(0, 0).VerticalAlignment = CellVerticalAlignment.Center;
            this.sheet_paramList_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "등록일시";
            this.sheet_paramList_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "분류";
            this.sheet_paramList_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "분류명";
            this.sheet_paramList_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "주제";
            this.sheet_paramList_Sheet1.ColumnHeader.DefaultStyle.BackColor = Color.FromArgb(107, 105, 107);
            this.sheet_paramList_Sheet1.ColumnHeader.DefaultStyle.Font = new Font("굴림", 9F, FontStyle.Bold);
            this.sheet_paramList_Sheet1.ColumnHeader.DefaultStyle.ForeColor = Color.White;
            this.sheet_paramList_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.sheet_paramList_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sheet_paramList_Sheet1.Columns.Get(0).CellType = textCellType1;
            this.sheet_paramList_Sheet1.Columns.Get(0).ForeColor = Color.FromArgb(64, 64, 64);
            this.sheet_paramList_Sheet1.Columns.Get(0).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.sheet_paramList_Sheet1.Columns.Get(0).Label = "등록일시";
            this.sheet_paramList_Sheet1.Columns.Get(0).Locked = true;
            this.sheet_paramList_Sheet1.Columns.Get(0).VerticalAlignment = CellVerticalAlignment.Center;
            this.sheet_paramList_Sheet1.Columns.Get(0).Width = 120F;
            this.sheet_paramList_Sheet1.Columns.Get(1).CellType = textCellType2;
            this.sheet_paramList_Sheet1.Columns.Get(1).ForeColor = Color.FromArgb(64, 64, 64);
            this.sheet_paramList_Sheet1.Columns.Get(1).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.sheet_paramList_Sheet1.Columns.Get(1).Label = "분류";
            this.sheet_paramList_Sheet1.Columns.Get(1).Locked = true;
            this.sheet_paramList_Sheet1.Columns.Get(1).VerticalAlignment = CellVerticalAlignment.Center;
            this.sheet_paramList_Sheet1.Columns.Get(1).Width = 100F;
            this.sheet_paramList_Sheet1.Columns.Get(2).Label = "분류명";
            this.sheet_paramList_Sheet1.Columns.Get(2).Width = 103F;
            this.sheet_paramList_Sheet1.Columns.Get(3).CellType = textCellType3;
            this.sheet_paramList_Sheet1.Columns.Get(3).ForeColor = Color.FromArgb(64, 64, 64);
            this.sheet_paramList_Sheet1.Columns.Get(3).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.sheet_paramList_Sheet1.Columns.Get(3).Label = "주제";
            this.sheet_paramList_Sheet1.Columns.Get(3).Locked = true;
            this.sheet_paramList_Sheet1.Columns.Get(3).VerticalAlignment = CellVerticalAlignment.Center;
            this.sheet_paramList_Sheet1.Columns.Get(3).Width = 300F;
            this.sheet_paramList_Sheet1.Columns.Get(4).Locked = true;
            this.sheet_paramList_Sheet1.Columns.Get(4).Visible = false;
            this.sheet_paramList_Sheet1.Columns.Get(5).Locked = true;
            this.sheet_paramList_Sheet1.Columns.Get(5).Visible = false;
            this.sheet_paramList_Sheet1.DataAutoHeadings = false;
            this.sheet_paramList_Sheet1.DataAutoSizeColumns = false;
            this.sheet_paramList_Sheet1.DefaultStyle.BackColor = Color.White;
            this.sheet_paramList_Sheet1.DefaultStyle.ForeColor = Color.Black;
            this.sheet_paramList_Sheet1.DefaultStyle.Locked = false;
            this.sheet_paramList_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.sheet_paramList_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.sheet_paramList_Sheet1.RowHeader.DefaultStyle.BackColor = Color.FromArgb(107, 105, 107);
            this.sheet_paramList_Sheet1.RowHeader.DefaultStyle.Font = new Font("굴림", 9F, FontStyle.Bold);
            this.sheet_paramList_Sheet1.RowHeader.DefaultStyle.ForeColor = Color.White;
            this.sheet_paramList_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.sheet_paramList_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sheet_paramList_Sheet1.SheetCornerStyle.BackColor = Color.FromArgb(107, 105, 107);
            this.sheet_paramList_Sheet1.SheetCornerStyle.ForeColor = Color.White;
            this.sheet_paramList_Sheet1.SheetCornerStyle.Locked = false;
            this.sheet_paramList_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
            this.sheet_paramList_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // sheet_Parameter_Sheet1
            // 
            this.sheet_Parameter_Sheet1.Reset();
            this.sheet_Parameter_Sheet1.SheetName = "Sheet1";
            this.sheet_Parameter_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sheet_Parameter_Sheet1.ActiveSkin = DefaultSkins.Classic2;
            this.sheet_Parameter_Sheet1.ColumnHeader.DefaultStyle.BackColor = Color.FromArgb(107, 105, 107);
            this.sheet_Parameter_Sheet1.ColumnHeader.DefaultStyle.Font = new Font("굴림", 9F, FontStyle.Bold);
            this.sheet_Parameter_Sheet1.ColumnHeader.DefaultStyle.ForeColor = Color.White;
            this.sheet_Parameter_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.sheet_Parameter_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sheet_Parameter_Sheet1.DefaultStyle.BackColor = Color.White;
            this.sheet_Parameter_Sheet1.DefaultStyle.ForeColor = Color.Black;
            this.sheet_Parameter_Sheet1.DefaultStyle.Locked = false;
            this.sheet_Parameter_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.sheet_Parameter_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.sheet_Parameter_Sheet1.RowHeader.Columns.Get(0).Width = 40F;
            this.sheet_Parameter_Sheet1.RowHeader.DefaultStyle.BackColor = Color.FromArgb(107, 105, 107);
            this.sheet_Parameter_Sheet1.RowHeader.DefaultStyle.Font = new Font("굴림", 9F, FontStyle.Bold);
            this.sheet_Parameter_Sheet1.RowHeader.DefaultStyle.ForeColor = Color.White;
            this.sheet_Parameter_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.sheet_Parameter_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sheet_Parameter_Sheet1.SheetCornerStyle.BackColor = Color.FromArgb(107, 105, 107);
            this.sheet_Parameter_Sheet1.SheetCornerStyle.ForeColor = Color.White;
            this.sheet_Parameter_Sheet1.SheetCornerStyle.Locked = false;
            this.sheet_Parameter_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
            this.sheet_Parameter_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // sheet_User_Sheet1
            // 
            this.sheet_User_Sheet1.Reset();
            this.sheet_User_Sheet1.SheetName = "Sheet1";
            this.sheet_User_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sheet_User_Sheet1.ColumnCount = 3;
            this.sheet_User_Sheet1.RowCount = 3;
            this.sheet_User_Sheet1.Cells.Get(0, 0).BackColor = Color.DimGray;
            this.sheet_User_Sheet1.Cells.Get(0, 0).Font = new Font("굴림", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.sheet_User_Sheet1.Cells.Get(0, 0).ForeColor = Color.White;
            this.sheet_User_Sheet1.Cells.Get(0, 0).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.sheet_User_Sheet1.Cells.Get(0, 0).Locked = true;
            this.sheet_User_Sheet1.Cells.Get(0, 0).ParseFormatString = "G";
            this.sheet_User_Sheet1.Cells.Get(0, 0).RowSpan = 3;
            this.sheet_User_Sheet1.Cells.Get(0, 0).Value = "분석자";
            this.sheet_User_Sheet1.Cells.Get(0, 0).VerticalAlignment = CellVerticalAlignment.Center;
            this.sheet_User_Sheet1.Cells.Get(0, 1).BackColor = Color.DimGray;
            this.sheet_User_Sheet1.Cells.Get(0, 1).Font = new Font("굴림", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.sheet_User_Sheet1.Cells.Get(0, 1).ForeColor = Color.White;
            this.sheet_User_Sheet1.Cells.Get(0, 1).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.sheet_User_Sheet1.Cells.Get(0, 1).Locked = true;
            this.sheet_User_Sheet1.Cells.Get(0, 1).ParseFormatString = "G";
            this.sheet_User_Sheet1.Cells.Get(0, 1).Value = "ID";
            this.sheet_User_Sheet1.Cells.Get(0, 1).VerticalAlignment = CellVerticalAlignment.Center;
            this.sheet_User_Sheet1.Cells.Get(0, 2).BackColor = Color.White;
            this.sheet_User_Sheet1.Cells.Get(0, 2).ForeColor = Color.FromArgb(64, 64, 64);
            this.sheet_User_Sheet1.Cells.Get(0, 2).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.sheet_User_Sheet1.Cells.Get(0, 2).Locked = true;
            this.sheet_User_Sheet1.Cells.Get(0, 2).VerticalAlignment = CellVerticalAlignment.Center;
            this.sheet_User_Sheet1.Cells.Get(1, 0).BackColor = Color.DimGray;
            this.sheet_User_Sheet1.Cells.Get(1, 0).ForeColor = Color.White;
            this.sheet_User_Sheet1.Cells.Get(1, 0).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.sheet_User_Sheet1.Cells.Get(1, 0).Locked = true;
            this.sheet_User_Sheet1.Cells.Get(1, 0).VerticalAlignment = CellVerticalAlignment.Center;
            this.sheet_User_Sheet1.Cells.Get(1, 1).BackColor = Color.DimGray;
            this.sheet_User_Sheet1.Cells.Get(1, 1).Font = new Font("굴림", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.sheet_User_Sheet1.Cells.Get(1, 1).ForeColor = Color.White;
            this.sheet_User_Sheet1.Cells.Get(1, 1).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.sheet_User_Sheet1.Cells.Get(1, 1).Locked = true;
            this.sheet_User_Sheet1.Cells.Get(1, 1).ParseFormatString = "G";
            this.sheet_User_Sheet1.Cells.Get(1, 1).Value = "성명";
            this.sheet_User_Sheet1.Cells.Get(1, 1).VerticalAlignment = CellVerticalAlignment.Center;
            this.sheet_User_Sheet1.Cells.Get(1, 2).BackColor = Color.White;
            this.sheet_User_Sheet1.Cells.Get(1, 2).ForeColor = Color.FromArgb(64, 64, 64);
            this.sheet_User_Sheet1.Cells.Get(1, 2).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.sheet_User_Sheet1.Cells.Get(1, 2).Locked = true;
            this.sheet_User_Sheet1.Cells.Get(1, 2).VerticalAlignment = CellVerticalAlignment.Center;
            this.sheet_User_Sheet1.Cells.Get(2, 0).BackColor = Color.DimGray;
            this.sheet_User_Sheet1.Cells.Get(2, 0).ForeColor = Color.White;
            this.sheet_User_Sheet1.Cells.Get(2, 0).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.sheet_User_Sheet1.Cells.Get(2, 0).Locked = true;
            this.sheet_User_Sheet1.Cells.Get(2, 0).VerticalAlignment = CellVerticalAlignment.Center;
            this.sheet_User_Sheet1.Cells.Get(2, 1).BackColor = Color.DimGray;
            this.sheet_User_Sheet1.Cells.Get(2, 1).Font = new Font("굴림", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.sheet_User_Sheet1.Cells.Get(2, 1).ForeColor = Color.White;
            this.sheet_User_Sheet1.Cells.Get(2, 1).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.sheet_User_Sheet1.Cells.Get(2, 1).Locked = true;
            this.sheet_User_Sheet1.Cells.Get(2, 1).ParseFormatString = "G";
            this.sheet_User_Sheet1.Cells.Get(2, 1).Value = "기관";
            this.sheet_User_Sheet1.Cells.Get(2, 1).VerticalAlignment = CellVerticalAlignment.Center;
            this.sheet_User_Sheet1.Cells.Get(2, 2).BackColor = Color.White;
            this.sheet_User_Sheet1.Cells.Get(2, 2).ForeColor = Color.FromArgb(64, 64, 64);
            this.sheet_User_Sheet1.Cells.Get(2, 2).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.sheet_User_Sheet1.Cells.Get(2, 2).Locked = true;
            this.sheet_User_Sheet1.Cells.Get(2, 2).VerticalAlignment = CellVerticalAlignment.Center;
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
            // ParameterMgrForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(656, 366);
            this.Controls.Add(this.button_Search);
            this.Controls.Add(this.button_Apply);
            this.Controls.Add(this.button_Save);
            this.Controls.Add(this.button_Delete);
            this.Controls.Add(this.UltraGroupBox);
            this.Controls.Add(this.sheet_paramList);
            this.Controls.Add(this.sheet_Parameter);
            this.Controls.Add(this.sheet_User);
            this.Name = "ParameterMgrForm";
            this.Text = "대표 매개변수 관리";
            this.UltraGroupBox.ResumeLayout(false);
            this.UltraGroupBox.PerformLayout();
            ((ISupportInitialize)(this.sheet_paramList)).EndInit();
            ((ISupportInitialize)(this.sheet_Parameter)).EndInit();
            ((ISupportInitialize)(this.sheet_User)).EndInit();
            ((ISupportInitialize)(this.sheet_paramList_Sheet1)).EndInit();
            ((ISupportInitialize)(this.sheet_Parameter_Sheet1)).EndInit();
            ((ISupportInitialize)(this.sheet_User_Sheet1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
