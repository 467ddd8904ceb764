/*
 * Holds the option settings for the downstream area and converts them to and from the line-based
 * option file. Parse walks the lines with one shared indexer through ValidateHelper. It fills this
 * object and also writes times and flags onto the parent River. It then searches the rest of the
 * file for the optional #Fsa#, #OUTERIN and #ESP sections, and ToString writes the same fields
 * back in the same order. ReLoad rebuilds a correctly sized temporary instance and keeps existing
 * values where the new sizes allow. Setting ValidityRainfall or ChannelTraceMethod through their
 * properties raises ParameterTypeChanged.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DRARODOR;
using Exception = System.Exception;
using DRARODOR.Data;
using COSFIM.IO.SPEC;

namespace COSFIM.Data
{
	/// <summary>	
	/// 하류 권역 옵션 데이타 클래스입니다.
	/// </summary>
	public class HOptionData : BaseOptionData
	{
		#region Field

		/// <summary>
		/// Raised only by the ValidityRainfall and ChannelTraceMethod setters; Parse and CopyTo
		/// assign the fields directly and do not raise it.
		/// </summary>
		public event EventHandler ParameterTypeChanged;

		/// <summary>
		/// One flag per dam; its length decides how many Y/N tokens Parse reads after the times on
		/// the first line.
		/// </summary>
		private bool[] isZeroDischarge;
		/// <summary>
		/// One collection per name in hnDamList, in the same order.
		/// </summary>
		private ForecastRainfallCollection[] forecastRainfall;
		private PowerDamData powerDam;
		private ValidityRainfall validityRainfall = ValidityRainfall.F1_Rsa;
		private ChannelTraceMethod channelTraceMethod = ChannelTraceMethod.저류함수법;
		private bool isRainfallBureau = true;
		private List<string> hnDamList;

		#endregion

		/// <summary>
		/// damCount sizes isZeroDischarge and hnDamList.Count sizes forecastRainfall; the other
		/// counts and fileCode go to the base. Any failure, including a null hnDamList, is rethrown
		/// wrapped in a general Exception.
		/// </summary>
		public HOptionData(River parent, int middleAreaCount, int damCount, List<string> hnDamList, RORDamSpecData[] powDamArray, int smallBasicCount, int channelCount, string fileCode)
			: base(parent, middleAreaCount, smallBasicCount, channelCount, fileCode)
		{
			try
			{
				this.isZeroDischarge = new bool[damCount];
                this.hnDamList = hnDamList;
				this.forecastRainfall = new ForecastRainfallCollection[hnDamList.Count];

				for (int i = 0; i < this.forecastRainfall.Length; i++)
				{
					this.forecastRainfall[i] = new ForecastRainfallCollection(this.CurrentTime);
				}

				// The dam spec array passed in is handed to PowerDamData.
				this.powerDam = new PowerDamData(powDamArray);
			}
			catch (Exception e)
			{
				throw new Exception("하류 권역 데이터를 생성하는데 문제가 발생했습니다.", e);
			}
		}

		
		public override BaseOptionData Clone()
		{
			HOptionData data = null;

			// Only the values set below are carried over; flags, forecast rainfall, Parameter,
			// Description and BaseFlow keep what the constructor made.
			data = new HOptionData(this.Parent, this.Parameter.Length - 1, this.isZeroDischarge.Length, this.hnDamList, this.powerDam.DamArray, this.SmallBasinCount, this.ChannelCount, this.FileCode);
			data.Name = this.Name;
			data.Period = this.Period;
			data.WaterSystemCode = this.WaterSystemCode;
			// Replaces the PowerDamData the constructor built with a clone of this one.
			data.PowerDam = this.powerDam.Clone();
			data.OuterInData = this.OuterInData.Clone();
			data.IsOuterIn = this.IsOuterIn;
			data.ESPList = this.ESPList;

			return data;
		}

		/// <summary>
		/// Copies from srcData into this object. Arrays such as isZeroDischarge and
		/// forecastRainfall are assigned, not copied, so both objects share them afterwards. If
		/// srcData is not an HOptionData, the cast yields null and the first access throws.
		/// </summary>
		public override void CopyTo(BaseOptionData srcData)
		{
			HOptionData data = srcData as HOptionData;

			this.Parameter = data.Parameter;
			this.Description = data.Description;
			this.BaseFlow = data.BaseFlow;
			this.Fsa = data.Fsa;
			this.forecastRainfall = data.forecastRainfall;
			this.powerDam = data.powerDam;
			this.channelTraceMethod = data.channelTraceMethod;
			this.validityRainfall = data.validityRainfall;
			this.isRainfallBureau = data.isRainfallBureau;
			this.isZeroDischarge = data.isZeroDischarge;
			this.FluxCorrection = data.FluxCorrection;
            this.OuterInData = data.OuterInData;
            this.IsOuterIn = data.IsOuterIn;
            this.ESPList = data.ESPList;
		}

		internal override void ReLoad(params object[] objs)
		{
			// objs must follow the constructor order: middle-area count, dam count, name list, dam
			// spec array, small-basin count, channel count, file code.
			HOptionData temp = new HOptionData(this.Parent, Convert.ToInt32(objs[0]), Convert.ToInt32(objs[1]), objs[2] as List<string>, objs[3] as RORDamSpecData[], Convert.ToInt32(objs[4]), Convert.ToInt32(objs[5]), objs[6].ToString());

			this.ReLoad((BaseOptionData)temp);

			// Keeps old flags up to the shorter length. With 5 old and 3 new flags, the first 3
			// are kept; with 3 old and 5 new, three are copied and the last two stay false.
			for (int i = 0; i < this.isZeroDischarge.Length; i++)
			{
				if (temp.isZeroDischarge.Length - 1 < i)
				{
					break;
				}

				temp.isZeroDischarge[i] = this.isZeroDischarge[i];
			}

			this.isZeroDischarge = temp.isZeroDischarge;

			this.hnDamList = temp.hnDamList;
			// Resize keeps existing collections below the new length. New slots are null and are
			// filled below with a collection holding one ForecastRainfall, unlike the constructor,
			// which leaves them empty. Going from 2 to 4 names fills slots 2 and 3.
			Array.Resize(ref this.forecastRainfall, temp.hnDamList.Count);

			for (int i = 0; i < this.hnDamList.Count; i++)
			{
				if (this.forecastRainfall[i] == null)
				{
					this.forecastRainfall[i] = new ForecastRainfallCollection(this.CurrentTime);
					this.forecastRainfall[i].Add(new ForecastRainfall());
				}
			}

			// Nothing changes when this object has no Dam. If the new spec has no Dam, the
			// existing one is cleared.
			if (this.PowerDam.Dam != null)
			{
				if (temp.PowerDam.Dam != null)
					this.powerDam.ReLoad(temp.PowerDam);
				else
					this.powerDam.Dam = null;
			}
		}
			

		/// <summary>
		/// 문자열을 파싱하여 데이터를 설정합니다.
		/// </summary>
		/// <param name="lines">전체 데이터를 담고 있는 문자열 배열입니다.</param>
		public override void Parse(string[] lines)
		{
			try
			{
				int indexer = 0;

				try
				{
					string[] strBuffer = null;

					strBuffer = ValidateHelper.Validate(lines, ref indexer, 0);
					// The first line holds the forecasting code, the start year, start MMDDHH and
					// end MMDDHH, then the zero-discharge flags and an optional description.
					// Characters 0-1 are the month, 2-3 the day and 4-5 the hour.
					this.Parent.Forecasting = (Forecasting)Enum.Parse(typeof(Forecasting), strBuffer[0]);
					this.Parent.StartTime.Date = new DateTime(int.Parse(strBuffer[1]), int.Parse(strBuffer[2].Substring(0, 2)), int.Parse(strBuffer[2].Substring(2, 2)));
					this.Parent.StartTime.Date = this.Parent.StartTime.Date.AddHours(int.Parse(strBuffer[2].Substring(4, 2)));
					// The end time takes its year from the start time.
					this.Parent.EndTime.Date = new DateTime(this.Parent.StartTime.Year, int.Parse(strBuffer[3].Substring(0, 2)), int.Parse(strBuffer[3].Substring(2, 2)));
					this.Parent.EndTime = new SimpleDateTime(this.Parent.EndTime.Date.AddHours(int.Parse(strBuffer[3].Substring(4, 2))));

					for (int i = 0; i < this.isZeroDischarge.Length; i++)
					{
						this.isZeroDischarge[i] = (strBuffer[4 + i] == "Y") ? true : false;
					}

					// Any token after the flags starts the description. It is cut from the raw
					// line read just before the current indexer, from that token onward, so the
					// spacing inside the description is kept.
					if (strBuffer.Length > (4 + this.isZeroDischarge.Length))
					{
						this.Description = lines[indexer - 1].Substring(lines[indexer - 1].IndexOf(strBuffer[4 + this.isZeroDischarge.Length]));
						// The NewLine marker is turned back into real line breaks; ToString does
						// the reverse so the description stays on one file line.
						this.Description = this.Description.Replace(NewLine, System.Environment.NewLine);
					}

					// Four tokens: unity flag, rainfall method as an int, channel method as an
					// int, bureau flag. Any flag token other than "Y" reads as false.
					strBuffer = ValidateHelper.Validate(lines, ref indexer, 4);
					this.Parent.IsUnityPart = (strBuffer[0] == "Y") ? true : false;
					this.validityRainfall = (ValidityRainfall)int.Parse(strBuffer[1]);
					this.channelTraceMethod = (ChannelTraceMethod)int.Parse(strBuffer[2]);
					this.isRainfallBureau = (strBuffer[3] == "Y") ? true : false;


					//기준치 계산의 강우손실곡선수 : Csa 7개 + Cda 1개 = 8개
					for (int i = 0; i < this.Parameter.Length; i++)
					{
						// Each Parameter row comes from its own line; only as many tokens as the
						// row's length are used.
						strBuffer = ValidateHelper.Validate(lines, ref indexer, 8);

						for (int j = 0; j < this.Parameter[i].Length; j++)
						{
							this.Parameter[i][j] = double.Parse(strBuffer[j]);
						}
					}

					// Only the fifth token, minutes, is used from this line; it is added to the
					// start time already built from the first line.
					strBuffer = ValidateHelper.Validate(lines, ref indexer, 5);
					this.Parent.StartTime.Date = this.Parent.StartTime.Date.AddMinutes(int.Parse(strBuffer[4]));

					strBuffer = ValidateHelper.Validate(lines, ref indexer, 5);
					// The current time is built from year, month, day, hour and minute tokens.
					this.CurrentTime.Date = new DateTime(int.Parse(strBuffer[0]), int.Parse(strBuffer[1]), int.Parse(strBuffer[2]));
					this.CurrentTime.Date = this.CurrentTime.Date.AddHours(int.Parse(strBuffer[3])).AddMinutes(int.Parse(strBuffer[4]));

					// If the start falls after the current time, the current time is moved one
					// year forward. For example, a start in month 12 and a current time in month 1
					// of the same written year makes the current time land in the next year.
					if (this.Parent.StartTime.Date > this.CurrentTime.Date)
					{
						this.CurrentTime.Date = this.CurrentTime.Date.AddYears(1);
					}

					strBuffer = ValidateHelper.Validate(lines, ref indexer, 1);
					// "1" means true; any other token gives false, and ToString writes "2" for
					// false.
					this.Parent.IsRDS = (strBuffer[0] == "1") ? true : false;

					strBuffer = ValidateHelper.Validate(lines, ref indexer, 2);
					this.Parent.TotalHour = int.Parse(strBuffer[0]);
					this.Parent.TimeUnit = int.Parse(strBuffer[1]);

					// The values for BaseFlow[2] and up come first, and BaseFlow[0] and [1] are
					// the last two tokens. With length 5 and tokens t0..t4, this gives [2]=t0,
					// [3]=t1, [4]=t2, [0]=t3, [1]=t4.
					strBuffer = ValidateHelper.Validate(lines, ref indexer, this.BaseFlow.Length);

					for (int i = 2; i < this.BaseFlow.Length; i++)
					{
						this.BaseFlow[i] = double.Parse(strBuffer[i - 2]);
					}

					this.BaseFlow[0] = double.Parse(strBuffer[strBuffer.Length - 2]);
					this.BaseFlow[1] = double.Parse(strBuffer[strBuffer.Length - 1]);

					// Fresh collections ensure that entries from an earlier parse are not appended
					// to.
					for (int i = 0; i < this.forecastRainfall.Length; i++)
					{
						this.ForecastRainfall[i] = new ForecastRainfallCollection(this.CurrentTime);
					}

					for (int i = 0; i < this.forecastRainfall.Length; i++)
					{
						// One line per collection: a count, then 8 tokens per entry (rainfall,
						// duration, pattern, year, month, day, hour, minute). Entry j=1 uses
						// tokens 9 to 16.
						strBuffer = ValidateHelper.Validate(lines, ref indexer, 0);

						for (int j = 0; j < int.Parse(strBuffer[0]); j++)
						{
							this.forecastRainfall[i].Add();
							this.forecastRainfall[i][j].Rainfall = double.Parse(strBuffer[j * 8 + 1]);
							this.forecastRainfall[i][j].ContinuanceTime = double.Parse(strBuffer[j * 8 + 2]);
							this.forecastRainfall[i][j].Pattern = (ForecastRainfallPattern)int.Parse(strBuffer[j * 8 + 3]);
							this.forecastRainfall[i][j].Time = new SimpleDateTime(int.Parse(strBuffer[j * 8 + 4]), 1, 1, 1, 0);
							this.forecastRainfall[i][j].Time.Date = new DateTime(this.forecastRainfall[i][j].Time.Year, int.Parse(strBuffer[j * 8 + 5]), int.Parse(strBuffer[j * 8 + 6]));
							this.forecastRainfall[i][j].Time.Date = this.forecastRainfall[i][j].Time.Date.AddHours(int.Parse(strBuffer[j * 8 + 7])).AddMinutes(int.Parse(strBuffer[j * 8 + 8]));
						}
					}

					for (int i = 0; i < this.forecastRainfall.Length; i++)
					{
						// IsTime is set when there is more than one entry, or one entry whose time
						// differs from the collection's current time; otherwise it is left as the
						// constructor set it.
						if (this.ForecastRainfall[i].Count > 1)
						{
							this.ForecastRainfall[i].IsTime = true;
						}
						else if (this.ForecastRainfall[i].Count == 1)
						{
							if (this.ForecastRainfall[i][0].Time.Date != this.ForecastRainfall[i].CurrentTime.Date)
							{
								this.ForecastRainfall[i].IsTime = true;
							}
						}
					}

					if (this.PowerDam.Dam != null)
					{
						// The power dam block follows directly and advances the shared indexer.
						this.powerDam.Parse(lines, ref indexer);
					}

					// The optional sections are found by searching from indexer to the end of the
					// file. Each uses its own local index, so their order in the file does not
					// matter and indexer stays put.
					for (int i = indexer; i < lines.Length; i++)
					{
						if (lines[i].IndexOf("#Fsa#") > -1)
						{
							int fsaSearchIndexer = i + 1;

							strBuffer = ValidateHelper.Validate(lines, ref fsaSearchIndexer, this.Fsa.Length);

							for (int j = 0; j < strBuffer.Length; j++)
							{
								this.Fsa[j] = double.Parse(strBuffer[j]);
							}

							break;
						}
					}

					for (int i = indexer; i < lines.Length; i++)
					{
						if (lines[i].IndexOf("#OUTERIN") > -1)
						{
							int outerInIndexer = i + 1;
                            this.OuterInData.Parse(lines, ref outerInIndexer);
                            // IsOuterIn is only ever set to true here; when there is no marker, it
                            // keeps its previous value.
                            this.IsOuterIn = true;
							break;
						}
					}

					for (int i = indexer; i < lines.Length; i++)
					{
						if (lines[i].IndexOf("#ESP") > -1)
						{
							int espIndexer = i + 1;
							this.ESPList.Parse(lines, ref espIndexer);
							break;
						}
					}

					// FluxCorrection receives the whole file and finds its own part.
					this.FluxCorrection.Parse(lines);
				}
				catch (Exception e)
				{
					// Wraps any failure in IO.IOException with the indexer reached, so the caller
					// learns where in the file parsing stopped; the outer catch rethrows it
					// unchanged.
					throw new IO.IOException(e.Message, e, indexer);
				}

			}
			catch (Exception)
			{
				throw ;
			}
		}

		/// <summary>
		/// 하류 권역 데이타를 문자열로 변환합니다.
		/// </summary>
		/// <returns>문자열로 변환된 하류 권역 데이타입니다.</returns>
		public override string ToString()
		{
			StringBuilder strBuilder = new StringBuilder(3072);

			try
			{
				// S is written as N; every other value goes through EnumName.Of.
				string forecasting = this.Forecasting == Forecasting.S ? Forecasting.N.ToString() : IO.EnumName.Of(this.Forecasting);

				strBuilder.Append(forecasting);
				strBuilder.Append(" ");
				// Times are padded to two digits each so Parse can split MMDDHH by position.
				strBuilder.AppendFormat("{0} {1} {2} ", this.StartTime.Year, this.StartTime.Month.ToString("00") + this.StartTime.Day.ToString("00") + this.StartTime.Hour.ToString("00"), this.EndTime.Month.ToString("00") + this.EndTime.Day.ToString("00") + this.EndTime.Hour.ToString("00"));

				for (int i = 0; i < this.isZeroDischarge.Length; i++)
				{
					strBuilder.Append((this.isZeroDischarge[i] == true) ? "Y" : "N");
					strBuilder.Append(" ");
				}

				// The description is always appended after a space, even when empty, with its line
				// breaks turned back into the NewLine marker.
				strBuilder.AppendLine(" " + this.Description.Replace(System.Environment.NewLine, NewLine));
				strBuilder.Append((this.IsUnityPart == true) ? "Y" : "N");
				strBuilder.Append(" ");
				strBuilder.AppendFormat("{0} {1} {2}\r\n", (int)this.validityRainfall, (int)this.channelTraceMethod, (this.isRainfallBureau == true) ? "Y" : "N");

				foreach (double[] parameters in this.Parameter)
				{
					for (int i = 0; i < parameters.Length; i++)
					{
						strBuilder.Append(parameters[i].ToString("0.00"));

						// Spaces go only after the first seven values, so an 8-value row has no
						// trailing space.
						if (i < 7)
						{
							strBuilder.Append(" ");
						}
					}

					strBuilder.AppendLine();
				}

				// The full start time is written, but Parse reads only its minute token from this
				// line.
				strBuilder.AppendFormat("{0} {1} {2} {3} {4}\r\n", this.StartTime.Year, this.StartTime.Month.ToString("00"), this.StartTime.Day.ToString("00"), this.StartTime.Hour.ToString("00"), this.StartTime.Minute.ToString("00"));
				strBuilder.AppendFormat("{0} {1} {2} {3} {4}\r\n", this.CurrentTime.Year, this.CurrentTime.Month.ToString("00"), this.CurrentTime.Day.ToString("00"), this.CurrentTime.Hour.ToString("00"), this.CurrentTime.Minute.ToString("00"));
				strBuilder.Append((this.IsRDS) ? "1" : "2");
				strBuilder.AppendLine();
				strBuilder.AppendFormat("{0} {1}\r\n", this.TotalHour, this.TimeUnit);

				for (int i = 2; i < this.BaseFlow.Length; i++)
				{
					// The custom format "0.000 " includes the trailing space, so each value is
					// followed by one; indexes 2 and up come first, matching Parse.
					strBuilder.Append(this.BaseFlow[i].ToString("0.000 "));
				}

				for (int i = 0; i < 2; i++)
				{
					strBuilder.Append(this.BaseFlow[i].ToString("0.000"));

					if (i == 0)
					{
						strBuilder.Append(" ");
					}
				}
				
				strBuilder.AppendLine();

				foreach (ForecastRainfallCollection frc in this.ForecastRainfall)
				{
					strBuilder.Append(frc.ToString());
				}

				if (this.PowerDam.Dam != null)
				{
					strBuilder.Append(this.powerDam);
				}

				// Each optional section is preceded by two line breaks; Parse finds it by its
				// marker, not by position.
				if (this.IsFsa == true)
				{
					strBuilder.AppendLine();
					strBuilder.AppendLine();
					strBuilder.Append("#Fsa#");
					strBuilder.AppendLine();

					for (int i = 0; i < this.Fsa.Length; i++)
					{
						strBuilder.Append(this.Fsa[i].ToString("0.00"));

						if (i < this.Fsa.Length - 1)
						{
							strBuilder.Append(" ");
						}
					}
				}

                if (this.FluxCorrection.Count > 0)
                {
                    strBuilder.AppendLine();
                    strBuilder.AppendLine();
                    strBuilder.Append(this.FluxCorrection);
                }
                //외부입력이 옵션상 사용가능하고 파일의 내용이 1개이상 있는경우 파일에 설정되도록 함.
                if (this.IsOuterIn)
                {
                    // The OUTERIN section is written only when the option is on and at least one
                    // entry has data.
                    bool isNonEmptyOuterInData = false;
                    foreach (OuterInData outerInData in this.OuterInData)
                    {
                        if (outerInData.Count > 0)
                        {
                            isNonEmptyOuterInData = true;
                            break;
                        }
                    }

                    if (isNonEmptyOuterInData)
                    {
                        strBuilder.AppendLine();
                        strBuilder.AppendLine();
                        strBuilder.AppendLine("#OUTERIN");
                        strBuilder.Append(this.OuterInData);
                    }
                }
                // The ESP list is written only when EnableForecastingN is true.
                if (this.EnableForecastingN)
                {
                    strBuilder.AppendLine();
                    strBuilder.AppendLine();
                    strBuilder.Append(this.ESPList);
                }
            }
			catch (Exception e)
			{
				throw new Exception("하류 권역 데이터를 문자열로 변환 하는데 문제가 발생 했습니다.", e);
			}

			return strBuilder.ToString();
		}

		protected virtual void OnParameterTypeChanged(EventArgs e)
		{
			if (this.ParameterTypeChanged != null)
			{
				this.ParameterTypeChanged(this, e);
			}
		}

		#region Property
		/// <summary>
		/// The setter replaces the array without checking its length against the dam count.
		/// </summary>
		public bool[] IsZeroDischarge
		{
			get
			{
				return this.isZeroDischarge;
			}

			set
			{
				this.isZeroDischarge = value;
			}
		}


		/// <summary>
		/// 사용자가 설정한 강우입력방식 형식.
		/// </summary>
		public ValidityRainfall ValidityRainfall
		{
			get
			{
				return this.validityRainfall;
			}

			// Raises ParameterTypeChanged on every set, even when the value is unchanged.
			set
			{
				this.validityRainfall = value;
				this.OnParameterTypeChanged(EventArgs.Empty);
			}
		}

		public ChannelTraceMethod ChannelTraceMethod
		{
			get
			{
				return this.channelTraceMethod;
			}

			set
			{
				this.channelTraceMethod = value;
				this.OnParameterTypeChanged(EventArgs.Empty);
			}
		}

		public bool IsRainfallBureau
		{
			get
			{
				return this.isRainfallBureau;
			}

			set
			{
				this.isRainfallBureau = value;
			}
		}

		/// <summary>
		/// 하류 권역의 예측용 강우 값을 가지고 있는 ForecastRainfallCollection 배열이며 소댐수를 갖고 있습니다.(소댐 -> 보 -> 다목적 -> 발전 -> 홍수조절지 -> 하류 권역 이므로 보 + 다목적 + 발전 + 홍수조절지 + 1) 입니다.
		/// </summary>
		public ForecastRainfallCollection[] ForecastRainfall
		{
			get
			{
				return this.forecastRainfall;
			}

			set
			{
				this.forecastRainfall = value;
			}
		}

		/// <summary>
		/// 현재 시점의 발전 데이터입니다.
		/// </summary>
		public PowerDamData PowerDam
		{
			get
			{
				return this.powerDam;
			}

			set
			{
				this.powerDam = value;
			}
		}

		/// <summary>
		/// Returns the stored list itself, so changes through it affect this object.
		/// </summary>
		public List<string> DownStreamNameList
		{
			get
			{
				return this.hnDamList;
			}
		}
		#endregion
	}
}
