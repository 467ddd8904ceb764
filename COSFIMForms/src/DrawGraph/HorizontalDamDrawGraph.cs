/*
 * Builds a level-versus-discharge table and chart setup for one dam. Unlike HnOBSWLDrawGraph it
 * has no base class and keeps the river and start time in its own fields. CreateDataTable reads
 * every record of the dam's OUT file into two columns, water level and total discharge.
 * ChartAddSeries titles the chart, binds its first two series to data columns and draws the dam's
 * reference levels from DAM.SPEC.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using DRARODOR.COSFIM;
using COSFIM.Data;
using COSFIM.Forms;
using COSFIM.IO;
using COSFIM.IO.SPEC;
using COSFIM.Model;
using DataRow = System.Data.DataRow;

namespace COSFIM.Forms.DrawGraph
{
	/// <summary>
	/// HorizontalDamDrawGraph에 대한 요약 설명입니다.
	/// </summary>
	class HorizontalDamDrawGraph
	{
		/// <summary>
		/// 생성자
		/// </summary>
		/// <param name="river">수계</param>
		/// <param name="startTime">시작날짜</param>
		public HorizontalDamDrawGraph(
			River river,
			DRARODOR.Data.SimpleDateTime startTime)
		{
			this.river = river;
			this.time = startTime;
		}

		/// <summary>
		/// ChartAddSeries
		/// </summary>
		/// <param name="name"></param>
		/// <param name="chart"></param>
		public void ChartAddSeries(string name, DRARODOR.Component.Chart chart)
		{
			chart.Title = name;
			// Both series take X from a column named "X" and Y from a column named after the
			// series title, so a bound table must carry those column names.
			chart[0].XValues.DataMember = "X";
			chart[0].YValues.DataMember = chart[0].Title;
			chart[1].XValues.DataMember = "X";
			chart[1].YValues.DataMember = chart[1].Title;
			AddStaticLine(name, chart);
		}

		/// <summary>
		/// CreateDataTable
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public DataTable CreateDataTable(string name)
		{
			DataTable table = new DataTable();
			DamSPECReader d = new DamSPECReader("C:\\COSFIM\\GUI\\DAM.SPEC");

			// The dam's discharge type from DAM.SPEC selects the generator and water-gate
			// discharge label strings.
			int d_type =
				d[name].DischargeType;
			string from_gen =
				ConstString.GetGenerateDischargeString(d_type);
			string from_wg =
				ConstString.GetWaterGateDischargeString(d_type);
			table.Columns.Add("수위(El. m)", typeof(double));
			table.Columns.Add("총방류(㎥/s)", typeof(double));
			DRARODOR.COSFIM.BaseReader base_reader = null;
			DataRow row = null;
			string path = null;
			// The OUT file is found by the dam's own file code rather than the river's, and a
			// missing file gives null.
			string file_code = River.GetFileCode(name);
			var buf = River.GetData(name);
			path = string.Format(@"{0}{1}MF.OUT", 
				@"C:\COSFIM\WRKSPACE\", 
				file_code);
			if(!File.Exists(path)) return null;
			base_reader = new OutReader(path);
			DRARODOR.COSFIM.DataSet ds = base_reader.DataSet;
			// Fields 4 and 7 of each record in the first data block become level and total
			// discharge, one row per record with no time column.
			for(int i =0; i < ds[0].Count; i++)
			{
				row = table.NewRow();
				row[0] = ds[0][i][4];
				row[1] = ds[0][i][7];
				table.Rows.Add(row);
			}
			return table;
		}

		/// <summary>
		/// AddStaticLine
		/// </summary>
		/// <param name="name"></param>
		/// <param name="chart"></param>
		private void AddStaticLine(string name, DRARODOR.Component.Chart chart)
		{
			DamSPECReader r = 
				new DamSPECReader("C:\\COSFIM\\GUI\\DAM.SPEC");
			// An ArgumentException anywhere in this block is ignored. If the lookup raises it,
			// before ClearStaticLines, the chart keeps its earlier lines; otherwise only the lines
			// added so far remain.
			try
			{
				DamSPECData d = r[name];
				chart.ClearStaticLines(DRARODOR.Component.StaticLineMode.LeftAxis);
				chart.AddStaticLine("계획홍수위(EL.m)", d.PlanFlood, Color.Red, DRARODOR.Component.StaticLineMode.LeftAxis);
				chart.AddStaticLine("상시만수위(EL.m)", d.AlwaysMax, Color.Violet, DRARODOR.Component.StaticLineMode.LeftAxis);
				chart.AddStaticLine("홍수기제한수위(EL.m)", d.FloodLimit, Color.Fuchsia, DRARODOR.Component.StaticLineMode.LeftAxis);
				chart.AddStaticLine("저수위(EL.m)", d.LowWaterLevel, Color.BlueViolet, DRARODOR.Component.StaticLineMode.LeftAxis);
			}
			catch(ArgumentException)
			{
			}
		}

		#region Public Properties
		/// <summary>
		/// River
		/// </summary>
		public River River
		{
			get { return this.river; }
		}

		/// <summary>
		/// StartTime
		/// </summary>
		public DRARODOR.Data.SimpleDateTime StartTime
		{
			get { return this.time; }
		}
		#endregion

		#region Field
		private River river;
		private DRARODOR.Data.SimpleDateTime time;
		#endregion
	}
}
