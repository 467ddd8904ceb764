using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Visual.Core.Data;

namespace Visual.Core.IO
{
    /// <summary>
    /// 구름 시나리오를 .vp 파일로 씁니다. UTF-8 텍스트이며 형식은 다음과 같습니다.
    /// <code>
    /// VP 1
    /// StartDate yyyyMMddHH
    /// TotalHour 시간수
    /// Hour yyyyMMddHH                                  (그 시간의 도형들이 뒤따릅니다)
    /// Cloud 번호 x y 너비 높이 강우강도
    /// Polygon 번호 x y 너비 높이 강우강도 px,py px,py ...   (꼭지점은 사각형에 대한 비율)
    /// </code>
    /// </summary>
    internal class DrawWriter : IDisposable
    {
        internal const string Header = "VP 1";
        internal const string DateFormat = "yyyyMMddHH";

        private StreamWriter writer;

        /// <param name="file">쓸 파일 경로. 있으면 덮어씁니다.</param>
        public DrawWriter(string file)
        {
            this.writer = new StreamWriter(file, false, new UTF8Encoding(false));
        }

        /// <summary>
        /// 시간별 도형 사전을 씁니다. 시간은 이른 시간부터 씁니다.
        /// </summary>
        public void Write(DrawDateDictionary items)
        {
            CultureInfo c = CultureInfo.InvariantCulture;

            this.writer.WriteLine(Header);
            this.writer.WriteLine("StartDate " + items.StartDate.ToString(DateFormat, c));
            this.writer.WriteLine("TotalHour " + items.TotalHour.ToString(c));

            List<DateTime> hours = new List<DateTime>(items.Keys);
            hours.Sort();

            foreach (DateTime hour in hours)
            {
                this.writer.WriteLine("Hour " + hour.ToString(DateFormat, c));

                foreach (DrawObject item in items[hour])
                {
                    StringBuilder line = new StringBuilder();
                    line.Append(item is DrawPolygon ? "Polygon" : "Cloud");
                    line.AppendFormat(c, " {0} {1} {2} {3} {4} {5}", item.Index, item.Location.X, item.Location.Y, item.Size.Width, item.Size.Height, item.Rainfall.ToString("R", c));

                    DrawPolygon polygon = item as DrawPolygon;
                    if (polygon != null)
                    {
                        foreach (var point in polygon.RelativePoints)
                        {
                            line.Append(' ').Append(point.X.ToString("R", c)).Append(',').Append(point.Y.ToString("R", c));
                        }
                    }

                    this.writer.WriteLine(line.ToString());
                }
            }
        }

        public void Dispose()
        {
            if (this.writer != null)
            {
                this.writer.Dispose();
                this.writer = null;
            }
        }
    }
}
