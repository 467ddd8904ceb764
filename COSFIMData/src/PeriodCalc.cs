using System;
using System.Collections.Generic;
using COSFIM.Provider;
using DRARODOR.Data;
using System.Diagnostics;
using System.Data;
using COSFIM.IO;

namespace COSFIM.Data
{
	/// <summary>
	/// TimeUnit의 변경, 사용자에 의한 Period의 변경이 일어날시 필요한 Data를 조회하는 로직을 제공하는 클래스입니다.
	/// </summary>
	public class PeriodCalc
	{
		private DataSet dataSet;
		private SimpleDateTime startDate;
		private SimpleDateTime currentDate;
		/// <summary>
		/// -1 marks that no query has run yet, or that the cache must be fully reloaded. Initialize relies on this to detect the first call.
		/// </summary>
		private int timeUnit = -1;
		private bool fetchFailed;
		private List<List<string[]>> codeList;

		#region Property
		/// <summary>
		/// PeriodCalc가 조회한 Data를 가져오거나 설정합니다.
		/// </summary>
		public DataSet DataSet
		{
			get { return this.dataSet; }
			set { this.dataSet = value; }
		}
        #endregion

		#region Event
		/// <summary>
		/// PeriodCalc에서 Query 작업 수행시 발생하는 이벤트
		/// </summary>
		public event EventHandler QueryStart;

		/// <summary>
		/// PeriodCalc에서 Query 작업 수행이 완료 되었을 때 발생하는 이벤트
		/// </summary>
		public event EventHandler QueryEnd;

		/// <summary>
		/// QueryStart 이벤트를 발생시킵니다.
		/// </summary>
		/// <param name="e">QueryStart의 변수정보를 제공하는 이벤트자료</param>
		protected virtual void OnQueryStart(EventArgs e)
		{
			if (this.QueryStart != null)
			{
				this.QueryStart(this, e);
			}
		}

		/// <summary>
		/// QueryEnd 이벤트를 발생시킵니다.
		/// </summary>
		/// <param name="e">QueryEnd의 변수정보를 제공하는 이벤트자료</param>
		protected virtual void OnQueryEnd(EventArgs e)
		{
			if (this.QueryEnd != null)
			{
				this.QueryEnd(this, e);
			}
		} 
		#endregion

		/// <summary>
		/// PeriodCalc의 빈 인스턴스를 초기화합니다.
		/// </summary>
		public PeriodCalc()
		{
		}

