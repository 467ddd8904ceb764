using System;
using System.IO;
using System.Windows.Forms;
using Visual.Core.Controls;
using View = Visual.Core.Controls.View;

namespace VisualCoreExample
{
    /// <summary>
    /// VisualCore 예제: "구름 편집" 탭의 View와 "유역 편집" 탭의 EditCanvas.
    /// 유역은 실행 파일 옆의 Data 폴더에 저장하며, View는 만들 때 그 폴더의 유역을 읽습니다.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            string data = Path.Combine(Application.StartupPath, "Data");
            Directory.CreateDirectory(data);

            TabPage cloudPage = new TabPage("구름 편집") { Controls = { new View { Dock = DockStyle.Fill } } };

            EditCanvas map = new EditCanvas { Dock = DockStyle.Fill };
            map.LoadMap(data);
            ToolStrip bar = new ToolStrip();
            bar.Items.Add("유역 그리기", null, (s, e) => map.AddModeChanged());
            bar.Items.Add("유역 저장", null, (s, e) =>
            {
                map.SaveMap(data);
                // 저장한 유역이 보이도록 구름 편집 화면을 새로 만듭니다.
                cloudPage.Controls[0].Dispose();
                cloudPage.Controls.Add(new View { Dock = DockStyle.Fill });
            });
            TabPage mapPage = new TabPage("유역 편집") { Controls = { map, bar } };

            Form form = new Form { Text = "VisualCore 예제", ClientSize = new System.Drawing.Size(760, 680) };
            form.Controls.Add(new TabControl { Dock = DockStyle.Fill, TabPages = { cloudPage, mapPage } });
            Application.Run(form);
        }
    }
}
