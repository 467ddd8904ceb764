// Stand-in for the COSFIM engine (C:\COSFIM\BIN\cosfim.exe): the plain rule that takes the place of
// the rainfall-runoff and reservoir model. Areal rain is the mean of the stations, effective rain a
// share of it that grows with the total; each sub-basin is a linear reservoir over its area, each
// channel a lagged reservoir; a dam keeps a storage balance whose level follows from storage, and
// releases what is observed up to the current time, afterwards the Case Study release MF.OPT states
// for each period, and outside those periods (or with another pattern) its generation flow plus
// whatever brings the level back to the flood-season limit. The run without release keeps every gate
// shut. A station's rating is fitted in the run with release and kept in the run without it.
using System;
using System.Collections.Generic;

namespace COSFIM.Engine
{
    /// <summary>
    /// 한 계산 단위(댐 유역 또는 하류)의 계산 결과입니다. 배열의 첨자는 계산 단계입니다.
    /// </summary>
    internal class Result
    {
        public Unit Unit;
        public RunOption Option;
        public Block Block;
        public bool WithRelease;
        public int Steps;
        /// <summary>
        /// 현재 시각의 단계 (관측 자료의 끝)
        /// </summary>
        public int Current;
        public double Dt;

        public double[] Rain, Effective;
        public double[][] SubRain, SubEffective, SubFlow;
        public double[][] ChannelIn, ChannelOut;
        /// <summary>
        /// 유역 출구 유량 (댐이면 댐 유입량)
        /// </summary>
        public double[] Outlet;

        // 댐
        public double[] ObsInflow, WaterLevel, Generation, Gate, Release, ObsWaterLevel, ObsRelease;

        // 수위관측소 (StationDatum 은 수위-유량 관계의 H0)
        public double[] StationDatum;
        public double[][] StationFlow, StationLevel, StationObsFlow, StationObsLevel;

        // 발전보 (하류)
        public double[][] PowerLevel, PowerInflow, PowerGeneration, PowerGate, PowerOutflow;
        public double[][] PowerObsLevel, PowerObsGeneration, PowerObsGate;
        public int[] PowerChannel;

        public DateTime Time(int step)
        {
            return Option.Start.AddMinutes(Option.TimeUnit * step);
        }
    }

    /// <summary>
    /// 단순 규칙 계산기입니다.
    /// </summary>
    internal static class Model
    {
        /// <summary>
        /// 소유역 선형 저수지 상수 (시간)
        /// </summary>
        private const double SubBasinLag = 4.0;
        /// <summary>
        /// 하도 저류 상수 (시간)
        /// </summary>
        private const double ChannelLag = 2.0;
        /// <summary>
        /// 기저유량 (㎥/s/㎢)
        /// </summary>
        private const double BaseFlow = 0.02;
        /// <summary>
        /// 수위관측소 수위-유량 관계 H = H0 + a√Q 의 a
        /// </summary>
        private const double Rating = 0.12;

