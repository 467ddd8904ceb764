/*
 * Tests the COSFIM.Controls input editors by filling each with a hand-built river and its data
 * objects. Each test shows an editor in a real form, reads the grid cells it shows, and then edits
 * a cell, clicks a cell or types into a box, checking that the change lands in the data object.
 * The helpers build the river by setting private fields, bypassing its constructors. Some editors
 * read SPEC files while being filled, so WithSpec writes those files into a temporary folder and
 * makes it the current directory for that step. Pump runs queued window messages so that layout,
 * painting and change handlers happen before each assertion.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;
using COSFIM.Data;
using COSFIM.IO.SPEC;
using DRARODOR.Component;
using DRARODOR.Data;
using Xunit;

namespace COSFIM.Tests
{
    /// <summary>
    /// COSFIMControls 의 입력 편집기를 Xvfb 위에서 시험합니다. 각 편집기는 직접 만든 한강 수계
    /// (충주댐, 횡성댐, 하류) 의 자료를 보이고, 시트 (또는 입력 상자) 의 편집은 그 자료 객체를 바꿉니다.
    /// </summary>
    [Collection("WinForms")]
    public class COSFIMControlsTests
    {
        #region 도우미
        /// <summary>
        /// C:\COSFIM\GUI\DAM.SPEC : 충주댐은 방류 구분 1 (용수&amp;발전), 계획홍수위 145, 상시만수위 141, 홍수기제한수위 138
        /// </summary>
        private const string DamSpec =
@"* DAM.SPEC
WS   NAME   CODE    RDAPS NDAM FC   PLAN  ALWAYS LIMIT LOW   HEIGHT NODAMAGE NMID REG LABA  DTYPE
---------------------------------------------------------------------------------------------
-
1010 충주댐 1003110 101   1012 CJMF 145.0 141.0  138.0 110.0 97.5   5000.0   2    N   -1    1
1010 횡성댐 1003120 102   1013 HSMF 180.0 180.0  176.0 150.0 48.5   300.0    1    N   -1    0
";

        /// <summary>
        /// C:\COSFIM\GUI\WLOBS.SPEC : 충주댐 권역 (코드 101) 의 중권역 수위국 두 곳
        /// </summary>
        private const string WlobsSpec =
@"* WLOBS.SPEC
CODE NAME
---------
-
101 충주댐상류
101 달천
102 횡성댐상류
";

        /// <summary>
        /// Writes a private instance field through reflection; if the name does not match a
        /// declared field, GetField returns null and the SetValue call throws a
        /// NullReferenceException.
        /// </summary>
        private static void SetField(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
        }

        /// <summary>
        /// 한강 수계 (River) 를 만듭니다. RiverSet 과 River 의 생성자는 C:\COSFIM 의 SPEC 파일을 읽으므로
        /// BackendTests 처럼 필드만 채웁니다. 충주댐 (중권역 2, 소유역 3, 하도 2, 라바 댐) 과 횡성댐, 그리고
        /// 하류 (지점 여주, 양평; 발전댐 화천댐, 춘천댐) 를 둡니다.
        /// </summary>
        private static River NewRiver()
        {
            // GetUninitializedObject creates the object without running any constructor, so every
            // field stays at its default until SetField fills it.
            RiverSet riverSet = (RiverSet)FormatterServices.GetUninitializedObject(typeof(RiverSet));
            SetField(riverSet, "ndata", new NDamData(1012, 1010, ImitationMode.SINGL, 2));

            River river = (River)FormatterServices.GetUninitializedObject(typeof(River));
            SetField(river, "parent", riverSet);
            SetField(river, "name", "한강");
            SetField(river, "totalHour", 72);
            SetField(river, "timeUnit", 60);
            SetField(river, "isRDS", true);
            SetField(river, "startTime", new SimpleDateTime(new DateTime(2026, 7, 1, 0, 0, 0)));
            SetField(river, "currentTime", new SimpleDateTime(new DateTime(2026, 7, 2, 0, 0, 0)));
            SetField(river, "endTime", new SimpleDateTime(new DateTime(2026, 7, 4, 0, 0, 0)));

            // The Basefl test expects the combo box to list three basins, so the third argument
            // here is what sizes Basefl.
            OptionData chungju = new OptionData(river, 2, 3, 2, "CJ", true, 5.0, 1) { Name = "충주댐" };
            OptionData hoengseong = new OptionData(river, 1, 1, 1, "HS", false, 0, 1) { Name = "횡성댐" };
            RORDamSpecData[] powerDams =
            {
                new RORDamSpecData { WaterSystem = 1010, Name = "화천댐", Code = 1010310 },
                new RORDamSpecData { WaterSystem = 1010, Name = "춘천댐", Code = 1010320 },
            };
            HOptionData downstream = new HOptionData(river, 2, 2, new List<string> { "여주", "양평" }, powerDams, 3, 2, "HN") { Name = "하류" };
            // River 의 생성자처럼 예측 강우의 첫 값을 둡니다.
            chungju.ForecastRainfall.Add();
            hoengseong.ForecastRainfall.Add();
            foreach (ForecastRainfallCollection rainfall in downstream.ForecastRainfall)
                rainfall.Add(new ForecastRainfall());
            // Data[0] is the chungju option that every test uses; currentData also points to it.
            SetField(river, "data", new OptionData[] { chungju, hoengseong });
            SetField(river, "hdata", downstream);
            SetField(river, "currentData", chungju);
            return river;
        }

        /// <summary>
        /// 편집기를 창에 채워 보이고 창을 돌려줍니다.
        /// </summary>
        private static Form Open(Control editor, int width, int height)
        {
            // The form is titled with the editor's type name, which tells the windows apart in a
            // screenshot.
            Form form = new Form { ClientSize = new Size(width, height), Text = editor.GetType().Name };
            editor.Dock = DockStyle.Fill;
            form.Controls.Add(editor);
            form.Show();
            Pump();
            return form;
        }

        private static void Pump()
        {
            // Five DoEvents passes give messages posted by earlier messages, such as layout after
            // Show or repaint after an edit, a chance to run.
            for (int i = 0; i < 5; i++)
                Application.DoEvents();
        }

        /// <summary>
        /// root 아래에서 조건에 맞는 첫 컨트롤을 찾습니다.
        /// </summary>
        private static Control Find(Control root, Func<Control, bool> match)
        {
            // The search is depth-first in child order. A child is checked before its own
            // children, so the first match in that order is returned, and null if nothing matches.
            foreach (Control child in root.Controls)
            {
                if (match(child))
                    return child;
                Control found = Find(child, match);
                if (found != null)
                    return found;
            }
            return null;
        }

        private static Sheet SheetOf(Control root)
        {
            return (Sheet)Find(root, c => c is Sheet);
        }

        private static DataGridView Grid(Sheet sheet)
        {
            // Assumes the DataGridView is the Sheet's first child control; any other control in
            // that slot would make the cast throw.
            return (DataGridView)sheet.Controls[0];
        }

        /// <summary>
        /// 사용자가 셀에 글을 쳐 넣는 것처럼 편집합니다 (ComponentTests 와 같은 방식).
        /// </summary>
        private static void Edit(Sheet sheet, int row, int column, string text)
        {
            DataGridView grid = Grid(sheet);
            // The cell must be current before BeginEdit can open its editing control.
            grid.CurrentCell = grid[column, row];
            // BeginEdit returns false for a read-only cell, so a failing assertion names the cell
            // that could not be edited instead of failing later on a null EditingControl.
            Assert.True(grid.BeginEdit(true), "셀 (" + row + ", " + column + ") 을 편집할 수 없습니다.");
            grid.EditingControl.Text = text;
            // EndEdit commits the typed text, which runs the grid's validation and value-changed
            // handlers, where the editors write back to their data.
            grid.EndEdit();
            Pump();
        }

        /// <summary>
        /// 입력 상자에 글을 쳐 넣습니다.
        /// </summary>
        private static void Type(Control box, string text)
        {
            box.Focus();
            box.Text = text;
            Pump();
        }

        /// <summary>
        /// 마우스 왼쪽 단추로 grid 의 셀 가운데를 누릅니다.
        /// </summary>
        private static void Click(DataGridView grid, int row, int column)
        {
            // GetCellDisplayRectangle gives an empty rectangle for a cell that is scrolled out of
            // view, so the click would land at the grid's top-left corner; the cell has to be
            // visible.
            Rectangle cell = grid.GetCellDisplayRectangle(column, row, false);
            Point p = new Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2);
            // OnMouseDown, OnMouseUp and OnMouseClick are protected, so they are called through
            // reflection in the order a real click raises them. This fires the grid's handlers,
            // such as checkbox toggling, without a real mouse.
            foreach (string name in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
            {
                typeof(DataGridView).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0) });
            }
            Pump();
        }

        /// <summary>
        /// C:\COSFIM\GUI\ 의 SPEC 파일을 읽는 일을 합니다. Linux 에서 이 경로는 현재 폴더의 파일 이름이므로
        /// 임시 폴더에 그 이름으로 쓰고 그 폴더에서 실행합니다.
        /// </summary>
        private static void WithSpec(string name, string text, Action action)
        {
            string folder = TestPaths.NewTempFolder();
            // On Windows, Path.Combine returns the rooted second path unchanged, so the file would
            // be written to C:\COSFIM\GUI itself. On Linux the backslash path is not rooted and
            // becomes a single file name inside the temporary folder.
            File.WriteAllText(Path.Combine(folder, @"C:\COSFIM\GUI\" + name), text, Encoding.Default);
            string current = Environment.CurrentDirectory;
            try
            {
                // The current directory is process-wide, and the finally block restores it even
                // when the action throws, so later tests do not resolve paths against the
                // temporary folder.
                Environment.CurrentDirectory = folder;
                action();
            }
            finally
            {
                Environment.CurrentDirectory = current;
            }
        }

        /// <summary>
        /// 방류 방식 편집기 (DischargePattern) 를 충주댐 자료로 열고, 그 안의 typeName 쪽 편집기를 보입니다.
        /// </summary>
        private static Form OpenDischargePattern(OptionData chungju, string pageName, out Control page)
        {
            COSFIM.Controls.DischargePattern.DischargePattern editor = new COSFIM.Controls.DischargePattern.DischargePattern();
            Form form = null;
            // Filling the editor and showing it both happen inside WithSpec, so any DAM.SPEC reads
            // made while it is set or first laid out find the file.
            WithSpec("DAM.SPEC", DamSpec, () =>
            {
                editor[0] = chungju;
                form = Open(editor, 760, 420);
            });
            // The page is found by control name, and its parent is assumed to be a TabPage.
            // Selecting that tab makes the page visible, which Click and cell display need.
            Control found = Find(editor, c => c.Name == pageName);
            TabControl tabs = (TabControl)Find(editor, c => c is TabControl);
            tabs.SelectedTab = (TabPage)found.Parent;
            Pump();
            page = found;
            return form;
        }

        /// <summary>
        /// 화면 전체를 그림 파일로 저장합니다 (imagemagick 의 import).
        /// </summary>
        private static string Screenshot(string name)
        {
            Pump();
            string file = Path.Combine(TestPaths.NewTempFolder(), name);
            // The program runs to completion before the path is returned, so the caller can check
            // the file's size straight away.
            using (System.Diagnostics.Process process = System.Diagnostics.Process.Start("import", "-window root \"" + file + "\""))
            {
                process.WaitForExit();
            }
            return file;
        }
        #endregion

        #region 권역 자료 편집기 (Basefl, Baobs, OuterIn, Outerrel, FluxCorrection, ESP)
        [Fact]
        public void BaseflShowsSmallBasinBaseFlowAndTakesEdits()
        {
            OptionData chungju = NewRiver().Data[0];
            // Only basin 1 gets three values, so selecting index 1 below must switch the grid to
            // exactly those three rows; basin 0 keeps one value.
            chungju.Basefl[1].Data.AddRange(new[] { 12.5, 13.0, 13.5 });
            chungju.Basefl[0].Data.Add(3.0);

            COSFIM.Controls.Basefl editor = new COSFIM.Controls.Basefl();
            editor[0] = chungju;
            using (Form form = Open(editor, 400, 300))
            {
                ComboBox basins = (ComboBox)Find(editor, c => c is ComboBox);
                Assert.Equal(3, basins.Items.Count);
                basins.SelectedIndex = 1;
                Pump();
                DataGridView grid = Grid(SheetOf(editor));
                Assert.Equal(3, grid.RowCount);
                // The stored 13.0 is expected to display as "13", with no trailing decimals.
                Assert.Equal("13", grid[0, 1].FormattedValue.ToString());

                Edit(SheetOf(editor), 2, 0, "20.5");
                // The edited row 2 on the basin-1 page maps to Basefl[1][2].
                Assert.Equal(20.5, chungju.Basefl[1][2]);

                string shot = Screenshot("basefl.png");
                Assert.True(new FileInfo(shot).Length > 0);
            }
        }

        [Fact]
        public void BaobsShowsStationRainfallAndTakesEdits()
        {
            OptionData chungju = NewRiver().Data[0];
            chungju.Baobs.Count = 3;
            // The grid is expected to show Baobs[i][j] in column i and row j: the 7.5 set at
            // [2][1] appears at grid[2, 1], and the edit at row 0, column 1 lands in Baobs[1][0].
            chungju.Baobs[2][1] = 7.5;

            COSFIM.Controls.Baobs editor = new COSFIM.Controls.Baobs();
            editor[0] = chungju;
            using (Form form = Open(editor, 400, 300))
            {
                DataGridView grid = Grid(SheetOf(editor));
                Assert.Equal(3, grid.RowCount);
                Assert.Equal(3, grid.ColumnCount);
                Assert.Equal("7.5", grid[2, 1].FormattedValue.ToString());

                Edit(SheetOf(editor), 0, 1, "4.25");
                Assert.Equal(4.25, chungju.Baobs[1][0]);
            }
        }

        [Fact]
        public void OuterInShowsChannelInflowAndTakesEdits()
        {
            OptionData chungju = NewRiver().Data[0];
            chungju.OuterInData[0].DataList.AddRange(new[] { 100.0, 110.0 });

            COSFIM.Controls.OuterIn editor = new COSFIM.Controls.OuterIn();
            editor[0] = chungju;
            using (Form form = Open(editor, 400, 300))
            {
                DataGridView grid = Grid(SheetOf(editor));
                Assert.Equal(2, grid.RowCount);
                // Each stored flow value gets its own row, so the second value, 110.0, is row 1.
                Assert.Equal("110", grid[0, 1].FormattedValue.ToString());

                Edit(SheetOf(editor), 0, 0, "95");
                Assert.Equal(95.0, chungju.OuterInData[0][0]);
            }
        }

        [Fact]
        public void OuterrelShowsReleasesAndTakesEdits()
        {
            OptionData chungju = NewRiver().Data[0];
            // Each two-element array is one grid row, and its elements fill columns 0 and 1; the
            // edit below changes element 1 of the first array.
            chungju.OuterrelData.Add(new[] { 1.0, 250.0 });
            chungju.OuterrelData.Add(new[] { 2.0, 300.0 });

            COSFIM.Controls.Outerrel editor = new COSFIM.Controls.Outerrel();
            editor[0] = chungju;
            using (Form form = Open(editor, 400, 300))
            {
                DataGridView grid = Grid(SheetOf(editor));
                Assert.Equal(2, grid.RowCount);
                Assert.Equal("300", grid[1, 1].FormattedValue.ToString());

                Edit(SheetOf(editor), 0, 1, "275");
                Assert.Equal(275.0, chungju.OuterrelData[0][1]);
            }
        }

        [Fact]
        public void FluxCorrectionShowsCorrectionsAndTakesEdits()
        {
            OptionData chungju = NewRiver().Data[0];
            chungju.FluxCorrection.Add(new FluxCorrectionData(1, 1.1));
            chungju.FluxCorrection.Add(new FluxCorrectionData(2, 0.9));

            COSFIM.Controls.FluxCorrection editor = new COSFIM.Controls.FluxCorrection();
            editor[0] = chungju;
            using (Form form = Open(editor, 400, 300))
            {
                DataGridView grid = Grid(SheetOf(editor));
                Assert.Equal(2, grid.RowCount);
                Assert.Equal("2", grid[0, 1].FormattedValue.ToString());
                // The correction column shows two decimals, so 0.9 appears as "0.90".
                Assert.Equal("0.90", grid[1, 1].FormattedValue.ToString());

                Edit(SheetOf(editor), 1, 1, "1.25");
                Assert.Equal(1.25, chungju.FluxCorrection[1].Correction);
            }
        }

        [Fact]
        public void EspShowsYearsAndTakesRateEdits()
        {
            OptionData chungju = NewRiver().Data[0];
            chungju.ESPList.Add(new COSFIM.Data.ESP(new SimpleDateTime(new DateTime(2025, 7, 2)), 0.5));

            COSFIM.Controls.ESP editor = new COSFIM.Controls.ESP();
            editor[0] = chungju;
            using (Form form = Open(editor, 400, 300))
            {
                DataGridView grid = Grid(SheetOf(editor));
                // Only one ESP entry is added, yet two rows and an edit of row 1 reaching
                // ESPList[1] are expected. So the list must already hold one entry, and row i maps
                // to ESPList[i].
                Assert.Equal(2, grid.RowCount);
                Assert.Equal("0.500", grid[2, 1].FormattedValue.ToString());

                Edit(SheetOf(editor), 1, 2, "0.75");
                Assert.Equal(0.75, chungju.ESPList[1].Rate);
            }
        }
        #endregion

        #region 예측 자료 편집기 (LavaControl, RainForecast)
        [Fact]
        public void LavaControlShowsLevelsAndTakesHeightEdits()
        {
            OptionData chungju = NewRiver().Data[0];
            // LavaCollection[0] already exists, so adding one more gives two lavas plus the
            // current-time row, three rows in all, and grid row 2 maps to LavaCollection[1].
            chungju.LavaCollection[0].ContinuanceTime = 6;
            chungju.LavaCollection.Add(new Lava(12, 5.5));

            COSFIM.Controls.LavaControl editor = new COSFIM.Controls.LavaControl();
            editor[0] = chungju;
            using (Form form = Open(editor, 400, 300))
            {
                DataGridView grid = Grid(SheetOf(editor));
                // 0 행은 현재 시각, 그 아래로 라바 하나마다 한 행
                Assert.Equal(3, grid.RowCount);
                Assert.Equal("12.0", grid[1, 2].FormattedValue.ToString());
                // Column 1 shows one decimal and column 2 three decimals, so 12 and 5.5 appear as
                // "12.0" and "5.500".
                Assert.Equal("5.500", grid[2, 2].FormattedValue.ToString());

                Edit(SheetOf(editor), 2, 2, "6.25");
                Assert.Equal(6.25, chungju.LavaCollection[1].Height);
            }
        }

        [Fact]
        public void RainForecastShowsForecastAndTakesEdits()
        {
            OptionData chungju = NewRiver().Data[0];
            chungju.ForecastRainfall.Add(new ForecastRainfall(20, 6, ForecastRainfallPattern.균일, new SimpleDateTime(new DateTime(2026, 7, 2, 6, 0, 0))));

            COSFIM.Controls.RainForecast editor = new COSFIM.Controls.RainForecast();
            editor[0] = chungju.ForecastRainfall;
            using (Form form = Open(editor, 600, 300))
            {
                // imageList is a private field, read by reflection to check that the editor loads
                // all its pattern images.
                ImageList patterns = (ImageList)typeof(COSFIM.Controls.RainForecast)
                    .GetField("imageList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor);
                Assert.Equal(11, patterns.Images.Count);

                DataGridView grid = Grid(SheetOf(editor));
                Assert.Equal(2, grid.RowCount);
                Assert.Equal("20.00", grid[0, 1].FormattedValue.ToString());
                Assert.Equal("6.00", grid[1, 1].FormattedValue.ToString());

                Edit(SheetOf(editor), 1, 0, "35");
                // Grid row 1 is the forecast added here, the second entry after the one NewRiver
                // adds, so the edit reaches ForecastRainfall[1].
                Assert.Equal(35.0, chungju.ForecastRainfall[1].Rainfall);
            }
        }
        #endregion

        #region 하류 편집기 (MiddleStation, PowerDam)
        [Fact]
        public void MiddleStationShowsMidAreaStationsAndReportsClicks()
        {
            OptionData chungju = NewRiver().Data[0];
            COSFIM.Controls.MiddleStation editor = new COSFIM.Controls.MiddleStation(1010);
            int clicked = -1;
            editor.ButtonClick += (s, e) => clicked = e;
            // Setting Data reads WLOBS.SPEC, so it must happen inside WithSpec; the handler is
            // attached first so that the selection made while loading is recorded.
            WithSpec("WLOBS.SPEC", WlobsSpec, () => editor.Data = chungju);
            using (Form form = Open(editor, 300, 120))
            {
                // The editor is expected to raise ButtonClick with 1 while loading, choosing the
                // first station before any user click. The reported index is 1-based.
                Assert.Equal(1, clicked);
                List<Button> buttons = new List<Button>();
                foreach (Control c in editor.Controls)
                    if (c is Button) buttons.Add((Button)c);
                // Only the two code-101 entries become buttons, numbered from 1; the code-102
                // entry is expected to be left out.
                Assert.Equal(new[] { "1. 충주댐상류", "2. 달천" }, buttons.ConvertAll(b => b.Text).ToArray());

                buttons[1].PerformClick();
                Assert.Equal(2, clicked);
                Assert.Equal(2, editor.SelectIndex);
            }
        }

        [Fact]
        public void PowerDamShowsPowerDamsAndTakesObservedDischargeChecks()
        {
            River river = NewRiver();
            river.HData.PowerDam[1].HPOBSOUT = true;

            COSFIM.Controls.PowerDam editor = new COSFIM.Controls.PowerDam();
            editor[0] = river;
            using (Form form = Open(editor, 600, 300))
            {
                DataGridView grid = Grid(SheetOf(editor));
                Assert.Equal(2, grid.RowCount);
                Assert.Equal("화천댐", grid[0, 0].FormattedValue.ToString());
                Assert.Equal("춘천댐", grid[0, 1].FormattedValue.ToString());
                // Column 1 holds the HPOBSOUT checkbox; dam 1 was set true before the editor
                // opened, so its cell is expected to start checked.
                Assert.Equal(true, grid[1, 1].Value);

                // Each click toggles the checkbox and writes it back: dam 0 goes from false to
                // true and dam 1 from true to false.
                Click(grid, 0, 1);
                Assert.True(river.HData.PowerDam[0].HPOBSOUT);
                Click(grid, 1, 1);
                Assert.False(river.HData.PowerDam[1].HPOBSOUT);

                // Setting the box's text is expected to reach PreparationDischarge; the test does
                // not need focus to leave the box first.
                Type(Find(editor, c => c.Name == "numberBox_PreparationDischarge"), "120");
                Assert.Equal(120, river.HData.PowerDam.PreparationDischarge);
            }
        }
        #endregion

        #region 방류 방식 편집기 (CaseStudy, DecisionTime, Rigid, Technical)
        [Fact]
        public void CaseStudyShowsDischargeStepsAndTakesEdits()
        {
            OptionData chungju = NewRiver().Data[0];
            // The cast assumes the entry at the CaseStudy index of DischargePatternObj is a
            // CaseStudy object.
            COSFIM.Data.CaseStudy caseStudy = (COSFIM.Data.CaseStudy)chungju.DischargePatternObj[(int)DischargePattern.CaseStudy];
            caseStudy.GenerationQ[0].UseWaterValume = 150;
            caseStudy.SpillQ1[0].UseWaterValume = 50;

            Control page;
            using (Form form = OpenDischargePattern(chungju, "caseStudy", out page))
            {
                Sheet sheet = SheetOf(page);
                DataGridView grid = Grid(sheet);
                // 0 행은 현재 시각, 그 아래로 방류 단계마다 한 행
                Assert.Equal(2, grid.RowCount);
                // Row 0 shows the river's current time in a two-digit-year format rather than a
                // discharge step.
                Assert.Equal("26/07/02 00:00", grid[0, 0].FormattedValue.ToString());
                Assert.Equal("150.000", grid[3, 1].FormattedValue.ToString());

                Edit(sheet, 1, 4, "80");
                Assert.Equal(80.0, caseStudy.SpillQ1[0].UseWaterValume);
                // Column 4 of row 1 is spill step 0; the expected 230 is the 150 set for
                // generation plus the 80 just typed, so column 24 is expected to hold their sum.
                Assert.Equal(230.0, Convert.ToDouble(sheet.ActiveSheet.Cells[1, 24].Value));

                // 단계 수를 3 으로 늘렸다가 1 로 줄이면 앞의 단계가 남습니다.
                NumericUpDown steps = (NumericUpDown)Find(page, c => c is NumericUpDown && c.Name == "numericUpDown");
                // Raising the step count to 3 adds steps; lowering it to 1 must drop only the
                // later ones, so the 150 and 80 in step 0 survive both changes.
                steps.Value = 3;
                Pump();
                Assert.Equal(3, caseStudy.GenerationQ.Count);
                steps.Value = 1;
                Pump();
                Assert.Equal(1, caseStudy.GenerationQ.Count);
                Assert.Equal(150.0, caseStudy.GenerationQ[0].UseWaterValume);
                Assert.Equal(80.0, caseStudy.SpillQ1[0].UseWaterValume);
            }
        }
        #endregion
    }
}