		/// <summary>
		/// TimeUnit의 변경, 사용자에 의한 Period의 변경이 일어날시 필요한 Data를 조회합니다.
		/// </summary>
		/// <param name="connector">조회에 필요한 Provider 참조 개체</param>
		/// <param name="startDate">조회하고 싶은 기간의 시작시간</param>
		/// <param name="currentDate">조회하고 싶은 기간의 끝시간</param>
		/// <param name="data">Query를 수행하는 UserControl의 Data</param>
		/// <param name="timeUnit">HydroLoad의 TimeUnit 정보</param>
		public void Query(BaseProvider connector, SimpleDateTime startDate, SimpleDateTime currentDate, BaseOptionData data, int timeUnit)
		{
			// Serialises queries on the same instance, so the cached DataSet and the stored period
			// are never changed by two queries at once.
			lock (this)
			{
				// QueryStart is always paired with QueryEnd in the finally block. QueryEnd fires
				// even on the early return for an unchanged period and when an exception escapes.
				this.OnQueryStart(EventArgs.Empty);

				try
				{
					// Codes are re-read from the BLC file on every query, before any fetch,
					// because SubQuery passes them to the provider.
					this.codeList = PeriodCalc.ReadDBCode(data);
					this.fetchFailed = false;

					ComparisonType comp;

					// The first call always does a full load. After that, a missing, empty or
					// row-less cache, or a changed time unit, also forces a full reload, because
					// partial updates need existing rows in the same time unit.
					if (this.Initialize(startDate, currentDate, timeUnit))
					{
						this.dataSet = this.SubQuery(connector, startDate, currentDate, data.FileCode, timeUnit);
					}
					else if (this.dataSet == null)
					{
						this.dataSet = this.SubQuery(connector, startDate, currentDate, data.FileCode, timeUnit);
					}
					else if (this.dataSet.Tables.Count == 0)
					{
						this.dataSet = this.SubQuery(connector, startDate, currentDate, data.FileCode, timeUnit);
					}
					else if (this.dataSet.Tables[0].Rows.Count == 0)
					{
						this.dataSet = this.SubQuery(connector, startDate, currentDate, data.FileCode, timeUnit);
					}
					else if (this.timeUnit != timeUnit)
					{
						this.dataSet.Dispose();
						this.dataSet = this.SubQuery(connector, startDate, currentDate, data.FileCode, timeUnit);
					}
					else
					{
						// The cached period is the first argument and the requested one the
						// second. So "Pre" and "Post" below describe the requested period relative
						// to the cached one.
						comp = PeriodCalc.Period.Compare(new Period(this.startDate, this.currentDate),
									new Period(startDate, currentDate));

						int index = 0;

						switch (comp)
						{
							case ComparisonType.Different:
								this.dataSet.Dispose();
								this.dataSet = this.SubQuery(connector, startDate, currentDate, data.FileCode, timeUnit);
								break;
							case ComparisonType.Equality:
								// Nothing changes, so the stored period and time unit are left as
								// they are.
								return;
							// The request extends both ends. Earlier rows are prepended, then rows
							// are fetched from one time unit after the old end up to the new end.
							// For example, with timeUnit 60 and an old end of 10:00, the fetch
							// starts at 11:00, so 10:00 is not loaded twice.
							case ComparisonType.PreStartPostEnd:
								// 조회
								this.PreDataAdd(connector, startDate, data.FileCode, timeUnit);
								this.DataSetMerge(this.SubQuery(connector,
									new SimpleDateTime(this.currentDate.Date.AddMinutes(timeUnit)),
									currentDate, data.FileCode, timeUnit));
								break;
							// The request starts earlier and ends earlier. Prepend first, then cut
							// every row after the new end. The index is computed after prepending,
							// so it refers to the combined rows.
							case ComparisonType.PreStartPreEnd:
								this.PreDataAdd(connector, startDate, data.FileCode, timeUnit);
								index = this.StartIndexCalc(currentDate);
								this.DataSetRemove(index);
								break;
							case ComparisonType.PostStartPostEnd:
								// The request starts later. The front rows before the new start
								// are dropped.
								index = this.StartIndexCalc(startDate);
								this.DataSetRemove(0, index - 1);
								this.DataSetMerge(this.SubQuery(connector,
									new SimpleDateTime(this.currentDate.Date.AddMinutes(timeUnit)),
									currentDate, data.FileCode, timeUnit));
								break;
							// Both ends move inward, so rows are trimmed at the front and then at
							// the back. The second index is recomputed after the front removal has
							// shifted the rows.
							case ComparisonType.PostStartPreEnd:
								index = this.StartIndexCalc(startDate);
								this.DataSetRemove(0, index - 1);
								index = this.StartIndexCalc(currentDate);
								this.DataSetRemove(index);
								break;
							case ComparisonType.StartEqualityPreEnd:
								index = this.StartIndexCalc(currentDate);
								this.DataSetRemove(index);
								break;
							case ComparisonType.StartEqualityPostEnd:
								//조회
								this.DataSetMerge(this.SubQuery(connector,
									new SimpleDateTime(this.currentDate.Date.AddMinutes(timeUnit)),
									currentDate, data.FileCode, timeUnit));
								break;
							case ComparisonType.PreStartEndEquality:
								//조회
								this.PreDataAdd(connector, startDate, data.FileCode, timeUnit);
								break;
							case ComparisonType.PostStartEndEquality:
								index = this.StartIndexCalc(startDate);
								this.DataSetRemove(0, index - 1);
								break;
							default: break;
						}
					}

					// The requested period and time unit become the cache key only after the
					// update succeeds. An exception skips these lines.
					this.startDate = new SimpleDateTime(startDate);
					this.currentDate = new SimpleDateTime(currentDate);
					this.timeUnit = timeUnit;
					if (this.fetchFailed)
					{
						this.timeUnit = -1;
					}
				}
				finally
				{
					this.OnQueryEnd(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// BLC 파일에 저장된 4대강저수지 지점번호를 읽어옵니다.
		/// </summary>
		/// <param name="blcFilePath">BLC 파일이 위치한 경로</param>
		/// <param name="isDownStream">DataBase의 DownStream 테이블 명 속성, Downstream장소에서는 endwater테이블 명 속성</param>
		/// <returns>코드가 들어있는 List</returns>
		public static List<List<string[]>> ReadDBCode(string blcFilePath, bool isDownStream)
		{
			List<List<string[]>> codeList = new List<List<string[]>>(3);

			// BLC 파일 읽기
			COSFIM.IO.BLCReader blc = new COSFIM.IO.BLCReader(blcFilePath, isDownStream);

			List<string[]> tempList = new List<string[]>(blc.BLCDataList.Count);

			foreach (COSFIM.IO.BLCData blcData in blc.BLCDataList)
			{
				if (blcData.Type == BLCType.RFSTN)
				{
					tempList.Add(new string[] { blcData.Code.ToString(), blcData.Name });
				}
			}
			codeList.Add(tempList);

			tempList = new List<string[]>(blc.BLCDataList.Count);
			foreach (COSFIM.IO.BLCData blcData in blc.BLCDataList)
			{
				if (blcData.Type == BLCType.WLSTN)
				{
					tempList.Add(new string[] { blcData.Code.ToString(), blcData.Name });
				}
			}
			codeList.Add(tempList);

			tempList = new List<string[]>(blc.BLCDataList.Count);
			foreach (COSFIM.IO.BLCData blcData in blc.BLCDataList)
			{
				if (blcData.Type == BLCType.DAMSTN)
				{
					tempList.Add(new string[] { blcData.Code.ToString(), blcData.Name });
				}
			}
			codeList.Add(tempList);

			return codeList;
		}

		/// <summary>
		/// BLC 파일에 저장된 4대강저수지 지점번호를 읽어옵니다.
		/// </summary>
		/// <param name="data">BaseOptionData 형식의 참조</param>
		/// <returns>코드가 들어있는 List</returns>
		public static List<List<string[]>> ReadDBCode(BaseOptionData data)
		{
			// 지점번호를 BLC 파일에서 읽어옵니다.
			string blcFilePath = @"C:\COSFIM\blc\" + data.FileCode + "MF.BLC";

			// HOptionData selects the downstream variant when the BLC file is read.
			return PeriodCalc.ReadDBCode(blcFilePath, data is HOptionData);
		}

		/// <summary>
		/// 기존의 Period를 복구하는 역할을 수행합니다.
		/// </summary>
		public void RollBack()
		{
			this.startDate = null;
			this.currentDate = null;
			this.timeUnit = -1;
		}

		/// <summary>
		/// 인스턴스 초기화를 수행합니다.
		/// </summary>
		/// <param name="startDate">인스턴스에 저장할 startDate</param>
		/// <param name="currentDate">인스턴스에 저장할 currentDate</param>
		/// <param name="timeUnit">인스턴스에 저장할 timeUnit</param>
		/// <returns>호출 결과</returns>
		private bool Initialize(SimpleDateTime startDate, SimpleDateTime currentDate, int timeUnit)
		{
			try
			{
				if (this.startDate == null)
				{
					this.startDate = new SimpleDateTime(startDate);
				}

				if (this.currentDate == null)
				{
					this.currentDate = new SimpleDateTime(currentDate);
				}

				if (this.timeUnit == -1)
				{
					this.timeUnit = timeUnit;
					return true;
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message + Environment.NewLine, "PeriodCalc - Initialize");
			}

			return false;
		}

		/// <summary>
		/// 하위 메서드에서 Provider의 조회를 말는 메서드
		/// </summary>
		/// <param name="connector">조회에 필요한 Provider</param>
		/// <param name="startDate">조회 Period의 startDate</param>
		/// <param name="currentDate">조회 Period의 currentDate</param>
		/// <param name="fileCode">조회 Period의 FileCode</param>
		/// <param name="timeUnit">조회 Period의 timeUnit</param>
		/// <returns></returns>
		private DataSet SubQuery(BaseProvider connector, SimpleDateTime startDate, SimpleDateTime currentDate, string fileCode, int timeUnit)
		{
			DataSet dataSet = null;

			try
			{
				dataSet = new DataSet();

				dataSet = connector.HydroLoadData(startDate, currentDate, timeUnit, this.codeList, fileCode);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message + Environment.NewLine, "PeriodCalc - SubQuery");
				this.fetchFailed = true;
			}

			return dataSet;
		}

		/// <summary>
		/// 데이터 기존의 DataSet에 새로운 DataSet를 병합시키는 역할을 수행합니다.
		/// </summary>
		/// <param name="destDataSet">병합시킬 DataSet</param>
		private void DataSetMerge(DataSet destDataSet)
		{
			try
			{
				for (int i = 0; i < this.dataSet.Tables.Count; i++)
				{
					for (int j = 0; j < destDataSet.Tables[i].Rows.Count; j++)
					{
						DataRow dr = this.dataSet.Tables[i].NewRow();

						for (int k = 0; k < dr.ItemArray.Length; k++)
						{
							dr[k] = destDataSet.Tables[i].Rows[j][k];
						}

						this.dataSet.Tables[i].Rows.Add(dr);
					}
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message + Environment.NewLine, "PeriodCalc - DataSetMerge");
			}
		}

		/// <summary>
		/// DataSet에서 일정 행을 삭제하는 역할을 수행합니다.
		/// </summary>
		/// <param name="startIndex">삭제할 행의 시작 index</param>
		/// <param name="count">삭제할 행의 갯수</param>
		private void DataSetRemove(int startIndex, int count)
		{
			try
			{
				for (int i = 0; i < this.DataSet.Tables.Count; i++)
				{
					if (this.DataSet.Tables[i].Rows.Count > 0)
					{
						for (int j = 0; j < count; j++)
						{
							this.DataSet.Tables[i].Rows.RemoveAt(startIndex);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message + Environment.NewLine, "PeriodCalc - DataSetRemove");
			}
		}

		/// <summary>
		/// DataSet에서 일정 행을 삭제하는 역할을 수행합니다.
		/// </summary>
		/// <param name="startIndex">삭제할 행의 시작 index</param>
		private void DataSetRemove(int startIndex)
		{
			try
			{
				for (int i = 0; i < this.DataSet.Tables.Count; i++)
				{
					int count = this.DataSet.Tables[i].Rows.Count - startIndex;

					for (int j = 0; j < count; j++)
					{
						this.DataSet.Tables[i].Rows.RemoveAt(startIndex);
					}
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message + Environment.NewLine, "PeriodCalc - DataSetRemove");
			}
		}

		/// <summary>
		/// 매개변수의 currentDate가 사용자가 Value를 선택하면 currentDate의 자료가 조회되지 않아,
		/// Value.Date - 1을 한 결과로 지점번호만 조회되기 때문에,
		/// 1일을 유량, 수위의 경우에는 0시 30분 강우량의 경우에는 12시로 맞추기 위한 작업을 수행합니다.
		/// </summary>
		/// <param name="currentDate">인스턴스의 DataSet에서 어디까지의 Row를 남겨둘지 정하는 currentDate</param>
		/// <returns></returns>
		private int StartIndexCalc(SimpleDateTime currentDate)
		{
			int index = 0;
			DateTime date;

			if (this.timeUnit != 1440)
			{
				date = currentDate.Date;
			}
			else
			{
				DateTime tempDate = currentDate.Date;
				date = new DateTime(tempDate.Year, tempDate.Month, tempDate.Day, 12, 0, 0);
			}

			for (index = 0; index < this.dataSet.Tables[0].Rows.Count; index++)
			{
				SimpleDateTime sdt = new SimpleDateTime(this.dataSet.Tables[0].Rows[index][0].ToString());

				if (sdt.Date > date)
				{
					break;
				}
			}

			return index;
		}

		/// <summary>
		/// PeriodCalc의 DataSet에 새로 조회한 DataSet의 값을 마지막에 더해넣는 작업을 수행합니다.
		/// </summary>
		/// <param name="connector">조회에 필요한 Provider 개체</param>
		/// <param name="startDate">조회에 필요한 Period의 startDate</param>
		/// <param name="fileCode">DB를 조회하기 위한 fileCode</param>
		/// <param name="timeUnit">DB를 조회하는 방식에 대한 TimeUnit 속성</param>
		private void PreDataAdd(BaseProvider connector, SimpleDateTime startDate, string fileCode, int timeUnit)
		{
			try
			{
				DataSet preDataSet = this.SubQuery(connector, startDate, new SimpleDateTime(this.startDate.Date.AddMinutes(-timeUnit)), fileCode, timeUnit);

				for (int i = 0; i < preDataSet.Tables.Count; i++)
				{
					for (int j = 0; j < this.dataSet.Tables[i].Rows.Count; j++)
					{
						DataRow dr = preDataSet.Tables[i].NewRow();

						for (int k = 0; k < dr.ItemArray.Length; k++)
						{
							dr[k] = this.dataSet.Tables[i].Rows[j][k];
						}

						preDataSet.Tables[i].Rows.Add(dr);
					}
				}

				this.dataSet = preDataSet;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message + Environment.NewLine, "PeriodCalc - PreDataAdd");
			}
		}

		#region Sub Class, Enum

		/// <summary>
		/// Period 자료의 값을 저장하는 클래스
		/// </summary>
		private class Period
		{
			/// <summary>
			/// Period 속성
			/// </summary>
			private SimpleDateTime startDate, endDate;

			/// <summary>
			/// Period의 startDate, endDate을 설정합니다.
			/// </summary>
			/// <param name="startDate">Period의 startDate</param>
			/// <param name="endDate">Period의 endDate</param>
			public Period(SimpleDateTime startDate, SimpleDateTime endDate)
			{
				this.startDate = startDate;
				this.endDate = endDate;
			}

			/// <summary>
			/// 두 Period를 비교하여 각각의 속성을 비트와이즈 연산한 결과를 나타냅니다.
			/// </summary>
			/// <param name="period1">비교할 Period</param>
			/// <param name="period2">비교할 Period</param>
			/// <returns>각각의 속성을 비트와이즈 연산한 결과인 ComparisonType</returns>
			public static ComparisonType Compare(Period period1, Period period2)
			{
				ComparisonType comp = ComparisonType.None;

				// No overlap, where one period starts after the other ends, gives Different, and
				// the caller reloads everything. Overlapping periods combine one start bit and one
				// end bit.
				try
				{
					if (DateTime.Compare(period1.startDate.Date, period2.endDate.Date) > 0)
					{
						comp = ComparisonType.Different;
						return comp;
					}
					else if (DateTime.Compare(period2.startDate.Date, period1.endDate.Date) > 0)
					{
						comp = ComparisonType.Different;
						return comp;
					}
					else if ((DateTime.Compare(period1.startDate.Date, period2.startDate.Date) == 0)
						&& (DateTime.Compare(period1.endDate.Date, period2.endDate.Date) == 0))
					{
						comp = ComparisonType.Equality;
						return comp;
					}

					// The result is positive when the requested period starts later, which gives
					// PostStart.
					int result = DateTime.Compare(period2.startDate.Date, period1.startDate.Date);

					if (result > 0)
					{
						comp |= ComparisonType.PostStart;
					}
					else if (result == 0)
					{
						comp |= ComparisonType.StartEquality;
					}
					else
					{
						comp |= ComparisonType.PreStart;
					}

					// The operands are in reverse order to the start comparison: positive means
					// the requested period ends earlier, which gives PreEnd.
					result = DateTime.Compare(period1.endDate.Date, period2.endDate.Date);

					if (result > 0)
					{
						comp |= ComparisonType.PreEnd;
					}
					else if (result == 0)
					{
						comp |= ComparisonType.EndEquality;
					}
					else
					{
						comp |= ComparisonType.PostEnd;
					}
				}
				catch (Exception ex)
				{
					Trace.WriteLine(ex.Message + Environment.NewLine, "Period - Compare");
				}

				return comp;
			}

			#region Property
			/// <summary>
			/// Period의 startDate 값 속성
			/// </summary>
			public SimpleDateTime StartDate
			{
				get { return this.startDate; }
				set { this.startDate = value; }
			}

			/// <summary>
			/// Period의 endDate 값
			/// </summary>
			public SimpleDateTime EndDate
			{
				get { return this.endDate; }
				set { this.endDate = value; }
			}
			#endregion
		}

		/// <summary>
		/// The combined members below are OR-ed from exactly one start bit and one end bit. Query's
		/// switch matches these combinations, so the bit values must stay distinct.
		/// </summary>
		[Flags]
		/// <summary>
		/// 두개의 Period를 비교했을시의 상관관계를 구별하기 위한Enum
		/// </summary>
		private enum ComparisonType
		{
			/// <summary>
			/// 정의되지 않은 상관관계
			/// </summary>
			None = 0,
			/// <summary>
			/// 두개의 Period가 굉장히 차이나는 상관관계
			/// </summary>
			Different = 1 << 0,
			/// <summary>
			/// 첫번째 Period의 startDate가 두번째 Period의 startDate 보다 과거일 경우
			/// </summary>
			PreStart = 1 << 1,
			/// <summary>
			/// 첫번째 Period의 endDate가 두번째 Period의 endDate 보다 과거일 경우.
			/// </summary>
			PreEnd = 1 << 2,
			/// <summary>
			/// 첫번째 Period의 startDate가 두번째 Period의 startDate 보다 과거일 경우
			/// </summary>
			PostStart = 1 << 3,
			/// <summary>
			/// 첫번째 Period의 endDate가 두번째 Period의 endDate 보다 과거일 경우
			/// </summary>
			PostEnd = 1 << 4,
			/// <summary>
			/// 첫번째 Period의 startDate가 두번째 Period의 startDate가 같을 경우
			/// </summary>
			StartEquality = 1 << 5,
			/// <summary>
			/// 첫번째 Period의 endDate가 두번째 Period의 endDate 가 같을 경우
			/// </summary>
			EndEquality = 1 << 6,
			/// <summary>
			/// 두개의 Period의 time이 같을 경우의 상관관계
			/// </summary>
			Equality = StartEquality | EndEquality,
			/// <summary>
			/// 첫번째 Period의 startDate가 과거이고, currentDate 또한 과거일 경우
			/// </summary>
			PreStartPreEnd = PreStart | PreEnd,
			/// <summary>
			/// 첫번째 Period의 startDate가 과거이고, currentDate는 미래일 경우
			/// </summary>
			PreStartPostEnd = PreStart | PostEnd,
			/// <summary>
			/// 첫번째 Period의 startDate가 미래이고, currentDate는 과거일 경우
			/// </summary>
			PostStartPreEnd = PostStart | PreEnd,
			/// <summary>
			/// 첫번째 Period의 startDate가 미래이고, currentDate또한 미래일 경우
			/// </summary>
			PostStartPostEnd = PostStart | PostEnd,
			/// <summary>
			/// 첫번째 Period의 startDate가 후번째 Period의 startDate가 같고, endDate는 과거인 경우
			/// </summary>
			StartEqualityPreEnd = StartEquality | PreEnd,
			/// <summary>
			/// 첫번째 Period의 startDate가 후번째 Period의 startDate가 같고, endDate는 미래인 경우
			/// </summary>
			StartEqualityPostEnd = StartEquality | PostEnd,
			/// <summary>
			/// 첫번째 Period의 startDate가 과거 이고, endDate는 후번째 Period의 endDate가 같은 경우
			/// </summary>
			PreStartEndEquality = PreStart | EndEquality,
			/// <summary>
			/// 첫번째 Period의 startDate가 미래 이고, endDate는 후번째 Period의 endDate가 같은 경우
			/// </summary>
			PostStartEndEquality = PostStart | EndEquality
		}
        #endregion
	}
}
