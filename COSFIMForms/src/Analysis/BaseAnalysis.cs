/*
 * Fills a spreadsheet summary from one record of a plot file. A subclass's DataBinding chooses the
 * file and the record, and the shared SetData writes rainfall, water level, inflow, outflow and
 * output figures into fixed cells. OBSWLAnalysis builds the file path from the option data's head
 * path and a two-character index. It takes the record position from a channel number looked up by
 * this analysis's Name, and leaves the sheet untouched when the plot file does not exist.
 */
using System;
using COSFIM.Data;
using FarPoint.Win.Spread;
using COSFIM.IO;
using System.IO;
using DRARODOR;
using DRARODOR.Data;

namespace COSFIM.Forms.Analysis
{
    internal abstract class BaseAnalysis
    {
        private BaseOptionData data;
        private string name;

        public BaseAnalysis(BaseOptionData data, string name)
        {
            this.data = data;
            this.name = name;

        }

        public abstract void DataBinding(SheetView sheet, string dssIndex);

        protected void SetData(SheetView sheet, PltData data)
        {
            sheet.Cells[1, 2].Text = data.RainFall.Obs.ToString();
            // The cell holds two lines: the forecast amount, then observed plus forecast. For
            // example, Obs 12 and Forecast 30 give "30\n42".
            sheet.Cells[2, 2].Text = string.Format("{0}\n{1}", data.RainFall.Forecast, data.RainFall.Obs + data.RainFall.Forecast);
            sheet.Cells[3, 2].Text = SubSetData(data.RainFall.StartTime);
            sheet.Cells[4, 2].Text = data.RainFall.ContinuanceTime.ToString("0.0");
            // The cast to the ForecastRainfallPattern enum makes the cell show the member name, or
            // the plain number if no member has that value.
            sheet.Cells[5, 2].Text = ((ForecastRainfallPattern)data.RainFall.Pattern).ToString();

            sheet.Cells[1, 4].Text = data.WaterLevel.Current.ToString("0.00");
            sheet.Cells[2, 4].Text = data.WaterLevel.Max.ToString("0.00");
            sheet.Cells[3, 4].Text = SubSetData(data.WaterLevel.Generate);

            sheet.Cells[1, 7].Text = data.Inflow.Current.ToString("0.0");
            sheet.Cells[2, 7].Text = data.Inflow.Obs.ToString("0.0");
            sheet.Cells[3, 7].Text = data.Inflow.Forecast.ToString("0.0");
            sheet.Cells[4, 7].Text = data.Inflow.Max.ToString("0.0");
            sheet.Cells[5, 7].Text = SubSetData(data.Inflow.Generate);

            sheet.Cells[1, 10].Text = data.Outflow.Current.ToString("0.0");
            sheet.Cells[2, 10].Text = data.Outflow.Obs.ToString("0.0");
            sheet.Cells[3, 10].Text = data.Outflow.Forecast.ToString("0.0");
            sheet.Cells[4, 10].Text = data.Outflow.Max.ToString("0.0");
            sheet.Cells[5, 10].Text = SubSetData(data.Outflow.Generate);

            sheet.Cells[1, 12].Text = data.Output.Max.ToString("0.0");
            sheet.Cells[2, 12].Text = data.Output.Real.ToString("0.0");
            sheet.Cells[3, 12].Text = data.Output.Rate.ToString("0.0");
            sheet.Cells[4, 12].Text = data.Output.Coefficient.ToString("0.00");
        }

        /// <summary>
        /// DateTime.MinValue marks an unset time and shows "-". Otherwise the '/' in the format is
        /// the culture's date separator, so Replace turns a '-' separator back into '/'.
        /// </summary>
        private string SubSetData(SimpleDateTime dateTime)
        {
            if (dateTime.Date != DateTime.MinValue)
                return dateTime.Date.ToString("MM/dd\nHH:mm").Replace('-', '/');
            else
                return "-";
        }

        public BaseOptionData CurrentData
        {
            get { return data; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
    }

    internal class OBSWLAnalysis : BaseAnalysis
    {
        public OBSWLAnalysis(BaseOptionData data, string name)
            : base(data, name)
        {
        }

        public override void DataBinding(SheetView sheet, string dssIndex)
        {
            // Index "00" maps to MF.PLT and any other index to MF_<index>.PLT. For example, "03"
            // gives head path + "MF_03.PLT".
            string filePath;

            //현재 값으로 PLT에 binding을 한다.
            if (dssIndex != "00")
                filePath = CurrentData.FileHeadPath + "MF_" + dssIndex + ".PLT";
            else
                filePath = CurrentData.FileHeadPath + "MF.PLT";

            if (File.Exists(filePath) == false) return;

            PltReader plt = new PltReader(filePath,  CurrentData.CurrentTime.Year);
            // The second argument is true only when the option data is an HOptionData.
            BLCReader blcReader = new BLCReader(string.Format("{0}{1}MF.BLC", @"C:\COSFIM\blc\", CurrentData.FileCode), CurrentData is HOptionData);
            // The channel number is looked up by Name and is one-based, so subtracting 1 gives the
            // zero-based position within entry 1 of the plot reader.
            PltData data = plt[1][blcReader.GetWLSTNChannelNumber(this.Name) - 1];

            SetData(sheet, data);
        }
    }
}
