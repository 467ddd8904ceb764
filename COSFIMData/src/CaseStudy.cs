using System;
using System.Text;
using System.Data;

namespace COSFIM.Data
{
	/// <summary>
	/// 4대강저수지 Data 를 기간 유입량 계산에 적합하게 처리하여 UseWaterVolumeContinuanceTime 개체에 저장하는 클래스입니다.
	/// </summary>
	public class CaseStudy : DRARODOR.Data.IDataObject
	{
		private UseWaterVolumeContinuanceTimeCollection selectOperation;
		private UseWaterVolumeContinuanceTimeCollection generationQ;
		private UseWaterVolumeContinuanceTimeCollection spillQ1;
		private UseWaterVolumeContinuanceTimeCollection spillQ2;
		private UseWaterVolumeContinuanceTimeCollection spillQ3;
		private UseWaterVolumeContinuanceTimeCollection spillQ4;
		private UseWaterVolumeContinuanceTimeCollection spillQ5;
		private UseWaterVolumeContinuanceTimeCollection spillQ6;
		private UseWaterVolumeContinuanceTimeCollection spillQ7;
		private UseWaterVolumeContinuanceTimeCollection spillQ8;
		private UseWaterVolumeContinuanceTimeCollection spillQ9;
		private UseWaterVolumeContinuanceTimeCollection spillQ10;
		private UseWaterVolumeContinuanceTimeCollection spillQ11;
		private UseWaterVolumeContinuanceTimeCollection spillQ12;
		private UseWaterVolumeContinuanceTimeCollection spillQ13;
		private UseWaterVolumeContinuanceTimeCollection spillQ14;
		private UseWaterVolumeContinuanceTimeCollection spillQ15;
		private UseWaterVolumeContinuanceTimeCollection spillQ16;
		private UseWaterVolumeContinuanceTimeCollection spillQ17;
		private UseWaterVolumeContinuanceTimeCollection spillQ18;
		private UseWaterVolumeContinuanceTimeCollection spillQ19;
		private UseWaterVolumeContinuanceTimeCollection spillQ20;

		/// <summary>
		/// 빈 인스턴스를 초기화합니다.
		/// </summary>
		public CaseStudy()
		{
			this.selectOperation = new UseWaterVolumeContinuanceTimeCollection();
			this.generationQ = new UseWaterVolumeContinuanceTimeCollection();
			this.spillQ1 = new UseWaterVolumeContinuanceTimeCollection();
			this.spillQ2 = new UseWaterVolumeContinuanceTimeCollection();
			this.spillQ3 = new UseWaterVolumeContinuanceTimeCollection();
			this.spillQ4 = new UseWaterVolumeContinuanceTimeCollection();
			this.spillQ5 = new UseWaterVolumeContinuanceTimeCollection();
			this.spillQ6 = new UseWaterVolumeContinuanceTimeCollection();
			this.spillQ7 = new UseWaterVolumeContinuanceTimeCollection();
			this.spillQ8 = new UseWaterVolumeContinuanceTimeCollection();
			this.spillQ9 = new UseWaterVolumeContinuanceTimeCollection();
			this.spillQ10 = new UseWaterVolumeContinuanceTimeCollection();
			this.spillQ11 = new UseWaterVolumeContinuanceTimeCollection();
			this.spillQ12 = new UseWaterVolumeContinuanceTimeCollection();
			this.spillQ13 = new UseWaterVolumeContinuanceTimeCollection();
			this.spillQ14 = new UseWaterVolumeContinuanceTimeCollection();
			this.spillQ15 = new UseWaterVolumeContinuanceTimeCollection();
			this.spillQ16 = new UseWaterVolumeContinuanceTimeCollection();
			this.spillQ17 = new UseWaterVolumeContinuanceTimeCollection();
			this.spillQ18 = new UseWaterVolumeContinuanceTimeCollection();
			this.spillQ19 = new UseWaterVolumeContinuanceTimeCollection();
			this.spillQ20 = new UseWaterVolumeContinuanceTimeCollection();
		}

		#region Property

		/// <summary>
		/// 선택 운영의 유량, 지속시간이 저장된 컬렉션을 가져옵니다.
		/// </summary>
		public UseWaterVolumeContinuanceTimeCollection SelectOperation
		{
			get { return this.selectOperation; }
		}

		/// <summary>
		/// 발전량의 유량, 지속시간이 저장된 컬렉션을 가져옵니다.
		/// </summary>
		public UseWaterVolumeContinuanceTimeCollection GenerationQ
		{
			get { return this.generationQ; }
		}

