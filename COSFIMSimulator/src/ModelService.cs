/*
 * Runs an external simulation model for a river set and merges its output into the rivers' hourly
 * DataSets. Before a run, a helper saves the river state it will change and loads the model's
 * input files (outerrel.dat, OPT, alpha and parameter files) into the river. It puts the saved
 * values back after the process exits. A ResultManager then copies the current hour's results from
 * the workspace output files into the DataSet row and rewrites the DAT file, and for HOptionData
 * the DAM file. Run covers the current data, RunDownStream every dam plus HData, and
 * UpDateOuterrel refreshes outerrel.dat from the OUT file, each under a lock on the service
 * instance.
 */
using System;
using System.IO;
using System.Data;
using System.Diagnostics;

using DRARODOR;
using DRARODOR.Data;

using COSFIM;
using COSFIM.Data;
using COSFIM.IO;
using COSFIM.IO.SPEC;
using COSFIM.Provider;

using COSFIMSimulator.Data;

using StreamReader = DRARODOR.IO.StreamReader;
using StreamWriter = DRARODOR.IO.StreamWriter;


namespace COSFIMSimulator
{
	class ModelService
	{		
		#region ModelServiceHelper

		/// <summary>
		/// One helper serves one data object. BackUp must come first, since Restore puts back only
		/// what BackUp saved and what ReadServiceData actually replaced.
		/// </summary>
		private class ModelServiceHelper
		{
			private Outerrel outerrel;
			private Forecasting forecasting;
			private double[] baseFlow;
			private double[] alpha;
			private double[][] parameter;
			private ChannelTraceMethod channelTraceMethod;
			private ValidityRainfall validityRainfall;
			private CaseStudy caseStudy;
			private SimpleDateTime currentTime;
			private bool isUnityPart;

			/// <summary>
			/// These stay null when the file was missing or unreadable; Restore checks them so that
			/// outerrel and parameters are put back only when they were replaced.
			/// </summary>
			private Parameter readParameter = null;
			private Outerrel readOuterrel = null;

			private ImitationMode mode;
			
			public void BackUp(River river)
			{
				this.forecasting = river.Forecasting;
				this.isUnityPart = river.IsUnityPart;
				this.mode = river.Parent.NData.Mode;
				//				
				this.outerrel = river.Outerrel;				
				this.baseFlow = river.CurrentData.BaseFlow;
				this.alpha = river.CurrentData.Alpha;
				this.parameter = river.CurrentData.Parameter;
				// OptionData keeps its case study in pattern slot 1, which ReadServiceData swaps
				// for a new CaseStudy. Other data instead save HData's rainfall validity and
				// channel tracing, which the parameter file can replace.
				if (river.CurrentData is OptionData)
				{
					DischargePatternData pattern = (river.CurrentData as OptionData).DischargePatternObj; // 예측유출 itself
					this.caseStudy = pattern[1] as CaseStudy;
				}
				else
				{
					this.validityRainfall = river.HData.ValidityRainfall;
					this.channelTraceMethod = river.HData.ChannelTraceMethod;
				}
				//
				this.currentTime = new SimpleDateTime(river.CurrentTime);
				//
				try
				{
					ReadServiceData(river);
				}
				catch
				{
					// If loading the input files fails partway, the saved state is put back before
					// the exception goes on to the caller.
					Restore(river);
					throw;
				}
			}
			
