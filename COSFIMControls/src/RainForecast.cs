/*
 * Edits a forecast rainfall series in a four-column spread sheet (amount, duration, pattern, start
 * time) and keeps it in step with a ForecastRainfallCollection supplied through indexer slot 0.
 * DataBinding copies the whole collection into the grid with the CellChanged handler detached, and
 * sheet_CellChanged copies each user edit back one cell at a time. The row-count up-down, the
 * remove button, the fix-time check box and the source combo change the collection and then
 * rebind. The RDAPS button asks the provider in indexer slot 1 for forecast rows from the
 * collection's current time to endDate and replaces the collection with them. Slot 0 must be set
 * before the handlers run, since most of them read data without a null check.
 */
#region USING

using System;
using System.Windows.Forms;
using COSFIM.Data;
using FarPoint.Win.Spread;
using DRARODOR.Controls;

#endregion

namespace COSFIM.Controls
{
    public partial class RainForecast : BaseControl
    {
        #region CONSTRUCTOR

        public RainForecast():base()
        {
            // InitializeComponent must run first because the pattern cell type below is built from
            // the imageList it creates.
            InitializeComponent();
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            cellType = new PatternComboCellType(imageList);
            // Two slots: index 0 holds the rainfall collection and index 1 the provider, as the
            // indexer setter reads them.
            Value = new DRARODOR.Data.IDataObject[2];
        }

        /// <summary>
        /// dbCode and endDate are used only by the RDAPS query.
        /// </summary>
        public RainForecast(string dbCode, DRARODOR.Data.SimpleDateTime endDate):this()
        {
            this.dbCode = dbCode;
            this.endDate = endDate;
        }

        #endregion

        #region METHOD

        void DataBinding()
        {
            try
            {
                // The handler is detached so the writes below do not run sheet_CellChanged and
                // echo values back into data; removing twice and adding once in finally leaves one
                // subscription, and the first binding is what attaches it, since the designer
                // never does.
                sheet_Sheet1.CellChanged -= new SheetViewEventHandler(sheet_CellChanged);
                sheet_Sheet1.CellChanged -= new SheetViewEventHandler(sheet_CellChanged);

                sheet.ActiveSheet.RowCount = data.Count;

                for (int i = 0; i < data.Count; i++)
                {
                    sheet.ActiveSheet.Cells[i, 0].Value = data[i].Rainfall;
                    sheet.ActiveSheet.Cells[i, 1].Value = data[i].ContinuanceTime;
                    sheet.ActiveSheet.Cells[i, 2].CellType = cellType;
                    // The grid's pattern combo is zero-based while Pattern is one-based, so
                    // Pattern 1 shows as the first item; sheet_CellChanged adds the 1 back.
                    sheet.ActiveSheet.Cells[i, 2].Value = (ForecastRainfallPattern)(data[i].Pattern - 1);
                    sheet.ActiveSheet.Cells[i, 3].Value = data[i].Time.Date;
                }
                numericUpDown.Text = data.Count.ToString();
                // The fix-time check box is offered only for a single-row forecast, and only then
                // is its state loaded from IsTime.
                checkBox_IsFix.Visible = (data.Count == 1);

                if (checkBox_IsFix.Visible)
                {
                    checkBox_IsFix.Checked = data.IsTime;
                }
                comboBox_rainfore.Text = data.RainforeRg;
            }
            catch (Exception ex)
            {
            }
            finally
            {
                sheet_Sheet1.CellChanged += new SheetViewEventHandler(sheet_CellChanged);
            }
        }

