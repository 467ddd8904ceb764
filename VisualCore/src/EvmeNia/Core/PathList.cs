using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

namespace EvmeNia.Core
{
    /// <summary>
    /// 유역도 폴더에서 읽은 유역 경계들의 목록입니다.
    /// 폴더에는 유역마다 "이름.txt"(한 줄에 "x y" 꼭지점 하나, y는 화면보다 15 큼)와
    /// "이름.visible"(유역 안 픽셀 표시를 행 순서로 이은 0/1 문자열)이 있습니다(EditCanvas.SaveMap).
    /// </summary>
    public class PathList : List<PathData>
    {
        /// <summary>
        /// 폴더의 유역도를 읽습니다. 폴더가 없으면 빈 목록입니다.
        /// </summary>
        /// <param name="folder">유역도 폴더</param>
        public PathList(string folder)
        {
            if (!Directory.Exists(folder))
            {
                return;
            }

            string[] files = Directory.GetFiles(folder, "*.txt");
            Array.Sort(files, StringComparer.Ordinal);

            foreach (string file in files)
            {
                List<PointF> points = new List<PointF>();
                foreach (string line in File.ReadAllLines(file))
                {
                    string[] values = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    int x, y;
                    if (values.Length >= 2 && int.TryParse(values[0], out x) && int.TryParse(values[1], out y))
                    {
                        // 저장할 때 더한 15를 빼서 화면 좌표로 되돌립니다.
                        points.Add(new PointF(x, y - 15));
                    }
                }

                if (points.Count < 3)
                {
                    continue;
                }

                GraphicsPath path = new GraphicsPath();
                path.AddPolygon(points.ToArray());

                PathData data = new PathData(Path.GetFileNameWithoutExtension(file), path);
                data.VisibleArray = ReadVisibleArray(Path.ChangeExtension(file, ".visible"), path);
                base.Add(data);
            }
        }

        /// <summary>
        /// 현재 유역(마지막으로 선택하거나 추가한 유역)입니다. 이름 변경의 대상입니다.
        /// </summary>
        public PathData Current { get; set; }

        /// <summary>
        /// 유역을 추가하고 현재 유역으로 합니다.
        /// </summary>
        public new void Add(PathData item)
        {
            base.Add(item);
            this.Current = item;
        }

        /// <summary>
        /// 유역을 뺍니다. 현재 유역이었으면 현재 유역은 없어집니다.
        /// </summary>
        public new bool Remove(PathData item)
        {
            if (this.Current == item)
            {
                this.Current = null;
            }

            return base.Remove(item);
        }

        /// <summary>
        /// 모든 유역의 선택을 해제합니다.
        /// </summary>
        public void UnSelectAll()
        {
            foreach (PathData item in this)
            {
                item.Selected = false;
            }
        }

        /// <summary>
        /// .visible 파일을 경계 사각형의 크기로 나누어 읽습니다. 파일이 없거나 크기가 맞지 않으면
        /// 경계에서 다시 구합니다.
        /// </summary>
        private static bool[,] ReadVisibleArray(string file, GraphicsPath path)
        {
            Rectangle bounds = PixelWrapper.GetPixelBounds(path);

            if (File.Exists(file))
            {
                string text = File.ReadAllText(file).Trim();
                if (text.Length == bounds.Width * bounds.Height)
                {
                    bool[,] visible = new bool[bounds.Height, bounds.Width];
                    for (int i = 0; i < bounds.Height; i++)
                    {
                        for (int j = 0; j < bounds.Width; j++)
                        {
                            visible[i, j] = text[i * bounds.Width + j] == '1';
                        }
                    }

                    return visible;
                }
            }

            return new PixelWrapper(null).GetPathVisibleArray(path);
        }
    }
}