			public void Restore(River river)
			{
				river.Forecasting = this.forecasting;
				river.IsUnityPart = this.isUnityPart;
				river.Parent.NData.Mode = this.mode;
				// 
				if (readOuterrel != null)
				{
					// 원본 outerrel형 변수에 원상복구
					river.Outerrel = this.outerrel;
				}
				//
				if (river.CurrentData is OptionData)
				{
					DischargePatternData pattern = (river.CurrentData as OptionData).DischargePatternObj;
					pattern[1] = caseStudy;
				}
				//
				river.CurrentData.BaseFlow = this.baseFlow;
				// A null saved alpha is not written back, so the Alpha setter is never called with
				// null here.
				if (this.alpha != null)
				{
					river.CurrentData.Alpha = this.alpha;
				}
				if (readParameter != null)
				{
					river.CurrentData.Parameter = this.parameter;
					if (river.CurrentData is HOptionData)
					{
						river.HData.ValidityRainfall = this.validityRainfall;
						river.HData.ChannelTraceMethod = this.channelTraceMethod;
					}
				}
                
			}

			
            /// <summary>
            /// 외부에서 입력받은 하도구간만 불러오기
            /// </summary>
            /// <param name="river"></param>
            /// <returns></returns>
            public Outerrel ReadOuterrel(River river)
            {
                string outerrelFilename = Path.Combine(Define.ApplicationData, "outerrel.dat");
                try
                {
                    // Parses into a clone, so the river's own Outerrel is untouched. Any exception
                    // is traced and yields null, which callers treat as no external reach data.
                    Outerrel outer = river.Outerrel.Clone();
                    outer.Parse(StreamReader.Open(outerrelFilename).ReadLines());
                    return outer;
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.StackTrace, e.Message);
                }
                return null;
            }


			public Parameter ReadParameter(BaseOptionData data)
			{
				string parameterFilename = Path.Combine(Define.ApplicationData, data.FileCode + "MF.PAR");
				// A missing file yields null without a trace, and a parse failure yields null
				// after a trace. GetParameter picks the set for the data's current date.
				if (!File.Exists(parameterFilename))
				{
					return null;
				}
				try
				{
					ParameterList parameters = new ParameterList();
					parameters.Parase(StreamReader.Open(parameterFilename).ReadLines());
					return parameters.GetParameter(data.CurrentTime.Date);
				}
				catch (Exception e)
				{
					Trace.WriteLine(e.StackTrace, e.Message);
				}
				return null;
			}

			/// <summary>
			/// 입력파일 저장한 파일을 이용해서 Object객체를 생성한다.
			/// </summary>
			/// <param name="river"></param>
			private void ReadServiceData(River river)
			{
                readOuterrel = ReadOuterrel(river);
				if (readOuterrel != null)
				{
					river.Outerrel = readOuterrel; // 예측 유출 outerrel 인스턴스가 별개이다
				}

				//
				ForecastRainfall[] forecastRainfalls = null;
				if (river.CurrentData is OptionData)
				{
					OptionData optData = river.CurrentData as OptionData;
					// Copies are taken before the OPT file is parsed and later put back into the
					// list. Whatever parsing does to the clone, the river ends with the forecast
					// rainfall entries it held before.
					forecastRainfalls = new ForecastRainfall[optData.ForecastRainfall.Count];
					for (int i = 0; i < forecastRainfalls.Length; i++)
					{
						forecastRainfalls[i] = optData.ForecastRainfall[i].Clone();
					}
					DischargePatternData pattern = optData.DischargePatternObj;
					// 2009.09.09 - 케이스 스터디 및 예측유출 경계 조건 설정을 위해서
					pattern[1] = new CaseStudy();
				}


				// The OPT file is parsed into this clone, and of its values only BaseFlow is
				// copied back to the river.
				BaseOptionData tempData = river.CurrentData.Clone();

				this.ReadAlphaData(tempData);

				//read OPT File.
				tempData.Parse(StreamReader.Open(Path.Combine(
					Define.ApplicationData, tempData.FileCode + "MF.OPT")).ReadLines());
				Trace.Write("[Simulator.core\\Process\\ModelService.cs] ReadServiceData() ReadLines() : " + Path.Combine(Define.ApplicationData, tempData.FileCode + "MF.OPT"));
				// These river-wide values are overwritten here; Restore sets them back from what
				// BackUp saved.
				river.Forecasting = Forecasting.DamInflow;
				river.Parent.NData.Mode = ImitationMode.Forecast; 
				river.CurrentTime = this.currentTime;
				river.CurrentData.BaseFlow = tempData.BaseFlow;
				if (river.CurrentData is OptionData)
				{
					OptionData optData = river.CurrentData as OptionData;
					optData.ForecastRainfall.Clear();
					foreach (ForecastRainfall forecast in forecastRainfalls)
					{
						optData.ForecastRainfall.Add(forecast);
					}
				}
				// A null result leaves parameters and HData settings unchanged, and Restore then
				// skips them too.
				readParameter = ReadParameter(river.CurrentData);
				if (readParameter != null)
				{
					river.CurrentData.Parameter = readParameter.Value;
					if (river.CurrentData is HOptionData)
					{
						river.HData.ValidityRainfall = readParameter.ValidityRainfall;
						river.HData.ChannelTraceMethod = readParameter.ChannelTraceMethod;
					}
				}				
			}