        #region EVENTS HANDLER
        void sheet_CellChanged(object sender, SheetViewEventArgs e)
        {
            if (data == null)
            {
                return;
            }
            // A row or column of -1 is ignored so data is never indexed with it.
            if (e.Row == -1 || e.Column == -1)
            {
                return;
            }

            // Remembered so the remove button knows which row to delete.
            lastSelRow = e.Row;

            switch (e.Column)
            {
                case (0):
                    {
                        data[e.Row].Rainfall = Convert.ToDouble(sheet.ActiveSheet.Cells[e.Row, e.Column].Value);
                    }
                    break;
                case (1):
                    {
                        data[e.Row].ContinuanceTime = Convert.ToDouble(sheet.ActiveSheet.Cells[e.Row, e.Column].Value);
                    }
                    break;
                case (2):
                    {
                        // Example: a cell value of 2 is truncated to int 2 and stored as Pattern
                        // 3.
                        data[e.Row].Pattern = (ForecastRainfallPattern)((int)(Convert.ToDouble(sheet.ActiveSheet.Cells[e.Row, e.Column].Value)) + 1);
                    }
                    break;
                case (3):
                    {
                        DateTime time = Convert.ToDateTime(sheet.ActiveSheet.Cells[e.Row, e.Column].Value);
                        data[e.Row].Time = new DRARODOR.Data.SimpleDateTime(time);
                    }
                    break;

            }

        }

        void sheet_CellClick(object sender, CellClickEventArgs e)
        {
            lastSelRow = e.Row;
        }

        void button_Remove_Click(object sender, EventArgs e)
        {
            // lastSelRow starts at 0 and follows the last click or edit, so it can exceed Count
            // after rows have been removed.
            if (lastSelRow >= data.Count)
            {
                DRARODOR.Util.InfoMessage("더이상 제거할 Row 가 존재하지 않습니다.");
                return;
            }

            // Row 0 is never removed, and with no click yet (default 0) nothing happens, so the
            // forecast keeps at least one row.
            if (lastSelRow != -1 && lastSelRow != 0)
            {
                data.RemoveAt(lastSelRow);
                // The row is gone before the up-down is lowered, so if this raises
                // numericUpDown_ValueChanged it finds Count equal to Value and removes nothing
                // more.
                --numericUpDown.Value;
                DataBinding();
            }
        }


        void button_RDAPS_Click(object sender, EventArgs e)
        {
            if (connector.IsConnect == false)
            {
                DRARODOR.Util.InfoMessage("데이터 베이스에 연결이 되어 있지 않습니다.");
                return;
            }

            System.Data.DataSet ds = connector.RdapsSelectQuery(data.CurrentTime, endDate, dbCode, data.RainforeRg);

            label_kppm.Text = "예측일시 : " + connector.Rdaps_update_SelectQuery().ToString();


            // Either empty case returns with data untouched.
            if (ds.Tables.Count == 0)
            {
                DRARODOR.Util.InfoMessage("검색 데이터가 없습니다.");
                return;
            }

            if (ds.Tables[0].Rows.Count == 0)
            {
                DRARODOR.Util.InfoMessage("검색 데이터가 없습니다.");
                return;
            }

            // Built apart from data so data is replaced only after rows have been read.
            ForecastRainfallCollection rainfall = new ForecastRainfallCollection(data.CurrentTime);

            try
            {

                DRARODOR.Data.SimpleDateTime preRainfall = null;
                foreach (System.Data.DataRow row in ds.Tables[0].Rows)
                {
                    // Column 1 is the row's time and column 2 its value, treated as a per-hour
                    // amount since the first row multiplies it by hours.
                    DateTime time = DateTime.Parse(row[1].ToString());
                    double value = Convert.ToDouble(row[2]);

                    ForecastRainfall rw = new ForecastRainfall(value, 0, ForecastRainfallPattern.균일, null);
                    rw.Time = new DRARODOR.Data.SimpleDateTime(time);
                    // The first row covers the gap from the current time to its own time; e.g.
                    // current 09:00, row 12:00, value 2 gives duration 3, rainfall 6, start 09:00
                    // and next start 12:00.
                    if (rainfall.Count == 0)
                    {
                        rw.ContinuanceTime = Math.Abs((data.CurrentTime.Date - rw.Time.Date).TotalHours);
                        rw.Rainfall *= rw.ContinuanceTime;
                        rw.Time = data.CurrentTime;
                        preRainfall = new DRARODOR.Data.SimpleDateTime(rw.Time.Date.AddHours(rw.ContinuanceTime));
                    }
                    else
                    {
                        // Later rows last one hour each from the running start; their parsed times
                        // are replaced, so only their order matters.
                        rw.ContinuanceTime = 1;
                        rw.Time = preRainfall;
                        preRainfall = new DRARODOR.Data.SimpleDateTime(preRainfall.Date.AddHours(1));
                    }
                    rainfall.Add(rw);
                }

                data.Clear();
                foreach (var item in rainfall)
                {
                    data.Add(item);
                }
            }
            catch (Exception ex)
            {
                // If a later row fails to parse, the rows read before it still replace data; with
                // none read, data stays as it was.
                if (rainfall != null && rainfall.Count > 0)
                {
                    data.Clear();
                    foreach (var item in rainfall)
                    {
                        data.Add(item);
                    }
                }
            }
            finally
            {
                DataBinding();
            }
        }