        /// <summary>
        /// 한 단위를 계산합니다. upstreamRelease 는 하류 1번 하도로 들어오는 댐 방류량(없으면 null)입니다.
        /// fitted 는 수위관측소의 수위-유량 관계를 그대로 쓸 앞선 계산(방류한 계산, 없으면 null)입니다.
        /// </summary>
        public static Result Run(Unit unit, RunOption option, Block block, Observed observed,
            List<double[]> powerObserved, double[] upstreamRelease, bool withRelease, Result fitted)
        {
            Result r = new Result { Unit = unit, Option = option, Block = block, WithRelease = withRelease };
            int n = r.Steps = option.Steps;
            r.Dt = option.TimeUnit * 60.0;
            double hours = option.TimeUnit / 60.0;
            r.Current = (int)Math.Round((option.Current - option.Start).TotalMinutes / option.TimeUnit);
            r.Current = Math.Max(0, Math.Min(Math.Min(n - 1, observed.Count - 1), r.Current));

            // 면적 강우와 유효 우량
            r.Rain = new double[n];
            r.Effective = new double[n];
            double total = 0;
            for (int t = 0; t < n; t++)
            {
                r.Rain[t] = t < observed.Count ? Mean(observed.Rain[t]) : 0;
                total += r.Rain[t];
                r.Effective[t] = r.Rain[t] * Math.Min(0.9, 0.3 + total / 300.0);
            }

            // 소유역 유출
            int subs = block.Areas.Count;
            r.SubRain = new double[subs][];
            r.SubEffective = new double[subs][];
            r.SubFlow = new double[subs][];
            double subK = hours / (SubBasinLag + hours);
            for (int s = 0; s < subs; s++)
            {
                double area = block.Areas[s];
                r.SubRain[s] = (double[])r.Rain.Clone();
                r.SubEffective[s] = (double[])r.Effective.Clone();
                r.SubFlow[s] = new double[n];
                double q = BaseFlow * area;
                for (int t = 0; t < n; t++)
                {
                    double input = r.Effective[t] * area * 1000.0 / r.Dt + BaseFlow * area;
                    q += (input - q) * subK;
                    r.SubFlow[s][t] = q;
                }
            }

            // 하도 추적: j 하도 = (j-1 하도 유출) + 그 하도로 드는 소유역 (+ 하류 1번 하도에 댐 방류)
            int channels = block.ChannelCount;
            r.ChannelIn = new double[channels][];
            r.ChannelOut = new double[channels][];
            double chK = hours / (ChannelLag + hours);
            for (int c = 0; c < channels; c++)
            {
                r.ChannelIn[c] = new double[n];
                r.ChannelOut[c] = new double[n];
                double o = 0;
                for (int t = 0; t < n; t++)
                {
                    double input = c > 0 ? r.ChannelOut[c - 1][t] : (upstreamRelease != null ? upstreamRelease[t] : 0);
                    for (int s = 0; s < subs; s++)
                        if (block.SubChannels[s] == c + 1) input += r.SubFlow[s][t];
                    r.ChannelIn[c][t] = input;
                    o = t == 0 ? input : o + (input - o) * chK;
                    r.ChannelOut[c][t] = o;
                }
            }
            r.Outlet = new double[n];
            for (int t = 0; t < n; t++)
            {
                double q = channels > 0 ? r.ChannelOut[channels - 1][t] : (upstreamRelease != null ? upstreamRelease[t] : 0);
                for (int s = 0; s < subs; s++)
                    if (block.SubChannels[s] < 1 || block.SubChannels[s] > channels) q += r.SubFlow[s][t];
                r.Outlet[t] = q;
            }

            if (unit.IsDam)
                Reservoir(r, observed);
            Stations(r, observed, fitted);
            if (!unit.IsDam)
                PowerDams(r, powerObserved);
            return r;
        }