			/// <summary>
			/// Alpha 정보를 읽어옮
			/// </summary>
			/// <param name="data"></param>
			private void ReadAlphaData(BaseOptionData data)
			{
				string alphaFilename = Path.Combine(Define.ApplicationData, data.FileCode + "ALPA.OPT");
				// Without an alpha file the clone keeps the alpha it was cloned with.
				if (File.Exists(alphaFilename))
				{
					data.AlphaData.Parse(StreamReader.Open(alphaFilename).ReadLines());
					data.Alpha = data.Alpha; // 호출함으로서 설정을 강제실행
				}
			}
		}
		#endregion

		#region ResultManager

		/// <summary>
		/// Copies the model output for the current hour from the workspace files into the river's
		/// DataSet, then rewrites the river's data files. OptionData reads GSB and OUT files; other
		/// data read GRP and PDAMOP.OU2 files.
		/// </summary>
		public class ResultManager
		{
			public void Invoke(River river)
			{
				string wrkspacePath = Path.Combine(Define.ApplicationData, "WRKSPACE");
				//
				DataSet ds = river.CurrentData.Period.DataSet;
				// 모형 결과를 쓸 다음 시각의 행은 수위와 댐 표에만 잇는다: 강우는 그 시각이 되어야 들어온다 (SimulProcess.OnQuery).
				SimulProcess.Extend(ds, (int)(river.CurrentTime.Date - river.StartTime.Date).TotalHours + 2, 1);
				if (river.CurrentData is OptionData)
				{
					ReadOut(ds, river.CurrentData, wrkspacePath);
				}
				else
				{
					ReadHnOut(ds, river.CurrentData, wrkspacePath);
				}
				// Runs after the results are merged, so the DAT file includes the hour just
				// simulated.
				WriteDataFile(river.CurrentData);
			}
			// 입출력 결과를 서비스가 실행되는 실행파일이있는 폴더에 DAT파일로 자동으로 쓰게된다.
			public static void WriteDataFile(BaseOptionData data)
			{
				DataWriter writer = new DataWriter(Path.Combine(Define.ApplicationData, data.FileCode + "MF.DAT"), data.StartTime, data.EndTime);
				// 현재 시각 뒤로는 시나리오 자료를 이어 써, 이어하기와 연계댐이 끝 시각까지 읽는다.
				DataSet dataSet = SimulProcess.Extend(data.Period.DataSet.Copy(), int.MaxValue, 0);
				// Both writers get the same extended copy, so the DAT and DAM files are written
				// from identical rows, and Period.DataSet itself is not handed to Extend here.
				writer.DataSet = dataSet;
				writer.Write();

				if (data is HOptionData)
				{
					DamWriter damWriter = new DamWriter(Path.Combine(Define.ApplicationData, data.FileCode + "MF.DAM"), data.StartTime, data.EndTime);
					damWriter.DataSet = dataSet;
					damWriter.Write();
				}
			}


			private void ReadOut(DataSet ds, BaseOptionData data, string folderPath)
			{
				// Hour difference between the Date values of current and start time, plus one, as
				// in Run; e.g. 3 hours apart writes row 4.
				int index = (int)(data.CurrentTime.Date - data.StartTime.Date).TotalHours + 1;

				this.ReadWaterLevel(ds.Tables["수위관측소"], data, folderPath, index);

				this.ReadDam(ds.Tables[data.Name], data, folderPath, index);
			}


			private void ReadWaterLevel(DataTable table, BaseOptionData data, string folderPath, int index)
			{
				try
				{
					GsbReader gsb = new GsbReader(Path.Combine(folderPath, data.FileCode + "MF.GSB"));
					DataRow row = table.Rows[index];
					// Column 0 of the row is skipped. Column i+1 takes the first value of GSB
					// series i at the same row index; e.g. the third column gets gsb[1][index][0].
					int count = table.Columns.Count - 1;

					for (int i = 0; i < count; i++)
					{
						if (i < row.ItemArray.Length)
						{
							row[i + 1] = gsb[i][index][0];
						}
					}
				}
				catch (Exception e)
				{
					// Every failure inside the try, opening the GSB file included, surfaces as a
					// SimulException.
					throw new SimulException("GSB 파일의 데이터 인덱스 오류 입니다.", e);
				}
			}