		/// <summary>
		/// 수문1의 유량, 지속시간이 저장된 컬렉션을 가져옵니다.
		/// </summary>
		public UseWaterVolumeContinuanceTimeCollection SpillQ1
		{
			get { return this.spillQ1; }
		}

		/// <summary>
		/// 수문2의 유량, 지속시간이 저장된 컬렉션을 가져옵니다.
		/// </summary>
		public UseWaterVolumeContinuanceTimeCollection SpillQ2
		{
			get { return this.spillQ2; }
		}

		/// <summary>
		/// 수문3의 유량, 지속시간이 저장된 컬렉션을 가져옵니다.
		/// </summary>
		public UseWaterVolumeContinuanceTimeCollection SpillQ3
		{
			get { return this.spillQ3; }
		}

		/// <summary>
		/// 수문4의 유량, 지속시간이 저장된 컬렉션을 가져옵니다.
		/// </summary>
		public UseWaterVolumeContinuanceTimeCollection SpillQ4
		{
			get { return this.spillQ4; }
		}

		/// <summary>
		/// 수문5의 유량, 지속시간이 저장된 컬렉션을 가져옵니다.
		/// </summary>
		public UseWaterVolumeContinuanceTimeCollection SpillQ5
		{
			get { return this.spillQ5; }
		}

		/// <summary>
		/// 수문6의 유량, 지속시간이 저장된 컬렉션을 가져옵니다.
		/// </summary>
		public UseWaterVolumeContinuanceTimeCollection SpillQ6
		{
			get { return this.spillQ6; }
		}

		/// <summary>
		/// 수문7의 유량, 지속시간이 저장된 컬렉션을 가져옵니다.
		/// </summary>
		public UseWaterVolumeContinuanceTimeCollection SpillQ7
		{
			get { return this.spillQ7; }
		}

		/// <summary>
		/// 수문8의 유량, 지속시간이 저장된 컬렉션을 가져옵니다.
		/// </summary>
		public UseWaterVolumeContinuanceTimeCollection SpillQ8
		{
			get { return this.spillQ8; }
		}

		/// <summary>
		/// 수문9의 유량, 지속시간이 저장된 컬렉션을 가져옵니다.
		/// </summary>
		public UseWaterVolumeContinuanceTimeCollection SpillQ9
		{
			get { return this.spillQ9; }
		}

		/// <summary>
		/// 수문10의 유량, 지속시간이 저장된 컬렉션을 가져옵니다.
		/// </summary>
		public UseWaterVolumeContinuanceTimeCollection SpillQ10
		{
			get { return this.spillQ10; }
		}

		/// <summary>
		/// 수문11의 유량, 지속시간이 저장된 컬렉션을 가져옵니다.
		/// </summary>
		public UseWaterVolumeContinuanceTimeCollection SpillQ11
		{
			get { return this.spillQ11; }
		}

		/// <summary>
		/// 수문12의 유량, 지속시간이 저장된 컬렉션을 가져옵니다.
		/// </summary>
		public UseWaterVolumeContinuanceTimeCollection SpillQ12
		{
			get { return this.spillQ12; }
		}

		/// <summary>
		/// 수문13의 유량, 지속시간이 저장된 컬렉션을 가져옵니다.
		/// </summary>
		public UseWaterVolumeContinuanceTimeCollection SpillQ13
		{
			get { return this.spillQ13; }
		}

		/// <summary>
		/// 수문14의 유량, 지속시간이 저장된 컬렉션을 가져옵니다.
		/// </summary>
		public UseWaterVolumeContinuanceTimeCollection SpillQ14
		{
			get { return this.spillQ14; }
		}

		/// <summary>
		/// 수문15의 유량, 지속시간이 저장된 컬렉션을 가져옵니다.
		/// </summary>
		public UseWaterVolumeContinuanceTimeCollection SpillQ15
		{
			get { return this.spillQ15; }
		}

		/// <summary>
		/// 수문16의 유량, 지속시간이 저장된 컬렉션을 가져옵니다.
		/// </summary>
		public UseWaterVolumeContinuanceTimeCollection SpillQ16
		{
			get { return this.spillQ16; }
		}

		/// <summary>
		/// 수문17의 유량, 지속시간이 저장된 컬렉션을 가져옵니다.
		/// </summary>
		public UseWaterVolumeContinuanceTimeCollection SpillQ17
		{
			get { return this.spillQ17; }
		}

		/// <summary>
		/// 수문18의 유량, 지속시간이 저장된 컬렉션을 가져옵니다.
		/// </summary>
		public UseWaterVolumeContinuanceTimeCollection SpillQ18
		{
			get { return this.spillQ18; }
		}

