using System;

namespace FLDWAV.Data
{
    /// <summary>
    /// 주요지점 하나 (단면번호, 이름, 영점표고, 주의보/경보/계획 수위, 연계 모형 수위국 번호) 를 나타냅니다.
    /// FWT 파일 "#주요지점" 목록의 한 줄입니다.
    /// </summary>
    public class PrimaryPoint
    {
        /// <summary>단면번호를 가져오거나 설정합니다.</summary>
        public int SectionNumber { get; set; }

        /// <summary>지점 이름을 가져오거나 설정합니다.</summary>
        public string Name { get; set; }

        /// <summary>영점표고를 가져오거나 설정합니다.</summary>
        public double WaterSurfaceElevation { get; set; }

        /// <summary>주의보 수위를 가져오거나 설정합니다.</summary>
        public double WarningElevation { get; set; }

        /// <summary>경보 수위를 가져오거나 설정합니다.</summary>
        public double AlramElevation { get; set; }

        /// <summary>계획 홍수위를 가져오거나 설정합니다.</summary>
        public double PlanElevation { get; set; }

        /// <summary>연계 모형 수위국 번호를 가져오거나 설정합니다.</summary>
        public int PeltenexWLStation { get; set; }

        /// <summary>
        /// 빈 주요지점을 만듭니다.
        /// </summary>
        public PrimaryPoint()
        {
            this.Name = string.Empty;
        }

        /// <summary>
        /// 목록의 한 줄 (단면번호 이름 영점표고 주의보 경보 계획 연계모형수위국번호) 을 해석합니다.
        /// 이름에 공백이 있으면 가운데 항목들을 이어 이름으로 씁니다.
        /// </summary>
        /// <returns>해석에 성공하면 true 입니다.</returns>
        public static bool TryParse(string line, out PrimaryPoint point)
        {
            point = null;
            if (line == null)
                return false;

            string[] items = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (items.Length < 7)
                return false;

            int n = items.Length;
            int sectionNumber, station;
            double elevation, warning, alarm, plan;
            if (!int.TryParse(items[0], out sectionNumber)
                || !double.TryParse(items[n - 5], out elevation)
                || !double.TryParse(items[n - 4], out warning)
                || !double.TryParse(items[n - 3], out alarm)
                || !double.TryParse(items[n - 2], out plan)
                || !int.TryParse(items[n - 1], out station))
                return false;

            point = new PrimaryPoint();
            point.SectionNumber = sectionNumber;
            point.Name = string.Join(" ", items, 1, n - 6);
            point.WaterSurfaceElevation = elevation;
            point.WarningElevation = warning;
            point.AlramElevation = alarm;
            point.PlanElevation = plan;
            point.PeltenexWLStation = station;
            return true;
        }

        /// <summary>
        /// 목록 머리줄의 열에 맞춘 한 줄 (줄바꿈 포함) 을 반환합니다.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0,-11} {1,-11} {2,-13} {3,-9} {4,-7} {5,-9} {6}",
                this.SectionNumber, this.Name, this.WaterSurfaceElevation, this.WarningElevation,
                this.AlramElevation, this.PlanElevation, this.PeltenexWLStation) + Environment.NewLine;
        }
    }
}
