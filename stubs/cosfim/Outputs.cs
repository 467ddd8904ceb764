// Stand-in for the COSFIM engine (C:\COSFIM\BIN\cosfim.exe): the writers of its outputs, in the
// layouts the COSFIMIO readers parse: {FC}MF.OUT (OutReader / HnOutReader), CHA-Q.OUT
// (CHA_QReader), SUB-Q.OUT (SUB_QReader), CHANN1.OU (OuReader / HnOuReader), MF.GRP (HnGrpReader),
// MF.GSB (GsbReader), PDAMOP.OU1/OU2 (HNPDAMOPReader), MF.PLT (PltReader, PltDSSInfoReader,
// PltResultReader) and DAMINF.OUT (DamInfReader). Text is written with Encoding.Default, the
// encoding the readers use, so the Korean keywords match.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace COSFIM.Engine
{
    /// <summary>
    /// 결과 파일을 씁니다.
    /// </summary>
    internal static class Outputs
    {
        private const string Stars = "********************************************";
        private const string Dashes = "--------------------------------------------------------------------------------";

        /// <summary>
        /// 한 단위의 결과 파일을 모두 씁니다.
        /// </summary>
        public static void WriteAll(string folder, Result r)
        {
            string head = folder + r.Unit.FileCode;
            Write(head + "MF.OUT", MfOut(r));
            Write(head + "CHA-Q.OUT", ChaQ(r));
            Write(head + "SUB-Q.OUT", SubQ(r));
            Write(head + "CHANN1.OU", Chann1(r));
            Write(head + "MF.GRP", Grp(r));
            Write(head + "MF.GSB", Gsb(r));
            Write(head + "MF.PLT", Plt(r));
            if (!r.Unit.IsDam)
            {
                Write(head + "PDAMOP.OU1", PDamOp(r, true));
                Write(head + "PDAMOP.OU2", PDamOp(r, false));
            }
        }

        public static void Write(string path, string text)
        {
            File.WriteAllText(path, text, Encoding.Default);
        }

        private static string N(double value, string format)
        {
            if (double.IsNaN(value) || double.IsInfinity(value)) value = 0;
            return value.ToString(format, CultureInfo.InvariantCulture);
        }

        private static string Cell(double value, string format, int width)
        {
            return " " + N(value, format).PadLeft(width);
        }

        private static string Stamp(Result r, int step)
        {
            return r.Time(step).ToString("MMddHHmm", CultureInfo.InvariantCulture);
        }

        private static string Date(Result r, int step)
        {
            return step < 0 ? "00000000" : Stamp(r, step);
        }

        private static void Title(StringBuilder b, Result r, string what)
        {
            b.AppendLine(string.Format(" COSFIM {0} : {1} ({2}MF)", what, r.Unit.Name, r.Unit.FileCode));
            b.AppendLine(string.Format(" START {0:yyyy-MM-dd HH:mm}  CURRENT {1:yyyy-MM-dd HH:mm}  TIME UNIT {2} MIN  STEPS {3}  {4}",
                r.Option.Start, r.Option.Current, r.Option.TimeUnit, r.Steps, r.WithRelease ? "방류 포함" : "방류 없음"));
        }

        private static double Total(double[] values)
        {
            double sum = 0;
            foreach (double v in values) if (!double.IsNaN(v)) sum += v;
            return sum;
        }

        #region MF.OUT
        /// <summary>
        /// 댐: 시각, 강우, 유효우량, 관측유입, 계산유입, 수위, 발전, 수문, 총방류.
        /// 하류: 시각, 강우, 유효우량 | 수위관측소마다 관측유량, 계산유량 ("MEAN-" 뒤 "( MODIFIER" 다음부터 자료;
        /// HnOBSWlDrawGraph 가 짝의 앞을 관측, 뒤를 계산 유량으로 읽는다).
        /// </summary>
        private static string MfOut(Result r)
        {
            StringBuilder b = new StringBuilder();
            Title(b, r, "유출 계산 결과");
            b.AppendLine(string.Format(" BASIN AREA = {0} KM2   SUBBASINS = {1}   CHANNELS = {2}",
                N(r.Block.TotalArea, "0.0"), r.Block.Areas.Count, r.Block.ChannelCount));
            b.AppendLine(string.Format(" MEAN- AREAL RAINFALL = {0} MM   EFFECTIVE RAINFALL = {1} MM",
                N(Total(r.Rain), "0.0"), N(Total(r.Effective), "0.0")));
            if (r.Unit.IsDam)
            {
                int peak = Model.PeakStep(r.Outlet);
                b.AppendLine(string.Format(" PEAK INFLOW = {0} CMS AT {1}   MAX WL = {2} EL.M",
                    N(r.Outlet[peak], "0.00"), Stamp(r, peak), N(r.WaterLevel[Model.PeakStep(r.WaterLevel)], "0.00")));
                b.AppendLine("     TIME     RAIN  EF.RAIN   OBS.IN   CAL.IN       WL      GEN     GATE    TOTAL");
            }
            else
            {
                b.AppendLine(" PEAK OUTLET FLOW = " + N(r.Outlet[Model.PeakStep(r.Outlet)], "0.00") + " CMS");
                StringBuilder names = new StringBuilder("     TIME     RAIN  EF.RAIN |");
                foreach (string name in r.Block.WlStations) names.Append(" " + name + "(OBS.Q,CAL.Q)");
                b.AppendLine(names.ToString());
            }
            b.AppendLine(" ( MODIFIER = 1.00 )");
            b.AppendLine(Dashes);
            for (int t = 0; t < r.Steps; t++)
            {
                b.Append(" " + Stamp(r, t));
                b.Append(Cell(r.Rain[t], "0.0", 8)).Append(Cell(r.Effective[t], "0.0", 8));
                if (r.Unit.IsDam)
                {
                    b.Append(Cell(t <= r.Current ? r.ObsInflow[t] : 0, "0.00", 8));
                    b.Append(Cell(r.Outlet[t], "0.00", 8));
                    b.Append(Cell(r.WaterLevel[t], "0.00", 8));
                    b.Append(Cell(r.Generation[t], "0.00", 8));
                    b.Append(Cell(r.Gate[t], "0.00", 8));
                    b.Append(Cell(r.Release[t], "0.00", 8));
                }
                else
                {
                    b.Append(" |");
                    for (int k = 0; k < r.Block.WlStations.Count; k++)
                        b.Append(Cell(r.StationObsFlow[k][t], "0.00", 9)).Append(Cell(r.StationFlow[k][t], "0.00", 9));
                }
                b.AppendLine();
            }
            b.AppendLine(Dashes);
            return b.ToString();
        }
        #endregion

        #region CHA-Q.OUT, SUB-Q.OUT
        /// <summary>
        /// 하도 1..NCH 와 마지막 계열(유역 출구)마다 관측우량, 유효우량, 유량 세 값. 한 줄이 한 단계입니다.
        /// </summary>
        private static string ChaQ(Result r)
        {
            StringBuilder b = new StringBuilder();
            Title(b, r, "하도별 우량 및 유량");
            b.AppendLine(Stars);
            b.AppendLine(string.Format(" CHANNELS = {0}  (+ 유역 출구)", r.Block.ChannelCount));
            b.AppendLine(" 계열마다 관측우량(MM) 유효우량(MM) 유량(CMS)");
            b.AppendLine("  TIME  " + Series(r.Block.ChannelCount + 1));
            for (int t = 0; t < r.Steps; t++)
            {
                b.Append(Stamp(r, t));
                for (int c = 0; c < r.Block.ChannelCount; c++)
                    Triple(b, ChannelRain(r, c, t, false), ChannelRain(r, c, t, true), r.ChannelOut[c][t]);
                Triple(b, r.Rain[t], r.Effective[t], r.Outlet[t]);
                b.AppendLine();
            }
            b.AppendLine(Dashes);
            b.AppendLine(" END");
            return b.ToString();
        }

        /// <summary>
        /// 소유역마다 관측우량, 유효우량, 유입량 세 값. 머리글 네 줄, 자료, "--" 줄로 끝납니다.
        /// </summary>
        private static string SubQ(Result r)
        {
            StringBuilder b = new StringBuilder();
            Title(b, r, "소유역별 우량 및 유출량");
            b.AppendLine(string.Format(" SUBBASINS = {0}", r.Block.Areas.Count));
            b.AppendLine("  TIME  " + Series(r.Block.Areas.Count));
            for (int t = 0; t < r.Steps; t++)
            {
                b.Append(Stamp(r, t));
                for (int s = 0; s < r.Block.Areas.Count; s++)
                    Triple(b, r.SubRain[s][t], r.SubEffective[s][t], r.SubFlow[s][t]);
                b.AppendLine();
            }
            b.AppendLine(Dashes);
            return b.ToString();
        }

        private static string Series(int count)
        {
            StringBuilder b = new StringBuilder();
            for (int i = 1; i <= count; i++) b.Append(string.Format("  [{0}] RAIN EFF Q", i));
            return b.ToString();
        }

        private static void Triple(StringBuilder b, double rain, double effective, double flow)
        {
            b.Append(Cell(rain, "0.0", 7)).Append(Cell(effective, "0.0", 7)).Append(Cell(flow, "0.00", 9));
        }

        /// <summary>
        /// 하도 c 로 드는 소유역들의 우량 (없으면 유역 평균)
        /// </summary>
        private static double ChannelRain(Result r, int channel, int t, bool effective)
        {
            double sum = 0, area = 0;
            for (int s = 0; s < r.Block.Areas.Count; s++)
            {
                if (r.Block.SubChannels[s] != channel + 1) continue;
                sum += (effective ? r.SubEffective[s][t] : r.SubRain[s][t]) * r.Block.Areas[s];
                area += r.Block.Areas[s];
            }
            return area > 0 ? sum / area : (effective ? r.Effective[t] : r.Rain[t]);
        }
        #endregion

        #region CHANN1.OU, MF.GRP, MF.GSB
        /// <summary>
        /// 하도마다 유입량, 유출량. 댐 유역은 앞 다섯 토큰(월 일 시 분 단계), 하류는 앞 두 토큰(시각 단계)이 머리입니다.
        /// 머리글 네 줄, 마지막 줄은 읽히지 않습니다.
        /// </summary>
        private static string Chann1(Result r)
        {
            StringBuilder b = new StringBuilder();
            Title(b, r, "하도 유입량 및 유출량");
            b.AppendLine(string.Format(" CHANNELS = {0}", r.Block.ChannelCount));
            b.AppendLine(r.Unit.IsDam ? " MO DA HR MI STEP  (IN, OUT) ..." : " TIME STEP  (IN, OUT) ...");
            for (int t = 0; t < r.Steps; t++)
            {
                DateTime time = r.Time(t);
                if (r.Unit.IsDam)
                    b.Append(string.Format(CultureInfo.InvariantCulture, " {0:MM} {0:dd} {0:HH} {0:mm} {1,4}", time, t + 1));
                else
                    b.Append(string.Format(CultureInfo.InvariantCulture, " {0} {1,4}", Stamp(r, t), t + 1));
                for (int c = 0; c < r.Block.ChannelCount; c++)
                    b.Append(Cell(r.ChannelIn[c][t], "0.00", 9)).Append(Cell(r.ChannelOut[c][t], "0.00", 9));
                b.AppendLine();
            }
            b.AppendLine(" END");
            return b.ToString();
        }

        /// <summary>
        /// 수위관측소마다 (관측수위, 관측유량) | (관측수위, 계산수위). 머리글 세 줄. 하류의 수위국 그래프와 조절효과
        /// (HnOBSWlDrawGraph, HnOBSWLEffectDrawGraph)가 뒤 표의 짝을 관측, 계산 수위로 읽는다.
        /// </summary>
        private static string Grp(Result r)
        {
            StringBuilder b = new StringBuilder();
            Title(b, r, "수위관측소 수위 및 유량");
            b.AppendLine("     TIME  관측(WL,Q) ... | 수위(관측,계산) ...  " + string.Join(" ", r.Block.WlStations.ToArray()));
            for (int t = 0; t < r.Steps; t++)
            {
                b.Append(" " + Stamp(r, t));
                for (int k = 0; k < r.Block.WlStations.Count; k++)
                    b.Append(Cell(r.StationObsLevel[k][t], "0.00", 8)).Append(Cell(r.StationObsFlow[k][t], "0.00", 9));
                b.Append(" |");
                for (int k = 0; k < r.Block.WlStations.Count; k++)
                    b.Append(Cell(r.StationObsLevel[k][t], "0.00", 8)).Append(Cell(r.StationLevel[k][t], "0.00", 8));
                b.AppendLine();
            }
            return b.ToString();
        }

        /// <summary>
        /// 머리글 세 줄, 수위관측소마다 "SUBBASIN ( 이름 ) 지배면적 = .. 총유출량 = .. 직접유출량 = .. 유출율 = .." 줄,
        /// 두 줄, 그리고 단계마다 시각, 관측수위, 계산수위, 우량, 관측유량, 계산유량.
        /// </summary>
        private static string Gsb(Result r)
        {
            StringBuilder b = new StringBuilder();
            Title(b, r, "수위관측소 지배 유역 유출");
            b.AppendLine(string.Format(" STATIONS = {0}", r.Block.WlStations.Count));
            double rain = Total(r.Rain), effective = Total(r.Effective);
            for (int k = 0; k < r.Block.WlStations.Count; k++)
            {
                double area = StationArea(r, k);
                b.AppendLine(string.Format(" SUBBASIN ( {0} ) 지배면적 = {1} 총유출량 = {2} 직접유출량 = {3} 유출율 = {4}",
                    r.Block.WlStations[k], N(area, "0.00"), N(rain, "0.00"), N(effective, "0.00"), N(rain > 0 ? effective / rain : 0, "0.000")));
                b.AppendLine("     TIME   OBS.WL   CAL.WL     RAIN    OBS.Q    CAL.Q");
                b.AppendLine(Dashes);
                for (int t = 0; t < r.Steps; t++)
                {
                    b.Append(" " + Stamp(r, t));
                    b.Append(Cell(r.StationObsLevel[k][t], "0.00", 8)).Append(Cell(r.StationLevel[k][t], "0.00", 8));
                    b.Append(Cell(r.Rain[t], "0.0", 8));
                    b.Append(Cell(r.StationObsFlow[k][t], "0.00", 8)).Append(Cell(r.StationFlow[k][t], "0.00", 8));
                    b.AppendLine();
                }
            }
            return b.ToString();
        }

        /// <summary>
        /// 관측소 하도까지 드는 소유역 면적의 합
        /// </summary>
        private static double StationArea(Result r, int station)
        {
            int channel = r.Block.WlChannels[station];
            if (channel < 1 || channel > r.Block.ChannelCount) return r.Block.TotalArea;
            double area = 0;
            for (int s = 0; s < r.Block.Areas.Count; s++)
                if (r.Block.SubChannels[s] >= 1 && r.Block.SubChannels[s] <= channel) area += r.Block.Areas[s];
            return area;
        }
        #endregion

        #region PDAMOP.OU1/OU2
        /// <summary>
        /// 발전보마다 수위, 유입량, 발전, 수문, 방류량 다섯 값. OU1 은 관측, OU2 는 계산입니다.
        /// 머리글 여섯 줄, 마지막 줄은 읽히지 않습니다.
        /// </summary>
        private static string PDamOp(Result r, bool observed)
        {
            StringBuilder b = new StringBuilder();
            Title(b, r, observed ? "발전보 운영 (관측)" : "발전보 운영 (계산)");
            StringBuilder names = new StringBuilder(" POWER DAMS :");
            foreach (RorDam dam in r.Unit.RorDams) names.Append(" " + dam.Name);
            b.AppendLine(names.ToString());
            b.AppendLine(" 발전보마다 수위(EL.M) 유입량 발전 수문 방류량(CMS)");
            b.AppendLine(Dashes);
            b.AppendLine("     TIME STEP ...");
            int last = observed ? r.Current : r.Steps - 1;
            for (int t = 0; t <= last; t++)
            {
                b.Append(string.Format(CultureInfo.InvariantCulture, " {0} {1,4}", Stamp(r, t), t + 1));
                for (int k = 0; k < r.Unit.RorDams.Count; k++)
                {
                    if (observed)
                    {
                        double outflow = r.PowerObsGeneration[k][t] + r.PowerObsGate[k][t];
                        b.Append(Cell(r.PowerObsLevel[k][t], "0.00", 8)).Append(Cell(outflow, "0.00", 9))
                         .Append(Cell(r.PowerObsGeneration[k][t], "0.00", 9)).Append(Cell(r.PowerObsGate[k][t], "0.00", 9))
                         .Append(Cell(outflow, "0.00", 9));
                    }
                    else
                    {
                        b.Append(Cell(r.PowerLevel[k][t], "0.00", 8)).Append(Cell(r.PowerInflow[k][t], "0.00", 9))
                         .Append(Cell(r.PowerGeneration[k][t], "0.00", 9)).Append(Cell(r.PowerGate[k][t], "0.00", 9))
                         .Append(Cell(r.PowerOutflow[k][t], "0.00", 9));
                    }
                }
                b.AppendLine();
            }
            b.AppendLine(" END");
            return b.ToString();
        }
        #endregion

        #region MF.PLT
        /// <summary>
        /// "=>" 머리 줄(넷째 토큰 "N,")로 시작하는 묶음: 소유역, 하도(+출구 한 줄), 댐(또는 하류 출구) 한 줄, 발전보.
        /// 뒤에 의사결정 지점 요약과 평가 점수가 붙습니다.
        /// </summary>
        private static string Plt(Result r)
        {
            StringBuilder b = new StringBuilder();
            Title(b, r, "요약 (PLT)");
            int subs = r.Block.Areas.Count, channels = r.Block.ChannelCount;

            b.AppendLine(string.Format(" => 소유역 결과 {0}, 개", subs));
            for (int s = 0; s < subs; s++)
                PltRow(b, r, s + 1, r.SubRain[s], r.SubEffective[s], null, r.SubFlow[s], r.SubFlow[s], 0, null);

            b.AppendLine(string.Format(" => 하도 결과 {0}, 개 (+ 유역 출구)", channels));
            for (int c = 0; c < channels; c++)
            {
                double[] level = null;
                for (int k = 0; k < r.Block.WlStations.Count; k++)
                    if (r.Block.WlChannels[k] == c + 1) level = r.StationLevel[k];
                int ror = 0;
                if (!r.Unit.IsDam)
                    for (int k = 0; k < r.Unit.RorDams.Count; k++)
                        if (r.PowerChannel[k] == c + 1 && ror == 0) ror = k + 1;
                // 발전보가 있는 하도의 줄(24 번 토큰)은 발전보의 줄이기도 하므로(PltDataCollection.GetPowDam) 그 수위를 적는다. 수위국이 같은 하도에 있으면 수위국 수위.
                if (level == null && ror > 0) level = r.PowerLevel[ror - 1];
                PltRow(b, r, c + 1, r.Rain, r.Effective, level, r.ChannelIn[c], r.ChannelOut[c], ror, null);
            }
            PltRow(b, r, channels + 1, r.Rain, r.Effective, null, r.Outlet, r.Outlet, 0, null);

            b.AppendLine(r.Unit.IsDam ? " => 댐 결과 1, 개" : " => 유역 출구 1, 개");
            if (r.Unit.IsDam)
                PltRow(b, r, 1, r.Rain, r.Effective, r.WaterLevel, r.Outlet, r.Release, 0, DamBlock(r));
            else
                PltRow(b, r, 1, r.Rain, r.Effective, null, r.Outlet, r.Outlet, 0, null);

            if (!r.Unit.IsDam && r.Unit.RorDams.Count > 0)
            {
                b.AppendLine(string.Format(" => 발전보 결과 {0}, 개", r.Unit.RorDams.Count));
                for (int k = 0; k < r.Unit.RorDams.Count; k++)
                    PltRow(b, r, k + 1, r.Rain, r.Effective, r.PowerLevel[k], r.PowerInflow[k], r.PowerOutflow[k], k + 1, null);
            }
            b.AppendLine();
            DssInfo(b, r);
            Scores(b, r);
            return b.ToString();
        }

        /// <summary>
        /// 0 번호, 1-6 관측/예측/추가 우량, 시작, 지속, 양상, 7-9 수위 현재/최대/시각, 10-14 유입 현재/관측/예측/최대/시각,
        /// 15-19 유출 같은 순서, 20-23 출력 최대/실제/비율/계수, 24 발전보 번호, 25-45 댐 자료.
        /// </summary>
        private static void PltRow(StringBuilder b, Result r, int number, double[] rain, double[] effective,
            double[] level, double[] inflow, double[] outflow, int ror, string damBlock)
        {
            int c = r.Current;
            double observed = 0, forecast = 0;
            int rainStart = -1, rainEnd = -1;
            for (int t = 0; t < r.Steps; t++)
            {
                if (t <= c) observed += rain[t]; else forecast += rain[t];
                if (rain[t] > 0) { if (rainStart < 0) rainStart = t; rainEnd = t; }
            }
            double duration = rainStart < 0 ? 0 : (rainEnd - rainStart + 1) * r.Option.TimeUnit / 60.0;
            List<string> w = new List<string>();
            w.Add(number.ToString());
            w.Add(N(observed, "0.0")); w.Add(N(forecast, "0.0")); w.Add(N(0, "0.0"));
            w.Add(Date(r, rainStart)); w.Add(N(duration, "0.0")); w.Add("4");
            int peakLevel = level != null ? Model.PeakStep(level) : -1;
            w.Add(N(level != null ? level[c] : 0, "0.00")); w.Add(N(level != null ? level[peakLevel] : 0, "0.00")); w.Add(Date(r, peakLevel));
            AddFlow(w, r, inflow);
            AddFlow(w, r, outflow);
            double peakIn = inflow[Model.PeakStep(inflow)], peakOut = outflow[Model.PeakStep(outflow)];
            w.Add(N(peakIn, "0.0")); w.Add(N(peakOut, "0.0"));
            w.Add(N(peakIn > 0 ? 100.0 * (peakIn - peakOut) / peakIn : 0, "0.0"));
            w.Add(N(Total(rain) > 0 ? Total(effective) / Total(rain) : 0, "0.000"));
            w.Add(ror.ToString());
            b.Append(" ").Append(string.Join(" ", w.ToArray()));
            if (damBlock != null) b.Append(" ").Append(damBlock);
            b.AppendLine();
        }

        private static void AddFlow(List<string> w, Result r, double[] flow)
        {
            int peak = Model.PeakStep(flow);
            double observedPeak = 0;
            for (int t = 0; t <= r.Current; t++) observedPeak = Math.Max(observedPeak, flow[t]);
            double forecastPeak = 0;
            for (int t = r.Current + 1; t < r.Steps; t++) forecastPeak = Math.Max(forecastPeak, flow[t]);
            w.Add(N(flow[r.Current], "0.0")); w.Add(N(observedPeak, "0.0")); w.Add(N(forecastPeak, "0.0"));
            w.Add(N(flow[peak], "0.0")); w.Add(Date(r, peak));
        }

        /// <summary>
        /// 토큰 25-45: 기저유량, 총유입, 총방류, 강우전 수위/시각, 방류전 수위/시각, 방류끝 수위/시각, 적용 유량/시각,
        /// 수문 유량, 홍수량, 홍수율, 이용률, 방류율, 하류 비율, 현재 발전/수문, 최대 발전/수문.
        /// </summary>
        private static string DamBlock(Result r)
        {
            Unit dam = r.Unit;
            int n = r.Steps, c = r.Current;
            double volumeIn = 0, volumeOut = 0;
            for (int t = 0; t < n; t++) { volumeIn += r.Outlet[t] * r.Dt / 1e6; volumeOut += r.Release[t] * r.Dt / 1e6; }
            int firstGate = -1, lastGate = -1;
            for (int t = 0; t < n; t++)
                if (r.Gate[t] > 0) { if (firstGate < 0) firstGate = t; lastGate = t; }
            int peakGate = Model.PeakStep(r.Gate), peakGen = Model.PeakStep(r.Generation);
            double floodSpace = Math.Max(1e-6, dam.PlanFlood - dam.FloodLimit);
            double maxLevel = r.WaterLevel[Model.PeakStep(r.WaterLevel)];
            List<string> w = new List<string>
            {
                N(r.Outlet[0], "0.0"), N(volumeIn, "0.000"), N(volumeOut, "0.000"),
                N(r.WaterLevel[0], "0.00"), Date(r, 0),
                N(firstGate < 0 ? r.WaterLevel[c] : r.WaterLevel[firstGate], "0.00"), Date(r, firstGate),
                N(lastGate < 0 ? r.WaterLevel[n - 1] : r.WaterLevel[lastGate], "0.00"), Date(r, lastGate),
                N(r.Release[c], "0.0"), Date(r, c),
                N(peakGate < 0 ? 0 : r.Gate[peakGate], "0.0"),
                N(maxLevel - dam.FloodLimit, "0.00"), N(100.0 * (maxLevel - dam.FloodLimit) / floodSpace, "0.0"),
                N(100.0 * (maxLevel - dam.LowWaterLevel) / Math.Max(1e-6, dam.AlwaysMax - dam.LowWaterLevel), "0.0"),
                N(volumeIn > 0 ? 100.0 * volumeOut / volumeIn : 0, "0.0"),
                N(dam.NoDamageFlow > 0 ? 100.0 * r.Release[Model.PeakStep(r.Release)] / dam.NoDamageFlow : 0, "0.0"),
                N(r.Generation[c], "0.0"), N(r.Gate[c], "0.0"),
                N(peakGen < 0 ? 0 : r.Generation[peakGen], "0.0"), N(peakGate < 0 ? 0 : r.Gate[peakGate], "0.0")
            };
            return string.Join(" ", w.ToArray());
        }

        /// <summary>
        /// 의사결정 지점(마지막 수위관측소, 없으면 유역 출구) 요약. PltDSSInfoReader 가 끝에서부터 토큰을 셉니다.
        /// </summary>
        private static void DssInfo(StringBuilder b, Result r)
        {
            int k = r.Block.WlStations.Count - 1;
            string name = k >= 0 ? r.Block.WlStations[k] : r.Unit.Name;
            double[] calcLevel = k >= 0 ? r.StationLevel[k] : (r.WaterLevel ?? new double[r.Steps]);
            double[] obsLevel = k >= 0 ? r.StationObsLevel[k] : (r.ObsWaterLevel ?? new double[r.Steps]);
            double[] calcFlow = k >= 0 ? r.StationFlow[k] : r.Outlet;
            double[] obsFlow = k >= 0 ? r.StationObsFlow[k] : (r.ObsInflow ?? new double[r.Steps]);
            int c = r.Current;
            double observedRain = 0;
            for (int t = 0; t <= c; t++) observedRain += r.Rain[t];
            int obsLevelPeak = Model.PeakStep(obsLevel), calcLevelPeak = Model.PeakStep(calcLevel);
            int obsFlowPeak = Model.PeakStep(obsFlow), calcFlowPeak = Model.PeakStep(calcFlow);
            b.AppendLine(string.Format(" 의사결정 지점 : {0} 코드 = {1}", name, r.Unit.DbCode));
            b.AppendLine(" 현재까지 강우량 (MM) = " + N(observedRain, "0.0"));
            b.AppendLine(" 현재 수위 (EL.M) = " + N(calcLevel[c], "0.00"));
            b.AppendLine(" 현재 유량 (CMS) = " + N(calcFlow[c], "0.00"));
            b.AppendLine(" 총강우량 (MM) = " + N(Total(r.Rain), "0.0"));
            b.AppendLine(" 최고수위 관측/계산 : " + N(Peak(obsLevel, obsLevelPeak), "0.00") + " / " + N(calcLevel[calcLevelPeak], "0.00"));
            b.AppendLine(" 발생시각 관측/계산 : " + Date(r, obsLevelPeak) + " / " + Date(r, calcLevelPeak));
            b.AppendLine(" 최대유량 관측/계산 : " + N(Peak(obsFlow, obsFlowPeak), "0.00") + " / " + N(calcFlow[calcFlowPeak], "0.00"));
            b.AppendLine(" 발생시각 관측/계산 : " + Date(r, obsFlowPeak) + " / " + Date(r, calcFlowPeak));
            b.AppendLine();
        }

        private static double Peak(double[] values, int step)
        {
            return step < 0 ? 0 : values[step];
        }

        /// <summary>
        /// 평가 점수: "점수" 줄, 한 줄 건너 "이름;비율;값;설명" 줄들, 점선으로 끝납니다.
        /// </summary>
        private static void Scores(StringBuilder b, Result r)
        {
            int k = r.Block.WlStations.Count - 1;
            double[] obs = k >= 0 ? r.StationObsFlow[k] : (r.ObsInflow ?? new double[r.Steps]);
            double[] calc = k >= 0 ? r.StationFlow[k] : r.Outlet;
            double obsPeak = 0, calcPeak = 0, obsVolume = 0, calcVolume = 0, error = 0;
            int count = 0;
            for (int t = 0; t <= r.Current; t++)
            {
                if (double.IsNaN(obs[t])) continue;
                obsPeak = Math.Max(obsPeak, obs[t]);
                calcPeak = Math.Max(calcPeak, calc[t]);
                obsVolume += obs[t];
                calcVolume += calc[t];
                error += (obs[t] - calc[t]) * (obs[t] - calc[t]);
                count++;
            }
            double rmse = count > 0 ? Math.Sqrt(error / count) : 0;
            b.AppendLine(" 평가 항목 점수");
            b.AppendLine(" 항목;비율(%);값;설명");
            b.AppendLine(string.Format(" 첨두유량;{0};{1};관측 대비 계산 첨두유량", N(obsPeak > 0 ? 100 * calcPeak / obsPeak : 0, "0.0"), N(calcPeak, "0.00")));
            b.AppendLine(string.Format(" 유출용적;{0};{1};관측 대비 계산 유출용적", N(obsVolume > 0 ? 100 * calcVolume / obsVolume : 0, "0.0"), N(calcVolume * r.Dt / 1e6, "0.000")));
            b.AppendLine(string.Format(" 평균제곱근오차;{0};{1};관측과 계산 유량의 차이", N(obsPeak > 0 ? 100 * rmse / obsPeak : 0, "0.0"), N(rmse, "0.00")));
            b.AppendLine(" " + Dashes);
        }
        #endregion

        #region DAMINF.OUT
        /// <summary>
        /// 하류의 DAMINF.OUT: 댐마다 "방류량 결정" 머리 줄(토큰 1 파일코드, 7-10 월 일 시 분, 12 단계, 15 "CP=지점",
        /// 18 목표 방류량, 20 무해유량), 열세 줄, 그리고 "**" 줄까지 시각과 열 값.
        /// </summary>
        public static string DamInf(Result downstream, Result downstreamZero, List<Result> dams)
        {
            StringBuilder b = new StringBuilder();
            Title(b, downstream, "댐별 방류 결정표");
            int c = downstream.Current;
            DateTime time = downstream.Time(c);
            string point = downstream.Block.WlStations.Count > 0 ? downstream.Block.WlStations[downstream.Block.WlStations.Count - 1] : downstream.Unit.Name;
            foreach (Result dam in dams)
            {
                double target = 0;
                for (int t = c; t < dam.Steps; t++) target = Math.Max(target, dam.Release[t]);
                b.AppendLine(string.Format(CultureInfo.InvariantCulture,
                    " == {0}MF 방류량 결정 시점 {1:yyyy} : {1:MM} {1:dd} {1:HH} {1:mm} DISCH= {2} 조절 지점 CP={3} 목표 방류량= {4} 무해유량= {5}",
                    dam.Unit.FileCode, time, c, point, N(target, "0.0"), N(dam.Unit.NoDamageFlow, "0.0")));
                b.AppendLine(string.Format(" 댐 정보 {0} 수위 {1} 유입 {2} 방류 {3}", dam.Unit.Name, N(dam.WaterLevel[c], "0.00"), N(dam.Outlet[c], "0.0"), N(dam.Release[c], "0.0")));
                b.AppendLine(string.Format(" 계획홍수위 {0} 상시만수위 {1} 제한수위 {2} 저수위 {3}", N(dam.Unit.PlanFlood, "0.00"), N(dam.Unit.AlwaysMax, "0.00"), N(dam.Unit.FloodLimit, "0.00"), N(dam.Unit.LowWaterLevel, "0.00")));
                b.AppendLine(string.Format(" 지배면적 {0} 강우량 {1} 유효우량 {2}", N(dam.Block.TotalArea, "0.0"), N(Total(dam.Rain), "0.0"), N(Total(dam.Effective), "0.0")));
                for (int i = 0; i < 9; i++)
                    b.AppendLine(string.Format(" 설명 {0} : 열 = 방류없는 하류유량 시간 여유 R1..R5 합계 댐방류", i + 1));
                b.AppendLine("  시각     CHQZERO    T   CPSPACE    R1    R2    R3    R4    R5    RT   DAMREL");
                for (int t = c; t < dam.Steps; t++)
                {
                    double zero = downstreamZero.Outlet[t];
                    double space = dam.Unit.NoDamageFlow - zero;
                    b.Append(" " + downstream.Time(t).ToString("MMddHHmm", CultureInfo.InvariantCulture));
                    b.Append(Cell(zero, "0.0", 9)).Append(Cell((t - c) * dam.Option.TimeUnit / 60.0, "0.0", 5)).Append(Cell(space, "0.0", 9));
                    double sum = 0;
                    for (int k = 1; k <= 5; k++)
                    {
                        double candidate = dam.Outlet[t] * k / 5.0;
                        sum += candidate;
                        b.Append(Cell(candidate, "0.0", 7));
                    }
                    b.Append(Cell(sum / 5.0, "0.0", 7)).Append(Cell(dam.Release[t], "0.0", 8));
                    b.AppendLine();
                }
                b.AppendLine(" " + Stars);
            }
            b.AppendLine(" END");
            return b.ToString();
        }
        #endregion
    }
}
