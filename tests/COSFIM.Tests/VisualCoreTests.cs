/*
 * Drives the Visual.Core cloud editor without a user by sending synthetic mouse events to the tool
 * singletons on a Canvas. A shared scenario draws a cloud at the start hour, copies it to hour 4,
 * moves and resizes it there, and fills in the hours between. The tests check the interpolated
 * hours, a .vp write and read round trip, the rendered radar image, and the basin-average rainfall
 * for an outline saved by EditCanvas. A last test checks the defaults of a View control hosted on
 * a Form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvmeNia.Core;
using Visual.Core.Controls;
using Visual.Core.Data;
using Visual.Core.Forms;
using Visual.Core.IO;
using Xunit;
using View = Visual.Core.Controls.View;

namespace COSFIM.Tests
{
    /// <summary>
    /// VisualCore: 구름 그리기와 중간 시간 보간, .vp 저장/열기, 레이더 영상, 유역 평균 강우량.
    /// </summary>
    public class VisualCoreTests
    {
        /// <summary>
        /// The radar form title and the first rainfall row are both expected to show this hour as
        /// "2008-06-02 10".
        /// </summary>
        private static readonly DateTime Start = new DateTime(2008, 6, 2, 10, 0, 0);

        private static MouseEventArgs Mouse(int x, int y, MouseButtons button = MouseButtons.Left)
        {
            // One click and zero wheel delta, as a plain button press.
            return new MouseEventArgs(button, 1, x, y, 0);
        }

        /// <summary>
        /// 구름 도구로 (x1, y1)에서 (x2, y2)까지 끌어 구름을 그립니다.
        /// </summary>
        private static DrawObject DrawCloud(Canvas canvas, int x1, int y1, int x2, int y2)
        {
            canvas.ActiveTool = ToolCloud.Singleton;
            ToolCloud.Singleton.OnMouseDown(canvas, Mouse(x1, y1));
            ToolCloud.Singleton.OnMouseMove(canvas, Mouse((x1 + x2) / 2, (y1 + y2) / 2));
            ToolCloud.Singleton.OnMouseMove(canvas, Mouse(x2, y2));
            ToolCloud.Singleton.OnMouseUp(canvas, Mouse(x2, y2));
            // CurrentItem is the object list for CurrentDate, so the cloud the tool just added is
            // expected at its end.
            return canvas.CurrentItem[canvas.CurrentItem.Count - 1];
        }

        /// <summary>
        /// 포인터 도구로 (x1, y1)에서 (x2, y2)까지 끌어 옮깁니다.
        /// </summary>
        private static void Drag(Canvas canvas, int x1, int y1, int x2, int y2)
        {
            // Nothing moves unless the press point lands on an object; the scenario presses at
            // (100, 250), the centre of the cloud, because 20+160/2=100 and 180+140/2=250.
            ToolPointer.Singleton.OnMouseDown(canvas, Mouse(x1, y1));
            ToolPointer.Singleton.OnMouseMove(canvas, Mouse(x2, y2));
            ToolPointer.Singleton.OnMouseUp(canvas, Mouse(x2, y2));
        }

        /// <summary>
        /// 0시에 (20,180)-(180,320)의 구름, 4시에 그 구름을 오른쪽으로 200 옮기고 크기를 180×160으로 바꾼 시나리오.
        /// </summary>
        private static Canvas CreateScenario()
        {
            Canvas canvas = new Canvas();
            // StartDate and TotalHour set the range of hours, and CurrentDate picks the hour list
            // that CurrentItem and the tools work on.
            canvas.Items.StartDate = Start;
            canvas.Items.TotalHour = 24;
            canvas.CurrentDate = Start;
            DrawCloud(canvas, 20, 180, 180, 320);

            canvas.CurrentDate = Start.AddHours(4);
            // The hour-0 objects are copied into the hour-4 list, so the cloud edited there keeps
            // the same Index, which interpolation matches on.
            canvas.CopyList(Start);
            // Moving right by 200 shifts the cloud's Location from (20,180) to (220,180).
            Drag(canvas, 100, 250, 300, 250);
            canvas.CurrentItem[0].Size = new Size(180, 160);
            // This fills every hour from Start up to the current hour, so the dictionary ends up
            // with hours 0 to 4.
            canvas.CreateMiddle(Start);
            return canvas;
        }

        [Fact]
        public void CloudsDrawnAtTwoHoursAreInterpolatedBetween()
        {
            using (Canvas canvas = CreateScenario())
            {
                Assert.Equal(5, canvas.Items.Count);
                DrawObject first = canvas.Items[Start][0];
                DrawObject last = canvas.Items[Start.AddHours(4)][0];
                Assert.Equal(new Rectangle(20, 180, 160, 140), new Rectangle(first.Location, first.Size));
                Assert.Equal(new Rectangle(220, 180, 180, 160), new Rectangle(last.Location, last.Size));
                Assert.Equal(first.Index, last.Index);

                // Each hour adds a quarter of the change from hour 0 to hour 4: x gains
                // (220-20)/4=50 and the width and height each gain 20/4=5, so hour 2 is at
                // (120,180) with size 170×150.
                for (int hour = 1; hour <= 3; hour++)
                {
                    // Middle hours are looked up by the shared Index, not by list position.
                    DrawObject middle = canvas.Items[Start.AddHours(hour)].GetObject(first.Index);
                    Assert.Equal(new Point(20 + 50 * hour, 180), middle.Location);
                    Assert.Equal(new Size(160 + 5 * hour, 140 + 5 * hour), middle.Size);
                }
            }
        }

        [Fact]
        public void ScenarioSavedToVpFileOpensEqual()
        {
            string file = Path.Combine(TestPaths.NewTempFolder(), "scenario.vp");
            using (Canvas canvas = CreateScenario())
            {
                // A rainfall value other than the default shows whether Rainfall survives the
                // round trip.
                canvas.CurrentItem[0].Rainfall = 35.5;
                canvas.ActiveTool = ToolPolygon.Singleton;
                // Four points drawn with the polygon tool add a second object to the hour-4 list.
                ToolPolygon.Singleton.OnMouseDown(canvas, Mouse(400, 400));
                ToolPolygon.Singleton.OnMouseMove(canvas, Mouse(450, 410));
                ToolPolygon.Singleton.OnMouseMove(canvas, Mouse(440, 470));
                ToolPolygon.Singleton.OnMouseMove(canvas, Mouse(395, 450));
                ToolPolygon.Singleton.OnMouseUp(canvas, Mouse(395, 450));
                Assert.IsType<DrawPolygon>(canvas.CurrentItem[1]);

                using (DrawWriter writer = new DrawWriter(file))
                {
                    writer.Write(canvas.Items);
                }

                DrawDateDictionary read = new DrawReader(file).Read();
                Assert.Equal(canvas.Items.StartDate, read.StartDate);
                Assert.Equal(24, read.TotalHour);
                // The keys are sorted on both sides, so differences in dictionary order do not
                // count.
                Assert.Equal(canvas.Items.Keys.OrderBy(k => k), read.Keys.OrderBy(k => k));

                foreach (KeyValuePair<DateTime, DrawObjectList> hour in canvas.Items)
                {
                    DrawObjectList other = read[hour.Key];
                    Assert.Equal(hour.Value.Count, other.Count);
                    for (int i = 0; i < other.Count; i++)
                    {
                        Assert.Equal(hour.Value[i].GetType(), other[i].GetType());
                        Assert.Equal(hour.Value[i].Index, other[i].Index);
                        Assert.Equal(hour.Value[i].Location, other[i].Location);
                        Assert.Equal(hour.Value[i].Size, other[i].Size);
                        Assert.Equal(hour.Value[i].Rainfall, other[i].Rainfall);
                        if (other[i] is DrawPolygon)
                        {
                            Assert.Equal(((DrawPolygon)hour.Value[i]).RelativePoints, ((DrawPolygon)other[i]).RelativePoints);
                        }
                    }
                }

                // 다시 쓴 파일도 같습니다.
                string again = file + "2";
                // Writing out what was read back must give the same text as the first file, so
                // nothing is lost or reordered in one write and read.
                using (DrawWriter writer = new DrawWriter(again))
                {
                    writer.Write(read);
                }
                Assert.Equal(File.ReadAllText(file), File.ReadAllText(again));
            }
        }

        [Fact]
        public void RadarImageShowsTheCloudInRadarColours()
        {
            using (Canvas canvas = CreateScenario())
            using (RadarForm form = new RadarForm())
            {
                form.Draw(canvas.Items[Start], Start);
                // The radar image is taken from the only PictureBox on the form.
                Bitmap image = (Bitmap)form.Controls.OfType<PictureBox>().Single().Image;
                Assert.Equal(new Size(597, 576), image.Size);

                // 구름 중심(100, 250)은 레이더 영상에서 15픽셀 아래에 있고, 바탕색(회색)이 아닙니다.
                Color background = image.GetPixel(500, 500);
                // (500,500) serves as background because the hour-0 cloud spans only x 20 to 180.
                Color centre = image.GetPixel(100, 265);
                Assert.NotEqual(background.ToArgb(), centre.ToArgb());
                Assert.True(centre.R > centre.B, "구름 중심은 강한 비(노랑~주황) 색이어야 합니다: " + centre);
                Assert.Contains("2008-06-02 10", form.Text);
            }
        }

        [Fact]
        public void BasinRainfallOfSavedOutlineFollowsTheClouds()
        {
            string folder = TestPaths.NewTempFolder();

            // 유역 편집: 다각형 도구로 (200,150)-(400,350) 근처를 둘러 그리고 저장합니다.
            string name;
            using (EditCanvas edit = new EditCanvas())
            {
                // Loading a map from an empty folder and switching to add mode leaves ActiveTool
                // as the outline-drawing tool.
                edit.LoadMap(folder);
                edit.AddModeChanged();
                EditTool tool = edit.ActiveTool;
                tool.OnMouseDown(edit, Mouse(200, 150));
                foreach (Point p in new[] { new Point(300, 140), new Point(400, 150), new Point(410, 250), new Point(400, 350), new Point(300, 360), new Point(200, 350), new Point(190, 250), new Point(200, 160) })
                {
                    tool.OnMouseMove(edit, Mouse(p.X, p.Y));
                }
                // The stroke is released at (200,160), next to its start, and the tool then goes
                // back to the pointer.
                tool.OnMouseUp(edit, Mouse(200, 160));
                Assert.Same(EditToolPointer.Singleton, edit.ActiveTool);
                Assert.Single(edit.PathList);
                name = edit.PathList[0].Name;
                // Saving writes name.txt and name.visible for each outline; both are checked
                // below.
                edit.SaveMap(folder);
            }

            Assert.True(File.Exists(Path.Combine(folder, name + ".txt")));
            Assert.True(File.Exists(Path.Combine(folder, name + ".visible")));
            PathList loaded = new PathList(folder);
            Assert.Single(loaded);
            // The drawn points run from x 190 to 410 and from y 140 to 360, so the bounds are 220
            // by 220.
            Assert.Equal(new Rectangle(190, 140, 220, 220), Rectangle.Round(loaded[0].Path.GetBounds()));

            using (Canvas canvas = CreateScenario())
            {
                // 구름 편집 화면이 저장한 유역도를 읽도록 합니다(실행 파일 옆 Data 폴더 대신).
                typeof(Canvas).GetField("pathList", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(canvas, loaded);

                // The table has a date column plus one column per basin outline, and one row per
                // scenario hour.
                DataTable table = canvas.GetRainfallData();
                Assert.Equal(new[] { "일시", name }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                Assert.Equal(5, table.Rows.Count);
                Assert.Equal("2008-06-02 10:00", table.Rows[0]["일시"]);

                double[] rain = table.Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r[name])).ToArray();
                // 구름이 유역 밖에서 안으로 들어오므로 강우량이 늘어납니다.
                Assert.Equal(0, rain[0]);
                // At hour 0 the cloud covers x 20 to 180, wholly left of the basin's x 190, so the
                // rain is 0; each hour moves it 50 further in, until it covers x 220 to 400.
                for (int i = 1; i < rain.Length; i++)
                {
                    Assert.True(rain[i] > rain[i - 1], string.Join(", ", rain));
                }

                // 같은 자리의 구름이 더 세면 강우량도 큽니다.
                canvas.CurrentItem[0].Rainfall = 40;
                // CurrentDate is still hour 4, so the stronger cloud is the one in row 4, and the
                // table is built again.
                double stronger = Convert.ToDouble(canvas.GetRainfallData().Rows[4][name]);
                Assert.True(stronger > rain[4], stronger + " > " + rain[4]);

                using (RainfallForm form = new RainfallForm())
                {
                    form.RainfallData = table;
                    // The form is shown and events are pumped so that the grid binds to the table
                    // before its cells are read.
                    form.Show();
                    Application.DoEvents();
                    DataGridView grid = form.Controls.OfType<DataGridView>().Single();
                    // The cell is compared with rain[4] as text, so it must hold the same value
                    // with no rounding.
                    Assert.Equal(rain[4].ToString(), grid.Rows[4].Cells[name].Value.ToString());
                    form.Close();
                }
            }
        }

        [Fact]
        public void ViewRunsOnAFormAndReturnsRainfall()
        {
            using (Form form = new Form())
            {
                // Without any setup, a View starts at 2008-06-02 10:00 and covers 240 hours.
                View view = new View { Dock = DockStyle.Fill };
                form.Controls.Add(view);
                form.Show();
                Application.DoEvents();

                Assert.Equal(new DateTime(2008, 6, 2, 10, 0, 0), view.StartDate);
                Assert.Equal(240, view.TotalHour);
                view.CurrentDate = view.StartDate.AddHours(3);
                Assert.Equal(view.StartDate.AddHours(3), view.CurrentDate);

                // A table is returned even with no basin data set up, and its first column is the
                // date column.
                DataTable table = view.GetRainfallData();
                Assert.Equal("일시", table.Columns[0].ColumnName);
                form.Close();
            }
        }
    }
}