			/// <summary>
			/// OUT파일을 읽어서 댐유입량을 추출한다.
			/// </summary>
			/// <param name="table">DataTable : 일반다목적댐</param>
			/// <param name="data"></param>
			/// <param name="folderPath"></param>
			/// <param name="index"></param>
			private void ReadDam(DataTable table, BaseOptionData data, string folderPath, int index)
			{
				OutReader outReader = new OutReader(Path.Combine(folderPath, data.FileCode + "MF.OUT"));
				// The DAM.SPEC entry for this dam chooses where OUT value 6 goes: discharge type 3
				// writes it to column 6, and any other type writes it to column 4.
				DamSPECReader damSpecReader = new DamSPECReader("C:\\COSFIM\\GUI\\DAM.SPEC");
				int storageColumn = damSpecReader[data.Name].DischargeType != 3 ? 4 : 6;
				DataRow row = table.Rows[index];
				// Both readers are created before the try, so only failures in reading values are
				// wrapped in SimulException.
				try
				{
					//total dischage idex
					row[1] = outReader[0][index][4];
					//release flow
					row[2] = outReader[0][index][5];
					//res index
					row[storageColumn] = outReader[0][index][6];
				}
				catch (Exception e)
				{
					throw new SimulException("OUT 파일의 데이터 인덱스 오류 입니다.", e);
				}
			}

			private void ReadHnOut(DataSet ds, BaseOptionData data, string folderPath)
			{
				int index = (int)(data.CurrentTime.Date - data.StartTime.Date).TotalHours + 1;

				this.ReadHnWaterLevel(ds.Tables["수위관측소"], data, folderPath, index);

				this.ReadPowerDam(ds, data, folderPath, index);
			}

			private void ReadHnWaterLevel(DataTable table, BaseOptionData data, string folderPath, int index)
			{
				try
				{
					HnGrpReader grp = new HnGrpReader(Path.Combine(folderPath, data.FileCode + "MF.GRP"));
					DataRow row = table.Rows[index];
					int count = table.Columns.Count - 1;

					for (int i = 0; i < count; i++)
					{
						if (i < row.ItemArray.Length)
						{
							// Unlike the GSB case, every level comes from GRP series 1, one value
							// per column: column i+1 gets grp[1][index][i].
							row[i + 1] = grp[1][index][i];
						}
					}
				}
				catch (Exception e)
				{
					throw new SimulException("GRP파일의 데이터 인덱스 오류 입니다.", e);
				}
			}

			private void ReadPowerDam(DataSet ds, BaseOptionData data, string folderPath, int index)
			{
				HNPDAMOPReader pdamop = new HNPDAMOPReader(Path.Combine(folderPath, data.FileCode + "PDAMOP.OU2"));
				try
				{
					// Each table from position 2 onward reads its own block of five values
					// starting at (j - 2) * 5. E.g. table 3 puts values 5, 7 and 8 into columns 1
					// to 3 and skips 6.
					for (int j = 2; j < ds.Tables.Count; j++)
					{
						DataTable table = ds.Tables[j];
						DataRow row = table.Rows[index];
						row[1] = pdamop[0][index][(j - 2) * 5];
						row[2] = pdamop[0][index][(j - 2) * 5 + 2];
						row[3] = pdamop[0][index][(j - 2) * 5 + 3]; //+1번째는 저수위
					}
				}
				catch (Exception e)
				{
					throw new SimulException("PDAMOP.OU2 파일의 데이터 인덱스 오류 입니다.", e);
				}
			}
		}
		#endregion


		#region fields
		/// <summary>
		/// A single process object is reused by every run; the constructor fixes its arguments and
		/// window settings once.
		/// </summary>
		private SimulProcess simul;
		private RiverSet riverSet;
		#endregion

