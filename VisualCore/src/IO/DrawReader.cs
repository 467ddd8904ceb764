/*
 * Rebuilds a DrawDateDictionary from a text file. The first line must equal DrawWriter.Header, and
 * each later line is split on spaces and starts with a keyword. StartDate and TotalHour set
 * dictionary properties, Hour opens a new DrawObjectList keyed by its time, and Cloud or Polygon
 * lines add a shape to the most recent Hour list. Any parse problem on a line is thrown again as a
 * FormatException that names the file, the line number and the line's text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using Visual.Core.Data;

namespace Visual.Core.IO
{
    /// <summary>
    /// DrawWriter가 쓴 .vp 파일을 읽습니다.
    /// </summary>
    internal class DrawReader
    {
        private readonly string file;

        /// <param name="file">읽을 파일 경로</param>
        public DrawReader(string file)
        {
            this.file = file;
        }

        /// <summary>
        /// 파일을 읽어 시간별 도형 사전을 만듭니다.
        /// </summary>
        /// <exception cref="FormatException">.vp 형식이 아닐 때</exception>
        public DrawDateDictionary Read()
        {
            // Invariant culture makes numbers and dates parse the same way under every system
            // locale.
            CultureInfo c = CultureInfo.InvariantCulture;
            string[] lines = File.ReadAllLines(this.file, Encoding.UTF8);
            if (lines.Length == 0 || lines[0].Trim() != DrawWriter.Header)
            {
                throw new FormatException(this.file + "은(는) vp 파일이 아닙니다.");
            }

            DrawDateDictionary items = new DrawDateDictionary();
            DrawObjectList current = null;

            for (int n = 1; n < lines.Length; n++)
            {
                // Runs of spaces count as one separator, and blank lines are skipped.
                string[] v = lines[n].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (v.Length == 0)
                {
                    continue;
                }

                try
                {
                    switch (v[0])
                    {
                        case "StartDate":
                            items.StartDate = DateTime.ParseExact(v[1], DrawWriter.DateFormat, c);
                            break;

                        case "TotalHour":
                            items.TotalHour = int.Parse(v[1], c);
                            break;

                        case "Hour":
                            current = new DrawObjectList();
                            items.Add(DateTime.ParseExact(v[1], DrawWriter.DateFormat, c), current);
                            break;

                        case "Cloud":
                        case "Polygon":
                            // Shape lines have the form "Cloud index x y width height rainfall";
                            // Polygon lines add "x,y" vertex tokens after the rainfall.
                            Rectangle bounds = new Rectangle(int.Parse(v[2], c), int.Parse(v[3], c), int.Parse(v[4], c), int.Parse(v[5], c));
                            DrawObject item;
                            if (v[0] == "Cloud")
                            {
                                item = new DrawCloud(bounds);
                            }
                            else
                            {
                                // Vertices start at token 7. For example, "Polygon 3 10 20 30 40
                                // 1.5 10,20 40,20 25,60" has 10 tokens and gives 3 points, and a
                                // Polygon line of exactly 7 tokens gives none.
                                PointF[] points = new PointF[v.Length - 7];
                                for (int i = 0; i < points.Length; i++)
                                {
                                    string[] xy = v[7 + i].Split(',');
                                    points[i] = new PointF(float.Parse(xy[0], c), float.Parse(xy[1], c));
                                }
                                item = new DrawPolygon(bounds, points);
                            }

                            item.Index = int.Parse(v[1], c);
                            item.Rainfall = double.Parse(v[6], c);
                            // A shape line before any Hour line leaves current null, so it fails
                            // here with a NullReferenceException, which the catch turns into a
                            // FormatException.
                            current.Add(item);
                            break;

                        default:
                            throw new FormatException();
                    }
                }
                catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is NullReferenceException || e is OverflowException || e is ArgumentException)
                {
                    // n is a zero-based index, so n + 1 is the line number as seen in the file.
                    // The first exception is kept as the inner exception.
                    throw new FormatException(string.Format("{0}의 {1}번째 줄을 읽을 수 없습니다: {2}", this.file, n + 1, lines[n]), e);
                }
            }

            return items;
        }
    }
}
