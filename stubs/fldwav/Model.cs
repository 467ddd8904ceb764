// Stand-in for the FLDWAV engine (C:\COSFIM\BIN\FLDWAV.EXE): the plain rule that takes the place of
// the unsteady-flow (dynamic wave) solution. Discharge at a section is the upstream series, lagged
// by the travel time at a fixed wave speed, plus the lateral series that join above it (the k-th of
// L laterals at section ceil(NBT*k/(L+1)), since the FWI holds no junction). The water level is the
// Manning normal depth on the section's width table (HS/BS) with the reach's bed slope and the
// roughness of its NCM reach (CM interpolated on YQCM), never below the level downstream of it (the
// downstream series at the last section) nor below a weir's crest plus its overflow head; the
// velocity is discharge over flow area.
using System;

namespace FLDWAV.Engine
{
    /// <summary>
    /// 계산 결과: [단계][단면] 의 수위, 유량, 유속
    /// </summary>
    internal class Result
    {
        public double[][] WaterLevel, Flow, Velocity;
        /// <summary>
        /// 지류마다 합류 단면 번호 (1 부터)
        /// </summary>
        public int[] Junctions;
    }

    /// <summary>
    /// 단순 규칙의 하도 추적입니다.
    /// </summary>
    internal static class Model
    {
        /// <summary>
        /// 홍수파의 전파 속도 (m/s)
        /// </summary>
        private const double WaveSpeed = 1.5;
        /// <summary>
        /// 가장 작은 하상 경사
        /// </summary>
        private const double MinimumSlope = 0.0001;
        /// <summary>
        /// 조도가 없을 때의 조도계수
        /// </summary>
        private const double DefaultRoughness = 0.035;

        public static Result Run(Input input)
        {
            int steps = input.NU, count = input.NBT;
            Result result = new Result
            {
                WaterLevel = new double[steps][],
                Flow = new double[steps][],
                Velocity = new double[steps][],
                Junctions = new int[input.Laterals.Count],
            };
            for (int k = 0; k < input.Laterals.Count; k++)
                result.Junctions[k] = Math.Min(count, Math.Max(1, (int)Math.Ceiling(count * (k + 1) / (double)(input.Laterals.Count + 1))));

            // 단면마다 상류단에서의 지체 단계
            int[] lag = new int[count];
            for (int i = 0; i < count; i++)
                lag[i] = (int)Math.Round(Math.Abs(input.XT[i] - input.XT[0]) * 1000.0 / (WaveSpeed * input.Dt * 3600.0));

            for (int t = 0; t < steps; t++)
            {
                double[] q = new double[count], h = new double[count], v = new double[count];
                for (int i = 0; i < count; i++)
                {
                    q[i] = input.Up[Math.Max(0, t - lag[i])];
                    for (int k = 0; k < input.Laterals.Count; k++)
                        if (result.Junctions[k] <= i + 1)
                            q[i] += input.Laterals[k][Math.Max(0, t - (lag[i] - lag[result.Junctions[k] - 1]))];
                    q[i] = Math.Max(q[i], 0.0);
                }
                for (int i = count - 1; i >= 0; i--)
                {
                    Section section = input.Sections[i];
                    double slope = i < count - 1
                        ? (Bottom(section) - Bottom(input.Sections[i + 1])) / Math.Max(input.DXM[i], 1.0)
                        : (Bottom(input.Sections[i - 1]) - Bottom(section)) / Math.Max(input.DXM[i - 1], 1.0);
                    slope = Math.Max(slope, MinimumSlope);
                    // 조도는 수위(NQCM > 0) 또는 유량(NQCM < 0) 에 따라 달라지므로, 첫 조도로 구한 수위로 한 번 더 구합니다.
                    double level = Normal(section, q[i], Roughness(input, i + 1, double.NaN, q[i]), slope);
                    level = Normal(section, q[i], Roughness(input, i + 1, level, q[i]), slope);
                    level = Math.Max(level, i == count - 1 ? input.Down[t] : h[i + 1]);
                    foreach (Weir weir in input.Weirs)
                        if (weir.Reach == i + 1 && weir.Length > 0 && weir.Coefficient > 0)
                            level = Math.Max(level, weir.Crest + Math.Pow(q[i] / (weir.Coefficient * weir.Length), 2.0 / 3.0));
                    h[i] = level;
                    double area = Area(section, level);
                    v[i] = area > 0 ? q[i] / area : 0.0;
                }
                result.WaterLevel[t] = h;
                result.Flow[t] = q;
                result.Velocity[t] = v;
            }
            return result;
        }