		#region constructor
		public ModelService(RiverSet riverSet, BaseProvider connector)
		{
			this.riverSet = riverSet;
			this.simul = new SimulProcess(Path.Combine(Define.ApplicationData, "WRKSPACE") + @"\", riverSet, connector);
			// The external model receives the data folder path, ending in a backslash, as one quoted
			// argument; the doubled backslash keeps the closing quote from being escaped.
			this.simul.StartInfo.Arguments = string.Format("\"{0}\\\\\"", Define.ApplicationData);
			this.simul.StartInfo.CreateNoWindow = true;
			this.simul.StartInfo.ErrorDialog = false;
			this.simul.EnableRaisingEvents = false;
			this.simul.StartInfo.UseShellExecute = false;
		}

		#endregion

		#region method

		/// <summary>
		/// 모의실행 OPTFILE로 입력되는
		/// </summary>
		public void Run()
		{
			lock (this)
			{
				try
				{
					#region 실행유무 판별
					// Returns without running when this index equals TotalHour, i.e. the current
					// time already sits on the last row; e.g. TotalHour 48 with 47 hours elapsed.
					int index = (int)(riverSet.CurrentRiver.CurrentTime.Date - riverSet.CurrentRiver.StartTime.Date).TotalHours + 1;
					if (riverSet.CurrentRiver.TotalHour == index)
					{
						return;
					}
					#endregion

					ModelServiceHelper helper = new ModelServiceHelper();
					helper.BackUp(riverSet.CurrentRiver);					
					try
					{
						// Process failures are only traced, so the saved state is still restored
						// and whatever the workspace files hold is still read.
						this.simul.Run();
						this.simul.WaitForExit();
					}
					catch (Exception e)
					{
						Trace.WriteLine(e.StackTrace, e.Message);
					}

					//
					// 상태값들 다시 원상복구
					helper.Restore(riverSet.CurrentRiver);

					ResultManager manager = new ResultManager();
					manager.Invoke(riverSet.CurrentRiver);
				}
				catch (Exception e)
				{
					// Any failure, including a BackUp that already restored itself, ends as a
					// trace; the caller receives no exception.
					Trace.WriteLine(e.StackTrace, e.Message);
				}
			}
		}

		public void RunDownStream()
		{
			// The current data and mode are saved before the lock, and the finally block sets both
			// back however the run ends.
			COSFIM.Data.BaseOptionData cData = riverSet.CurrentRiver.CurrentData;
			ImitationMode mode = riverSet.NData.Mode;
			lock (this)
			{
				try
				{
					#region 실행유무 판별
					int index = (int)(riverSet.CurrentRiver.CurrentTime.Date - riverSet.CurrentRiver.StartTime.Date).TotalHours + 1;
					if (riverSet.CurrentRiver.TotalHour == index)
					{
						return;
					}
					#endregion
					// One helper per dam plus one for HData in the last slot; e.g. DamCount 2
					// gives helpers 0 and 1 for Data[0] and Data[1], and helper 2 for HData.
					int no = riverSet.CurrentRiver.DamCount + 1;
					ModelServiceHelper[] helper = new ModelServiceHelper[no];
					// backup;
					try
					{
						for (int i = 0; i < helper.Length-1; i++)
						{
							// BackUp acts on CurrentData, so CurrentData is switched to each dam's
							// data before its helper saves and loads it.
							riverSet.CurrentRiver.CurrentData = riverSet.CurrentRiver.Data[i] as BaseOptionData;
							helper[i] = new ModelServiceHelper();
							helper[i].BackUp(riverSet.CurrentRiver);
						}
						riverSet.CurrentRiver.CurrentData = riverSet.CurrentRiver.HData;
						helper[helper.Length - 1] = new ModelServiceHelper();
						helper[helper.Length - 1].BackUp(riverSet.CurrentRiver);
					}
					catch
					{
						// The dams backed up before the failing one are put back too, last first, so the
						// river-wide values end as helper[0] found them.
						for (int i = helper.Length - 1; i >= 0; i--)
						{
							if (helper[i] == null) continue;
							riverSet.CurrentRiver.CurrentData = i == helper.Length - 1 ? riverSet.CurrentRiver.HData : riverSet.CurrentRiver.Data[i] as BaseOptionData;
							helper[i].Restore(riverSet.CurrentRiver);
						}
						throw;
					}

					//3. 옵션입력으로 모의모드 변경
					riverSet.NData.Mode = ImitationMode.Input;
					try
					{
						this.simul.Run();
						this.simul.WaitForExit();
					}
					catch (Exception e)
					{
						Trace.WriteLine(e.StackTrace, e.Message);
					}
					//
					ResultManager manager = new ResultManager();
					// 결과값을 보존한 후 원상 복구
					for (int i = 1; i < helper.Length-1; i++)
					{
						// Each dam's data is made current before its Restore and Invoke, since
						// both act on CurrentData.
						riverSet.CurrentRiver.CurrentData = riverSet.CurrentRiver.Data[i] as BaseOptionData;
						helper[i].Restore(riverSet.CurrentRiver);
						manager.Invoke(riverSet.CurrentRiver);
					}
					riverSet.CurrentRiver.CurrentData = riverSet.CurrentRiver.HData;
					helper[helper.Length - 1].Restore(riverSet.CurrentRiver);
					manager.Invoke(riverSet.CurrentRiver);
					//
					riverSet.CurrentRiver.CurrentData = riverSet.CurrentRiver.Data[0] as BaseOptionData;
					// Helper 0 is restored last because every Restore also rewrites river-wide
					// values such as Forecasting, IsUnityPart, mode and Outerrel. Helper 0 saved
					// them before any input file had been loaded, so ending with it leaves them as
					// they were before the run.
					helper[0].Restore(riverSet.CurrentRiver);
					manager.Invoke(riverSet.CurrentRiver);
				}
				catch (Exception e)
				{
					Trace.WriteLine(e.StackTrace, e.Message);
				}
				finally
				{
					riverSet.CurrentRiver.CurrentData = cData;
					riverSet.NData.Mode = mode;
				}
			}
		}

		/// <summary>
		/// 2008.11.10 - 모델서비스 클래스가 후에 OptionData 클래스에 사용될 수도 있으므로 
		/// 읽기전용으로만 구현한 것
		/// 2009.10.22 - 댐 유입량 산정에 하도객체를 쓰지 않고 입력의 것을 쓰도록 수정
		/// </summary>
		public void UpDateOuterrel()
		{
			// Shares the instance lock with Run and RunDownStream, so on this instance
			// outerrel.dat is not rewritten while either of them runs.
			lock (this)
			{
				ModelServiceHelper helper = new ModelServiceHelper();
				Outerrel outErrel = helper.ReadOuterrel(riverSet.CurrentRiver);				
				// Nothing happens when outerrel.dat cannot be read or the current data is not
				// OptionData.
				if (outErrel != null && riverSet.CurrentRiver.CurrentData is OptionData)
				{
					Outerrel orgErrel = riverSet.CurrentRiver.Outerrel;					

					// The file's reach data replaces the river's own only until it is written out;
					// orgErrel is put back afterwards.
					riverSet.CurrentRiver.Outerrel = outErrel;

					OptionData data = riverSet.CurrentRiver.CurrentData as OptionData;
					OuterrelData oD = data.OuterrelData;
					OutReader outReader = new OutReader(Path.Combine("C:\\COSFIM\\WRKSPACE\\", riverSet.CurrentRiver.CurrentData.FileCode +  "MF.OUT"));
					// 70101050 유출량 [5]  유입량 [6]
					// 70104020 유입량 [5] 방류량 [6] 가능
					try
					{
						// Row i of the OuterrelData takes OUT series 0, row i, values 5 and 6, for
						// as many rows as the OuterrelData holds.
						for (int i = 0; i < oD.Count; ++i)
						{
							oD[i][0] = outReader[0][i][5];
							oD[i][1] = outReader[0][i][6];
						}
					}
					catch (Exception e)
					{
						throw new SimulException("OUT 파일의 데이터 인덱스 오류 입니다.", e);
					}

					// 2009.10.07 - Outerrel정보 파일출력
					string path = Path.Combine(Define.ApplicationData, "outerrel.dat");
					// The swapped-in Outerrel's text is written to outerrel.dat, the file that
					// ReadOuterrel later parses.
					TextStreamWriter writer = StreamWriter.Open(path);

					writer.Write(riverSet.CurrentRiver.Outerrel.ToString());
					riverSet.CurrentRiver.Outerrel = orgErrel;// 원 상태 복귀


				}
			}
		}
		#endregion
	}
}