		/// <summary>
		/// 수문19의 유량, 지속시간이 저장된 컬렉션을 가져옵니다.
		/// </summary>
		public UseWaterVolumeContinuanceTimeCollection SpillQ19
		{
			get { return this.spillQ19; }
		}

		/// <summary>
		/// 수문20의 유량, 지속시간이 저장된 컬렉션을 가져옵니다.
		/// </summary>
		public UseWaterVolumeContinuanceTimeCollection SpillQ20
		{
			get { return this.spillQ20; }
		}
		#endregion

		/// <summary>
		/// CaseStudy의 속성에 들어있는 값을 string 으로 반환합니다.
		/// </summary>
		/// <returns>string형태의 CaseStudy</returns>
		public override string ToString()
		{
			// The first line is the number of generation entries, so a reader knows how many
			// values each following collection block and the closing duration line hold.
			StringBuilder builder = new StringBuilder();

			builder.AppendLine(this.generationQ.Count.ToString());
			// Blocks are written in a fixed order: selected operation, generation, then gates 1 to
			// 20. Anything that parses this text depends on that order.
			builder.Append(this.selectOperation);
			builder.Append(this.generationQ);
			builder.Append(this.spillQ1);
			builder.Append(this.spillQ2);
			builder.Append(this.spillQ3);
			builder.Append(this.spillQ4);
			builder.Append(this.spillQ5);
			builder.Append(this.spillQ6);
			builder.Append(this.spillQ7);
			builder.Append(this.spillQ8);
			builder.Append(this.spillQ9);
			builder.Append(this.spillQ10);
			builder.Append(this.spillQ11);
			builder.Append(this.spillQ12);
			builder.Append(this.spillQ13);
			builder.Append(this.spillQ14);
			builder.Append(this.spillQ15);
			builder.Append(this.spillQ16);
			builder.Append(this.spillQ17);
			builder.Append(this.spillQ18);
			builder.Append(this.spillQ19);
			builder.Append(this.spillQ20);
			// The final line lists each generation entry's duration with one decimal, separated by
			// spaces. For example, durations 3 and 2.5 give "3.0 2.5 ".
			foreach (UseWaterVolumeContinuanceTime g in this.generationQ)
			{
				builder.AppendFormat("{0} ", g.ContinuanceTime.ToString("0.0"));
			}
			builder.AppendLine();

			return builder.ToString();
		}