        /// <summary>
        /// 저수지 물수지: 저류량 S = (수위 - 저수위) × 수면적, 수면적은 유역 면적의 5%.
        /// </summary>
        private static void Reservoir(Result r, Observed observed)
        {
            Unit dam = r.Unit;
            int n = r.Steps;
            double surface = r.Block.TotalArea * 0.05 * 1e6;
            r.ObsWaterLevel = new double[n];
            r.ObsRelease = new double[n];
            r.ObsInflow = new double[n];
            for (int t = 0; t < n; t++)
            {
                double[] d = t < observed.Count ? observed.Dam[t] : null;
                r.ObsWaterLevel[t] = d != null && !Observed.IsMissing(d[0]) ? d[0] : double.NaN;
                double release = 0;
                bool any = false;
                if (d != null)
                    for (int k = 1; k <= 7; k++)
                        if (!Observed.IsMissing(d[k])) { release += d[k]; any = true; }
                r.ObsRelease[t] = any ? release : double.NaN;
                // 관측 유입량 = 관측 방류량 + 저류 변화
                if (t > 0 && t <= r.Current && any && !double.IsNaN(r.ObsWaterLevel[t]) && !double.IsNaN(r.ObsWaterLevel[t - 1]))
                    r.ObsInflow[t] = Math.Max(0, release + (r.ObsWaterLevel[t] - r.ObsWaterLevel[t - 1]) * surface / r.Dt);
                else if (t <= r.Current && any)
                    r.ObsInflow[t] = release;
            }

            double level = !double.IsNaN(r.ObsWaterLevel[0]) ? r.ObsWaterLevel[0] : (dam.LowWaterLevel + dam.FloodLimit) / 2;
            double storage = (level - dam.LowWaterLevel) * surface;
            double limit = (dam.FloodLimit - dam.LowWaterLevel) * surface;
            double capacity = Math.Max(1.0, 0.1 * dam.NoDamageFlow);
            r.WaterLevel = new double[n];
            r.Generation = new double[n];
            r.Gate = new double[n];
            r.Release = new double[n];
            for (int t = 0; t < n; t++)
            {
                double inflow = r.Outlet[t];
                double gen = 0, gate = 0;
                double[] stated = t > r.Current ? r.Option.Stated((t - r.Current) * r.Dt / 3600.0) : null;
                if (r.WithRelease)
                {
                    if (t <= r.Current && !double.IsNaN(r.ObsRelease[t]))
                    {
                        double[] d = observed.Dam[t];
                        gen = Sum(d, 1, 2);
                        gate = r.ObsRelease[t] - gen;
                    }
                    else if (stated != null)
                    {
                        gen = stated[1];
                        gate = stated[2];
                    }
                    else
                    {
                        gen = Math.Min(capacity, Math.Max(0, storage / r.Dt + inflow));
                        double excess = (storage + (inflow - gen) * r.Dt - limit) / r.Dt;
                        gate = Math.Max(0, excess);
                    }
                }
                double release = gen + gate;
                storage = Math.Max(0, storage + (inflow - release) * r.Dt);
                r.WaterLevel[t] = dam.LowWaterLevel + storage / surface;
                r.Generation[t] = gen;
                r.Gate[t] = gate;
                r.Release[t] = release;
            }
        }

        /// <summary>
        /// 수위관측소: 소속 하도의 유출량과 H = H0 + a√Q. H0 는 첫 관측 수위에 맞추고, fitted 가 있으면 그 H0 를 씁니다.
        /// </summary>
        private static void Stations(Result r, Observed observed, Result fitted)
        {
            int count = r.Block.WlStations.Count;
            int n = r.Steps;
            r.StationFlow = new double[count][];
            r.StationLevel = new double[count][];
            r.StationObsFlow = new double[count][];
            r.StationObsLevel = new double[count][];
            r.StationDatum = new double[count];
            for (int k = 0; k < count; k++)
            {
                int channel = r.Block.WlChannels[k];
                double[] flow = channel >= 1 && channel <= r.Block.ChannelCount ? r.ChannelOut[channel - 1] : r.Outlet;
                double first = double.NaN;
                for (int t = 0; t < observed.Count && double.IsNaN(first); t++)
                    if (k < observed.WaterLevel[t].Length && !Observed.IsMissing(observed.WaterLevel[t][k]))
                        first = observed.WaterLevel[t][k];
                double datum = fitted != null ? fitted.StationDatum[k] : double.IsNaN(first) ? 0 : first - Rating * Math.Sqrt(flow[0]);
                r.StationDatum[k] = datum;
                r.StationFlow[k] = (double[])flow.Clone();
                r.StationLevel[k] = new double[n];
                r.StationObsFlow[k] = new double[n];
                r.StationObsLevel[k] = new double[n];
                for (int t = 0; t < n; t++)
                {
                    r.StationLevel[k][t] = datum + Rating * Math.Sqrt(Math.Max(0, flow[t]));
                    double obs = t <= r.Current && t < observed.Count && k < observed.WaterLevel[t].Length ? observed.WaterLevel[t][k] : double.NaN;
                    if (Observed.IsMissing(obs)) obs = double.NaN;
                    r.StationObsLevel[k][t] = obs;
                    r.StationObsFlow[k][t] = double.IsNaN(obs) ? double.NaN : Math.Pow(Math.Max(0, obs - datum) / Rating, 2);
                }
            }
        }

