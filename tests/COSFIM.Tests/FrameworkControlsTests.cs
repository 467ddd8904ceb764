/*
 * Checks WinForms controls and a zip helper by showing them on real forms, pumping the message
 * loop, and then checking rendered pixels or files written back to disk. Solid builds flat-colour
 * images, CenterColor renders a control offscreen and samples its middle pixel, and Pump runs
 * Application.DoEvents until a condition holds or a time limit runs out. Each test creates and
 * disposes its own form. The "WinForms" collection makes xUnit run these tests one after another.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DRARODOR.Compress;
using DRARODOR.Controls;
using DRARODOR.Controls.Default;
using Draw.Core;
using Draw.Other;
using DrawControl;
using DrawIO;
using Xunit;

namespace COSFIM.Tests
{
    /// <summary>
    /// DRARODORControls, DrawControl 과 DRARODOR 의 ZipWrapper 를 Xvfb 위에서 확인한다.
    /// 창을 쓰는 검사들은 한 묶음으로 차례로 돈다.
    /// </summary>
    [Collection("WinForms")]
    public class FrameworkControlsTests
    {
        /// <summary>
        /// 마우스 상태를 바꾸는 보호 메서드를 여는 이미지 버튼
        /// </summary>
        private class TestImageButton : DefaultImageButton
        {
            /// <summary>
            /// Calling the protected mouse handlers directly changes the button's state without
            /// real input; the point (20, 20) is the centre of the 40 by 40 button used below.
            /// </summary>
            public void Enter() { this.OnMouseEnter(EventArgs.Empty); }
            public void Press() { this.OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 20, 20, 0)); }
            public void Release() { this.OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 20, 20, 0)); }
            public void Leave() { this.OnMouseLeave(EventArgs.Empty); }
        }

        /// <summary>
        /// Every pixel the button draws from this image has exactly the given colour, so one
        /// sampled pixel is enough to tell which state image was painted.
        /// </summary>
        private static Bitmap Solid(Color color, int width, int height)
        {
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
                g.Clear(color);
            return bitmap;
        }

        private static Color CenterColor(Control control)
        {
            // DrawToBitmap paints the control into memory, so the result does not depend on what
            // is on screen. For the 40 by 40 button the sampled pixel is (20, 20).
            using (Bitmap bitmap = new Bitmap(control.Width, control.Height))
            {
                control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
                return bitmap.GetPixel(control.Width / 2, control.Height / 2);
            }
        }

        /// <summary>
        /// Pump does not throw when time runs out, so callers must assert afterwards. The 10 ms
        /// sleeps keep the loop from spinning, and the last DoEvents handles messages posted just
        /// before the loop ended.
        /// </summary>
        private static void Pump(Func<bool> done, int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Application.DoEvents();
        }

        [Fact]
        public void DefaultImageButtonDrawsTheImageOfItsMouseState()
        {
            using (Form form = new Form())
            using (TestImageButton button = new TestImageButton())
            {
                button.Size = new Size(40, 40);
                button.ImageNormal = Solid(Color.Blue, 16, 16);
                button.ImageMouseOver = Solid(Color.Red, 16, 16);
                button.ImagePressed = Solid(Color.Lime, 16, 16);
                form.Controls.Add(button);
                form.Show();
                // Pumping once lets the form create handles and paint before the first sample is
                // taken.
                Application.DoEvents();

                // The expected order is normal, then mouse over, then pressed, then mouse over
                // again after release, then normal after leave.
                Assert.Equal(Color.Blue.ToArgb(), CenterColor(button).ToArgb());
                button.Enter();
                Assert.Equal(Color.Red.ToArgb(), CenterColor(button).ToArgb());
                button.Press();
                // OffsetPressedContent moves the content by one pixel, which keeps the centre inside the image.
                Assert.Equal(Color.Lime.ToArgb(), CenterColor(button).ToArgb());
                button.Release();
                Assert.Equal(Color.Red.ToArgb(), CenterColor(button).ToArgb());
                button.Leave();
                Assert.Equal(Color.Blue.ToArgb(), CenterColor(button).ToArgb());
                form.Close();
            }
        }

        [Fact]
        public void ProgressStatusBarShowsAValueSetFromAWorkerThread()
        {
            using (Form form = new Form())
            using (ProgressStatusBar statusBar = new ProgressStatusBar())
            {
                form.ClientSize = new Size(400, 120);
                form.Controls.Add(statusBar);
                form.Show();
                Application.DoEvents();
                // The pixel check reads the first child control as the painted bar, not the status
                // bar as a whole.
                Control bar = statusBar.Controls[0];

                System.Exception error = null;
                // Any exception from the setter is stored and asserted on the test thread, because
                // an exception left unhandled on the worker would not fail this test.
                Thread worker = new Thread(() =>
                {
                    try { statusBar.Value = 60; }
                    catch (System.Exception e) { error = e; }
                });
                worker.Start();
                // The first Pump waits up to 5 s for the worker to finish. The second always runs
                // the full 200 ms so that repaints posted by the setter are handled before the
                // bitmap is taken.
                Pump(() => !worker.IsAlive, 5000);
                Pump(() => false, 200);
                Assert.Null(error);
                Assert.Equal(60, statusBar.Value);

                // The green bar is drawn up to 60% of the inner width along the middle row.
                using (Bitmap bitmap = new Bitmap(bar.Width, bar.Height))
                {
                    bar.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bar.Size));
                    int y = bar.Height / 2;
                    int lastGreen = -1;
                    for (int x = 0; x < bar.Width; x++)
                    {
                        Color c = bitmap.GetPixel(x, y);
                        // Counts a pixel as green when green is high and red and blue are low,
                        // which tolerates anti-aliasing and slight shade differences.
                        if (c.G > 150 && c.R < 120 && c.B < 120)
                            lastGreen = x;
                    }
                    // A value of 60 should fill about 60% of the width. The accepted range, 50% to
                    // 70%, allows for borders and padding: with a 200 px bar, lastGreen must fall
                    // between 100 and 140.
                    Assert.InRange(lastGreen, (int)(bar.Width * 0.5), (int)(bar.Width * 0.7));
                }

                // Values above the maximum are clamped, so 150 reads back as 100.
                statusBar.Value = 150;
                Assert.Equal(100, statusBar.Value);
                form.Close();
            }
        }

        [Fact]
        public void GLPropertyGridOpensADiagramWrittenByDrawWriter()
        {
            DrawObjectCollection diagram = new DrawObjectCollection();
            diagram.Init("수계", new Size(800, 600));
            diagram.Add(new ReservoirDam { Name = "충주댐", Index = 1, Location = new Point(40, 50), Direction = Direction.Right });
            diagram.Add(new OBSWL { Name = "여주", Index = 2, Location = new Point(300, 120) });
            string folder = TestPaths.NewTempFolder();
            string file = Path.Combine(folder, "diagram.doml");
            using (DrawWriter writer = new DrawWriter(file))
            {
                writer.Write(diagram);
            }

            string saved = Path.Combine(folder, "saved.doml");
            using (Form form = new Form())
            using (GLPropertyGrid grid = new GLPropertyGrid())
            {
                form.ClientSize = new Size(700, 500);
                grid.Dock = DockStyle.Fill;
                form.Controls.Add(grid);
                ReadEventArgs loaded = null;
                // The handler keeps the last event arguments, so the asserts below can check the
                // path and size that Read reported.
                grid.DocumentLoad += (sender, e) => loaded = e;
                form.Show();
                Application.DoEvents();

                // The grid is written to a second file rather than back to its source, so the
                // check below reads what the editor actually held.
                grid.Read(file);
                Application.DoEvents();
                grid.Write(saved);
                form.Close();

                Assert.NotNull(loaded);
                Assert.Equal(file, loaded.Path);
                Assert.Equal(new Size(800, 600), loaded.Size);
            }

            // What the editor holds after opening is what it writes back.
            DrawObjectCollection read = new DrawReader(saved).Read();
            Assert.Equal("수계", read.Name);
            Assert.Equal(2, read.Count);
            Assert.IsType<ReservoirDam>(read[0]);
            Assert.Equal("충주댐", read[0].Name);
            Assert.Equal(new Point(40, 50), read[0].Location);
            Assert.IsType<OBSWL>(read[1]);
            Assert.Equal("여주", read[1].Name);
        }

        [Fact]
        public void ZipWrapperCompressesTwoFilesAndExtractsThemEqual()
        {
            string folder = TestPaths.NewTempFolder();
            string first = Path.Combine(folder, "MF.DAT");
            string second = Path.Combine(folder, "다이어그램.doml");
            // The fixed seed gives the same 70000 bytes on every run, and random data barely
            // compresses.
            byte[] data = new byte[70000];
            new Random(5).NextBytes(data);
            File.WriteAllBytes(first, data);
            File.WriteAllText(second, "<Document name=\"수계\" />", Encoding.UTF8);
            string zip = Path.Combine(folder, "Opt.Zip");

            Assert.True(ZipWrapper.Compress(new[] { first, second }, zip));

            string target = Path.Combine(folder, "out");
            Directory.CreateDirectory(target);
            // Extract overwrites a file left from an earlier download.
            File.WriteAllText(Path.Combine(target, "MF.DAT"), "old");
            ZipWrapper.Extract(zip, target);
            Assert.Equal(data, File.ReadAllBytes(Path.Combine(target, "MF.DAT")));
            Assert.Equal(File.ReadAllBytes(second), File.ReadAllBytes(Path.Combine(target, "다이어그램.doml")));
            // Exactly two files remain, which shows that the stale MF.DAT was replaced rather than
            // kept beside the extracted copy.
            Assert.Equal(2, Directory.GetFiles(target).Length);

            // A missing input file is reported as a failure, as callers expect.
            Assert.False(ZipWrapper.Compress(new[] { first, Path.Combine(folder, "none.dat") }, zip));
        }
    }
}
