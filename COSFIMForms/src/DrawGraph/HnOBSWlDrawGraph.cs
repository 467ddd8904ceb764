/*
 * Builds the rainfall, water-level and discharge chart and the matching data table for one
 * water-level station of a river. ChartAddSeries and CreateDataTable make the same three-way
 * choice from the river's connection mode, its draw mode and IsEffect, and create series and
 * columns in the same order, so a change to one must be mirrored in the other. CreateDataTable
 * finds the station in the river's BLC file, then reads model output from the workspace and, in
 * some modes, from the OUT_ZERO folder. It returns null when the station or any needed file is
 * missing. AddOBSWLStaticLine draws the station's threshold levels as horizontal lines.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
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
	/// HnOBSWLDrawGraph에 대한 요약 설명입니다.
	/// </summary>
	class HnOBSWLDrawGraph:
		BaseDrawGraph
	{
		public HnOBSWLDrawGraph(
			River river,
			DRARODOR.Data.SimpleDateTime startTime):
			base(river, startTime)
		{
		}


		/// <summary>
		/// ChartAddSeries
		/// </summary>
		/// <param name="name"></param>
		/// <param name="chart"></param>
		public override void ChartAddSeries(string name, DRARODOR.Component.RainfallChart chart)
		{
			//////////////////////////////////////////////////////////////////////////
			// 우량 추가
			chart.VolumeSeriesCreate("관측우량", Color.DarkCyan);
			chart.VolumeSeriesCreate("유효우량", Color.Brown);

			chart.UseXValueDateTime = true;

			//////////////////////////////////////////////////////////////////////////
			//유량 추가
			chart.LineSeriesCreate("관측수위", ConstColor.WaterLevel);

			bool is_connection_mode = 
				this.River.IsConnectionMode();

			// True whenever DrawMode is anything other than FULLRUNOFF_DRAW. The single or WI/WO
			// layout is therefore used only outside connection mode with full-runoff drawing;
			// every other case gets before/after pairs.
			bool is_all_draw = 
				(this.River.Parent.NData.DrawMode != 
				AllDraw.FULLRUNOFF_DRAW);

			if(!is_connection_mode && !is_all_draw)
			{
				bool is_effect = River.IsEffect();
				if(is_effect)
				{
					chart.LineSeriesCreate("계산수위-WI", Color.CornflowerBlue);
					chart.LineSeriesCreate("계산수위-WO", Color.Blue);
					// Discharge series go on the right axis and level series on the left, whose
					// title is set below.
					chart.LineSeriesCreate("관측유량", Color.Red, 
						Steema.TeeChart.Styles.VerticalAxis.Right);
					chart.LineSeriesCreate("계산유량-WI", Color.LightGreen,
						Steema.TeeChart.Styles.VerticalAxis.Right);
					chart.LineSeriesCreate("계산유량-WO", Color.Green,
						Steema.TeeChart.Styles.VerticalAxis.Right);
				}
				else
				{
					chart.LineSeriesCreate("계산수위", Color.Blue);
					chart.LineSeriesCreate("관측유량", Color.Red,
						Steema.TeeChart.Styles.VerticalAxis.Right);
					chart.LineSeriesCreate("계산유량", Color.Green,
						Steema.TeeChart.Styles.VerticalAxis.Right);
				}				
			}
			else
			{
				chart.LineSeriesCreate("계산수위-전", Color.CornflowerBlue);
				chart.LineSeriesCreate("계산수위-후", Color.Blue);
				chart.LineSeriesCreate("관측유량", Color.Red, Steema.TeeChart.Styles.VerticalAxis.Right);
				chart.LineSeriesCreate("계산유량-전", Color.LightGreen,
					Steema.TeeChart.Styles.VerticalAxis.Right);
				chart.LineSeriesCreate("계산유량-후", Color.Green, Steema.TeeChart.Styles.VerticalAxis.Right);
			}

			// 왼쪽축 제목 변경
			chart.Axes.Left.Title.Caption = "수위(m)";
			AddOBSWLStaticLine(name, chart);
		}

		/// <summary>
		/// CreateDataTable
		/// </summary>
		/// <param name="name"></param>
		/// <param name="dssIndex"></param>
		/// <returns></returns>
		public override DataTable CreateDataTable(string name, int dssIndex	)
		{
			// 비연계 방식으로 계산하는 경우 자연하도망의 경우에는 임시 파일을
			// 만들어서 계산을 수행하고 폐쇄하도망의 경우에는 첫번째 계산의 결과
			// 를 이용한다. 따라서 비연계 방식일 경우에는 해당 저류지나 분촌보의
			// 자연조건을 위한 결과를 가져오도록 검사하는 코드가 추가된다.
			DataTable table = new DataTable();
			bool is_connection_mode = 
				River.IsConnectionMode();
			
			bool is_AllDraw = 
				(River.Parent.NData.DrawMode !=
					Data.AllDraw.FULLRUNOFF_DRAW);

			// Stays false except in the one branch that calls IsEffect.
			bool is_effect = 
				false;

			table.Columns.Add("월일시분", typeof(DateTime));
			table.Columns.Add("관측강우량(mm)", typeof(double));
			table.Columns.Add("유효강우량(mm)", typeof(double));
			table.Columns.Add("관측수위(M)", typeof(double));
			if(!is_connection_mode && !is_AllDraw)
			{
				is_effect = River.IsEffect();
				if(is_effect)
				{
					table.Columns.Add("계산수위(M)-WI", typeof(double));
					table.Columns.Add("계산수위(M)-WO", typeof(double));
					table.Columns.Add("관측유량(㎥/sec)", typeof(double));
					table.Columns.Add("계산유량(㎥/sec)-WI", typeof(double));
					table.Columns.Add("계산유량(㎥/sec)-WO)", typeof(double));
				}
				else
				{
					table.Columns.Add("계산수위(M)", typeof(double));
					table.Columns.Add("관측유량(㎥/sec)", typeof(double));
					table.Columns.Add("계산유량(㎥/sec)", typeof(double));
				}
			}
			else
			{
				table.Columns.Add("계산수위(M)-전", typeof(double));
				table.Columns.Add("계산수위(M)-후", typeof(double));
				table.Columns.Add("관측유량(㎥/sec)", typeof(double));
				table.Columns.Add("계산유량(㎥/sec)-전", typeof(double));
				table.Columns.Add("계산유량(㎥/sec)-후)", typeof(double));				
			}

			// True for the layouts with nine columns. The remaining case has seven: outside
			// connection mode, with full-runoff drawing and no effect. The fill loop below writes
			// indices up to 8 or up to 6 to match.
			bool is_zero = is_connection_mode 
				|| is_effect
				|| is_AllDraw;

			BLCReader br = new BLCReader(
				string.Format(@"{0}{1}MF.BLC", @"C:\COSFIM\blc\", 
				this.River.HData.FileCode),
				true);
			
			int sIndex = br.GetWLSTNIndex(name);
			// The channel number is 1-based in the BLC data; a channel number of -1 gives -2 here
			// and the method returns null.
			int sNumber = br.GetWLSTNChannelNumber(name) - 1;
			if(sNumber == -2) return null;
			DRARODOR.COSFIM.BaseReader br_base = null;

			string path = null;	// OUT 파일 경로
			
			// OUT 파일을 읽는다
			if(dssIndex == 0)
			{
				// Index 0 reads the base file names and any other index adds a two-digit suffix,
				// e.g. 3 gives MF_03.OUT; the CHA-Q and GRP files below follow the same rule.
				path = string.Format(@"{0}{1}MF.OUT", 
					@"C:\COSFIM\WRKSPACE\", 
					this.River.HData.FileCode);
			}
			else
			{
				path = string.Format(@"{0}{1}MF_{2}.OUT", 
					@"C:\COSFIM\WRKSPACE\", 
					this.River.HData.FileCode,
					dssIndex.ToString("00"));
			}

			// Each of the three workspace files is required; a missing one ends the method with
			// null rather than a partial table.
			if(!File.Exists(path)) return null;
			br_base = new HnOutReader(path);
			DRARODOR.COSFIM.DataSet out_ds = br_base.DataSet;			

			// CHA-Q 파일을 읽는다
			if(dssIndex == 0)
			{
				path = string.Format(@"{0}{1}CHA-Q.OUT", 
					@"C:\COSFIM\WRKSPACE\", 
					this.River.HData.FileCode);
			}
			else
			{
				path = string.Format(@"{0}{1}CHA-Q_{2}.OUT", 
					@"C:\COSFIM\WRKSPACE\", 
					this.River.HData.FileCode,
					dssIndex.ToString("00"));
			}

			if(!File.Exists(path)) return null;				
			br_base = new CHA_QReader(path);

			DRARODOR.COSFIM.DataSet cha_q_ds = br_base.DataSet;

			// GRP 파일을 읽는다
			// zero로 계산된 GRP 파일을 읽는 이유는 후처리 도망에서 보조
			// 도망 위치의 유량값을 제로로 입력하여 유효유량과 관측유량
			// 을 분리해서 볼 수 있도록 하기 위해서 전후를 비교해야 함.
			if(dssIndex == 0)
			{
				path = string.Format(@"{0}{1}MF.GRP", 
					@"C:\COSFIM\WRKSPACE\", 
					this.River.HData.FileCode);
			}
			else
			{
				path = string.Format(@"{0}{1}MF_{2}.GRP", 
					@"C:\COSFIM\WRKSPACE\", 
					this.River.HData.FileCode,
					dssIndex.ToString("00"));
			}
			if(!File.Exists(path)) return null;
			br_base = new HnGrpReader(path);
			DRARODOR.COSFIM.DataSet grp_ds = br_base.DataSet;
			DRARODOR.COSFIM.DataSet grp_zero = null;
			DRARODOR.COSFIM.DataSet out_zero = null;

			// 연계모드나 effect, 전유역모델링일 경우에만 제로배수 값을 호출한다. 
			if(is_zero)
			{
				// The zero-run files carry no index suffix, so the same pair is read whatever
				// dssIndex is.
				path = string.Format(@"{0}{1}MF.OUT", 
					@"C:\COSFIM\OUT_ZERO\",
					this.River.HData.FileCode);
				if(!File.Exists(path)) return null;
				br_base = new HnOutReader(path);
				out_zero = br_base.DataSet;

				path = string.Format(@"{0}{1}MF.GRP", 
					@"C:\COSFIM\OUT_ZERO\",
					this.River.HData.FileCode);
				if(!File.Exists(path)) return null;
				br_base = new HnGrpReader(path);
				grp_zero = br_base.DataSet;
			}

			// 데이터테이블의 내용을 채운다
			DataRow r = null;
			int timeunit = River.TimeUnit;
			int endcolumn = grp_ds[1][0].Count;

			// One row per record of the second GRP block; the OUT, zero-run and CHA-Q data are
			// read at the same step i.
			for(int i = 0; i < grp_ds[1].Count; i++)
			{
				r = table.NewRow();
				// Each step advances TimeUnit minutes from the start date, e.g. a 60-minute unit
				// puts row 5 five hours after it.
				r[0] = StartTime.Date.AddMinutes((timeunit * i));
				//rainfall vaule r[1]->observation , r[2]-> effect
				r[1] = cha_q_ds[0][sNumber][i * 3];
				r[2] = cha_q_ds[0][sNumber][i * 3 + 1];

				// 연계 시스템인 경우 내차 시스템 계산 결과에서 자료를 읽어옴
				if(is_zero)
				{	
					// Records as wide as the first one hold a level and a flow per station, at
					// sIndex*2 and sIndex*2+1, e.g. 6 and 7 for sIndex 3. Narrower GRP records are
					// read at sIndex alone and the level cells they would fill stay DBNull.
					if(grp_ds[1][i].Count == endcolumn)
					{
						r[3] = grp_ds[1][i][(sIndex * 2)]; // 계산 수위
						// Flow at r[4] and r[7] comes from the zero-run GRP and OUT data, every
						// other value from the current run.
						r[4] = grp_zero[1][i][sIndex * 2 + 1]; // 관측 유량
						r[5] = grp_ds[1][i][(sIndex * 2) + 1]; // 계산 유량
						r[6] = out_ds[1][i][(sIndex * 2)]; // 계산 수위
						r[7] = out_zero[1][i][sIndex * 2 + 1]; // 관측 유량
						r[8] = out_ds[1][i][(sIndex * 2) + 1]; // 계산 유량
					}
					else
					{
						r[4] = grp_zero[1][i][sIndex]; // 관측 유량
						r[5] = grp_ds[1][i][sIndex]; // 계산 유량
						r[7] = out_zero[1][i][sIndex * 2 + 1]; // 관측 유량
						r[8] = out_ds[1][i][(sIndex * 2) + 1]; // 계산 유량
					}
				}
				// 비연계 시스템인 경우
				else
				{
					if(grp_ds[1][i].Count == endcolumn)
					{
						r[3] = grp_ds[1][i][(sIndex * 2)];
						r[4] = grp_ds[1][i][(sIndex * 2) + 1];
						r[5] = out_ds[1][i][(sIndex * 2)];
						r[6] = out_ds[1][i][(sIndex * 2) + 1];
					}
					else
					{
						r[4] = grp_ds[1][i][sIndex];
						r[6] = out_ds[1][i][(sIndex * 2) + 1];
					}
				}

				table.Rows.Add(r);
			}
			return table;
		}

		/// <summary>
		/// AddOBSWLStaticLine
		/// </summary>
		/// <param name="name"></param>
		/// <param name="chart"></param>
		private void AddOBSWLStaticLine(string name, DRARODOR.Component.RainfallChart chart)
		{
			string path = 
				string.Format(@"{0}{1}MF.BLC", @"C:\COSFIM\blc\",
				River.HData.FileCode);
			// Without the BLC file the chart keeps whatever static lines it already has.
			if(File.Exists(path))
			{
				BLCReader bl = new BLCReader(path, true);
				BLCData d = bl.GetWLSTNData(name);
				// Existing left-axis lines are cleared only when the station is found; -999 marks
				// a threshold with no value, and each such level is skipped.
				if(d != null)
				{
					chart.ClearStaticLines(DRARODOR.Component.StaticLineMode.LeftAxis);
					if(d.Warning != -999)
					{
						chart.AddStaticLine("주위보수위(m)", d.Warning, Color.Orange, DRARODOR.Component.StaticLineMode.LeftAxis);
					}
					if(d.Signal != -999)
					{
						chart.AddStaticLine("경보수위(m)", d.Signal, Color.Fuchsia, DRARODOR.Component.StaticLineMode.LeftAxis);
					}
					if(d.Flood != -999)
					{
						chart.AddStaticLine("계획홍수위(m)", d.Flood, Color.Red, DRARODOR.Component.StaticLineMode.LeftAxis);
					}
				}
			}
		}
	}
}