		/// <summary>
		/// CaseStudy 정보가 포함된 데이터 테이블을 생성합니다.
		/// </summary>
		/// <param name="startTime">CaseStudy의 유입부, 유출부 현재까지 누적된 지속시간이 시작되는 시간값</param>
		/// <returns>CaseStudy 정보를 포함한 DataTable</returns>
		public DataTable CreateDataTable(DateTime startTime)
		{
			DataTable dataTable = null;
			try
			{

				dataTable = new DataTable();
				// Columns are written by position below, so the order added here must match the
				// indices 0 to 24 used in the loop.
				dataTable.Columns.Add("일자", typeof(DateTime));
				dataTable.Columns.Add("지속시간", typeof(double));
				dataTable.Columns.Add("방류구분", typeof(double));
				dataTable.Columns.Add("발전방류", typeof(double));
				dataTable.Columns.Add("수문1", typeof(double));
				dataTable.Columns.Add("수문2", typeof(double));
				dataTable.Columns.Add("수문3", typeof(double));
				dataTable.Columns.Add("수문4", typeof(double));
				dataTable.Columns.Add("수문5", typeof(double));
				dataTable.Columns.Add("수문6", typeof(double));
				dataTable.Columns.Add("수문7", typeof(double));
				dataTable.Columns.Add("수문8", typeof(double));
				dataTable.Columns.Add("수문9", typeof(double));
				dataTable.Columns.Add("수문10", typeof(double));
				dataTable.Columns.Add("수문11", typeof(double));
				dataTable.Columns.Add("수문12", typeof(double));
				dataTable.Columns.Add("수문13", typeof(double));
				dataTable.Columns.Add("수문14", typeof(double));
				dataTable.Columns.Add("수문15", typeof(double));
				dataTable.Columns.Add("수문16", typeof(double));
				dataTable.Columns.Add("수문17", typeof(double));
				dataTable.Columns.Add("수문18", typeof(double));
				dataTable.Columns.Add("수문19", typeof(double));
				dataTable.Columns.Add("수문20", typeof(double));
				dataTable.Columns.Add("총방류", typeof(double));

				// The first row carries only the start time. Its other columns stay DBNull, so
				// readers of the table must allow for that in row 0.
				DataRow dataRow = dataTable.NewRow();

				dataRow[0] = startTime;

				dataTable.Rows.Add(dataRow);

				// Each row's time is the previous row's time plus this entry's duration in hours.
				// The column therefore holds the end time of each step, not its start. For
				// example, a start of 00:00 with durations 3 and 2 gives rows at 00:00, 03:00 and
				// 05:00.
				for (int i = 1; i <= this.GenerationQ.Count; i++)
				{
					// Reads back the time of the row just built rather than keeping a running sum,
					// so fractional hours accumulate through DateTime.AddHours.
					DateTime dt = Convert.ToDateTime(dataRow[0]);
					dataRow = dataTable.NewRow();
					dataRow[0] = dt.AddHours(this.GenerationQ[i - 1].ContinuanceTime);
					dataRow[1] = this.GenerationQ[i - 1].ContinuanceTime;
					// The selected-operation value goes in its own column and is left out of the
					// total below.
					dataRow[2] = this.SelectOperation[i - 1].UseWaterValume;
					dataRow[3] = this.GenerationQ[i - 1].UseWaterValume;
					dataRow[4] = this.SpillQ1[i - 1].UseWaterValume;
					dataRow[5] = this.SpillQ2[i - 1].UseWaterValume;
					dataRow[6] = this.SpillQ3[i - 1].UseWaterValume;
					dataRow[7] = this.SpillQ4[i - 1].UseWaterValume;
					dataRow[8] = this.SpillQ5[i - 1].UseWaterValume;
					dataRow[9] = this.SpillQ6[i - 1].UseWaterValume;
					dataRow[10] = this.SpillQ7[i - 1].UseWaterValume;
					dataRow[11] = this.SpillQ8[i - 1].UseWaterValume;
					dataRow[12] = this.SpillQ9[i - 1].UseWaterValume;
					dataRow[13] = this.SpillQ10[i - 1].UseWaterValume;
					dataRow[14] = this.SpillQ11[i - 1].UseWaterValume;
					dataRow[15] = this.SpillQ12[i - 1].UseWaterValume;
					dataRow[16] = this.SpillQ13[i - 1].UseWaterValume;
					dataRow[17] = this.SpillQ14[i - 1].UseWaterValume;
					dataRow[18] = this.SpillQ15[i - 1].UseWaterValume;
					dataRow[19] = this.SpillQ16[i - 1].UseWaterValume;
					dataRow[20] = this.SpillQ17[i - 1].UseWaterValume;
					dataRow[21] = this.SpillQ18[i - 1].UseWaterValume;
					dataRow[22] = this.SpillQ19[i - 1].UseWaterValume;
					dataRow[23] = this.SpillQ20[i - 1].UseWaterValume;
					// The total is generation plus all twenty gates. Gates with no release must
					// still hold an entry, for example zero, so that the index stays valid.
					dataRow[24] = this.GenerationQ[i - 1].UseWaterValume + this.SpillQ1[i - 1].UseWaterValume
						+ this.SpillQ2[i - 1].UseWaterValume + this.SpillQ3[i - 1].UseWaterValume + this.SpillQ4[i - 1].UseWaterValume
						+ this.SpillQ5[i - 1].UseWaterValume + this.SpillQ6[i - 1].UseWaterValume + this.SpillQ7[i - 1].UseWaterValume
						+ this.SpillQ8[i - 1].UseWaterValume + this.SpillQ9[i - 1].UseWaterValume + this.SpillQ10[i - 1].UseWaterValume
						+ this.SpillQ11[i - 1].UseWaterValume + this.SpillQ12[i - 1].UseWaterValume + this.SpillQ13[i - 1].UseWaterValume
						+ this.SpillQ14[i - 1].UseWaterValume + this.SpillQ15[i - 1].UseWaterValume + this.SpillQ16[i - 1].UseWaterValume
						+ this.SpillQ17[i - 1].UseWaterValume + this.SpillQ18[i - 1].UseWaterValume + this.SpillQ19[i - 1].UseWaterValume
						+ this.SpillQ20[i - 1].UseWaterValume;
					dataTable.Rows.Add(dataRow);
				}
			}
			catch (Exception ex)
			{
				// Any failure while filling the table surfaces as this single wrapped exception,
				// with the cause kept as the inner exception.
				throw new Exception("CastStudy 데이터 테이블을 생성하는 중 오류가 발생 했습니다.", ex);
			}

			return dataTable;
		}
	}
}