        public static double Bottom(Section section)
        {
            return section.HS[0];
        }

        /// <summary>
        /// 표고 level 에서의 수면 폭 (표 사이는 직선, 표 위는 마지막 폭)
        /// </summary>
        private static double Width(Section section, double level)
        {
            double[] hs = section.HS, bs = section.BS;
            if (level <= hs[0]) return bs[0];
            for (int k = 1; k < hs.Length; k++)
                if (level <= hs[k])
                    return hs[k] == hs[k - 1] ? bs[k] : bs[k - 1] + (bs[k] - bs[k - 1]) * (level - hs[k - 1]) / (hs[k] - hs[k - 1]);
            return bs[bs.Length - 1];
        }

        /// <summary>
        /// 표고 level 까지의 흐름 단면적 (폭을 바닥부터 적분)
        /// </summary>
        public static double Area(Section section, double level)
        {
            double bottom = Bottom(section);
            if (level <= bottom) return 0.0;
            const int parts = 50;
            double dh = (level - bottom) / parts, area = 0.0;
            for (int k = 0; k < parts; k++)
                area += 0.5 * (Width(section, bottom + k * dh) + Width(section, bottom + (k + 1) * dh)) * dh;
            return area;
        }

        private static double Conveyed(Section section, double level, double n, double slope)
        {
            double area = Area(section, level);
            if (area <= 0) return 0.0;
            double perimeter = Width(section, level) + 2.0 * (level - Bottom(section));
            return area * Math.Pow(area / perimeter, 2.0 / 3.0) * Math.Sqrt(slope) / n;
        }

        /// <summary>
        /// Manning 식으로 유량 q 가 흐르는 등류 수위를 이분법으로 구합니다.
        /// </summary>
        private static double Normal(Section section, double q, double n, double slope)
        {
            double low = Bottom(section), high = low + 1.0;
            if (q <= 0) return low;
            while (Conveyed(section, high, n, slope) < q && high - low < 200) high += (high - low);
            for (int k = 0; k < 60; k++)
            {
                double mid = 0.5 * (low + high);
                if (Conveyed(section, mid, n, slope) < q) low = mid; else high = mid;
            }
            return 0.5 * (low + high);
        }

        /// <summary>
        /// 단면 번호가 속한 조도 구간(NCM 번호 이하의 첫 구간)의 조도계수. CM 을 YQCM(수위 또는 유량) 에 따라 보간합니다.
        /// </summary>
        private static double Roughness(Input input, int section, double level, double q)
        {
            if (input.CM.Count == 0) return DefaultRoughness;
            int set = input.NcmNumbers.Length - 1;
            for (int j = 0; j < input.NcmNumbers.Length; j++)
                if (section <= input.NcmNumbers[j]) { set = j; break; }
            set = Math.Min(set, input.CM.Count - 1);
            double[] cm = input.CM[set], yq = input.YQCM[set];
            double x = input.NQCM < 0 ? q : level;
            double n;
            if (double.IsNaN(x) || x <= yq[0]) n = cm[0];
            else if (x >= yq[yq.Length - 1]) n = cm[cm.Length - 1];
            else
            {
                n = cm[0];
                for (int k = 1; k < yq.Length; k++)
                    if (x <= yq[k])
                    {
                        n = yq[k] == yq[k - 1] ? cm[k] : cm[k - 1] + (cm[k] - cm[k - 1]) * (x - yq[k - 1]) / (yq[k] - yq[k - 1]);
                        break;
                    }
            }
            return n > 0 ? n : DefaultRoughness;
        }
    }
}