        void numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (data == null)
            {
                return;
            }

            // Growing appends default rows with data.Add(); shrinking by one drops the last row
            // directly; a larger drop goes through the loop below.
            if(numericUpDown.Value > data.Count)
            {
                int loop = (int)numericUpDown.Value - data.Count;
                for (int i = 0; i < loop; i++)
			    {
			        data.Add();
			    }
            }
            else if(numericUpDown.Value + 1 == data.Count)
            {
                data.RemoveAt(data.Count - 1);
            }
            else
            {

                // Removes the last row until Value rows remain. For example, going from 5
                // rows to 2 removes rows 4, 3 and 2, leaving rows 0 and 1.
                for (int i = data.Count - 1, loop = (int)numericUpDown.Value - 1; loop < i; loop++)
                {
                    data.RemoveAt(data.Count - 1);
                }
            }
            DataBinding();
        }
        
        void checkBox_IsFix_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking puts the first row back at the collection's current time; the box is
            // visible only with one row, so data[0] exists.
            data.IsTime = checkBox_IsFix.Checked;

            if (checkBox_IsFix.Checked == false)
            {
                data[0].Time = data.CurrentTime;
            }
            DataBinding();
        }

        void CurrentTimeChanged(object sender, DRARODOR.Data.SimpleDateTime e)
        {
            // Only a single unfixed row is refreshed; fixed or multi-row forecasts keep the grid
            // as is.
            if (data.Count == 1 && data.IsTime == false)
            {
                DataBinding();
            }
        }

        private void comboBox_rainfore_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The combo text is stored on the collection and becomes the source of the next
                // RDAPS query; failures are traced, not shown.
                data.RainforeRg = comboBox_rainfore.Text;
                DataBinding();
            }
            catch (Exception ex)
            {
                TraceWriter(ex);
            }
            
        }
      
        #endregion

        #endregion

        #region PROPERTY

        public override DRARODOR.Data.IDataObject this[int index]
        {
            get
            {
                return base[index];
            }
            set
            {
                base[index] = value;
                switch (index)
                {
                    case (0):
                        {
                            // Removing before adding keeps a single handler when the same
                            // collection is assigned again.
                            data = this[0] as ForecastRainfallCollection;
                            data.CurrentTimeChanged -= new ForecastRainfallCollection.TimeChangeHandler(CurrentTimeChanged);
                            data.CurrentTimeChanged += new ForecastRainfallCollection.TimeChangeHandler(CurrentTimeChanged);

                            DataBinding();
                        }
                        break;
                    case (1):
                        {
                            // This provider serves the RDAPS button's connection check and
                            // queries.
                            connector = value as COSFIM.Provider.BaseProvider;
                        }
                        break;

                }
            }
        }

        #endregion
    }
}