        /// <summary>
        /// 발전보 k 는 하도 k+1 (하도 수를 넘으면 마지막 하도) 에 있습니다. 수위는 유량에 따라 하한과 상한 사이.
        /// </summary>
        private static void PowerDams(Result r, List<double[]> observed)
        {
            int count = r.Unit.RorDams.Count;
            int n = r.Steps;
            r.PowerChannel = new int[count];
            r.PowerLevel = new double[count][];
            r.PowerInflow = new double[count][];
            r.PowerGeneration = new double[count][];
            r.PowerGate = new double[count][];
            r.PowerOutflow = new double[count][];
            r.PowerObsLevel = new double[count][];
            r.PowerObsGeneration = new double[count][];
            r.PowerObsGate = new double[count][];
            for (int k = 0; k < count; k++)
            {
                RorDam dam = r.Unit.RorDams[k];
                int channel = Math.Min(k + 1, r.Block.ChannelCount);
                r.PowerChannel[k] = channel;
                double[] flow = channel >= 1 ? r.ChannelOut[channel - 1] : r.Outlet;
                r.PowerLevel[k] = new double[n];
                r.PowerInflow[k] = new double[n];
                r.PowerGeneration[k] = new double[n];
                r.PowerGate[k] = new double[n];
                r.PowerOutflow[k] = new double[n];
                r.PowerObsLevel[k] = new double[n];
                r.PowerObsGeneration[k] = new double[n];
                r.PowerObsGate[k] = new double[n];
                for (int t = 0; t < n; t++)
                {
                    double q = flow[t];
                    r.PowerInflow[k][t] = q;
                    r.PowerOutflow[k][t] = q;
                    r.PowerGeneration[k][t] = Math.Min(q, 0.25 * dam.Max);
                    r.PowerGate[k][t] = q - r.PowerGeneration[k][t];
                    r.PowerLevel[k][t] = dam.Down + (dam.Up - dam.Down) * Math.Min(1.0, q / Math.Max(1.0, dam.Max));
                    double[] o = t <= r.Current && t < observed.Count && observed[t].Length >= 3 * (k + 1) ? observed[t] : null;
                    r.PowerObsLevel[k][t] = o != null ? o[3 * k] : double.NaN;
                    r.PowerObsGeneration[k][t] = o != null ? o[3 * k + 1] : double.NaN;
                    r.PowerObsGate[k][t] = o != null ? o[3 * k + 2] : double.NaN;
                }
            }
        }

        public static double Mean(double[] values)
        {
            double sum = 0;
            int count = 0;
            foreach (double v in values)
            {
                if (Observed.IsMissing(v) || v < 0) continue;
                sum += v;
                count++;
            }
            return count == 0 ? 0 : sum / count;
        }

        private static double Sum(double[] values, int from, int to)
        {
            double sum = 0;
            for (int i = from; i <= to; i++)
                if (!Observed.IsMissing(values[i])) sum += values[i];
            return sum;
        }

        /// <summary>
        /// 최대값의 단계를 돌려줍니다 (NaN 은 건너뜀, 없으면 -1).
        /// </summary>
        public static int PeakStep(double[] values)
        {
            int best = -1;
            for (int t = 0; t < values.Length; t++)
                if (!double.IsNaN(values[t]) && (best < 0 || values[t] > values[best])) best = t;
            return best;
        }
    }
}
