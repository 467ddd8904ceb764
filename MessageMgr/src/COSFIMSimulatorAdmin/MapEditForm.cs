/*
 * Manages the .png pictures in a fixed map folder. The list shows file names without their
 * extension, and picking one loads a copy into the picture box. The replace and delete buttons act
 * on the code typed in the text box, not on the list selection. Replacing converts the chosen
 * picture to PNG under that code, then refreshes the list and selects the code again. Deleting
 * clears the displayed picture and removes the file. RefreshList and ShowMap are the shared steps
 * that keep the list and the picture in step with the folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using DRARODOR;
using DRARODOR.Forms;

namespace COSFIMSimulatorAdmin
{
    /// <summary>
    /// 유역도 관리 창: 유역도 폴더(C:\COSFIM\GUI\Map\)의 {FileCode}.png 목록을 보여 주고, 고른 유역도를 보거나
    /// 다른 그림 파일로 바꾸거나(없는 파일 코드면 새로 추가) 지운다. 유역도 창(AreaForm)이 이 파일을 읽는다.
    /// </summary>
    internal class MapEditForm : BaseForm
    {
        /// <summary>
        /// Same folder as AreaForm.MAP_PATH. Only .png files in it are listed.
        /// </summary>
        private const string MapFolder = @"C:\COSFIM\GUI\Map\";

        private ListBox listBox_Map;
        private PictureBox pictureBox_Map;
        private TextBox textBox_FileCode;
        private Button button_Replace;
        private Button button_Delete;

        public MapEditForm()
        {
            this.listBox_Map = new ListBox();
            this.pictureBox_Map = new PictureBox();
            this.textBox_FileCode = new TextBox();
            this.button_Replace = new Button();
            this.button_Delete = new Button();

            this.listBox_Map.Dock = DockStyle.Left;
            this.listBox_Map.Width = 120;
            this.listBox_Map.SelectedIndexChanged += new EventHandler(this.listBox_Map_SelectedIndexChanged);
            this.pictureBox_Map.Dock = DockStyle.Fill;
            this.pictureBox_Map.SizeMode = PictureBoxSizeMode.Zoom;
            this.textBox_FileCode.SetBounds(8, 8, 60, 20);
            this.button_Replace.Text = "바꾸기";
            this.button_Replace.SetBounds(74, 6, 75, 23);
            this.button_Replace.Click += new EventHandler(this.button_Replace_Click);
            this.button_Delete.Text = "삭제";
            this.button_Delete.SetBounds(155, 6, 75, 23);
            this.button_Delete.Click += new EventHandler(this.button_Delete_Click);

            Panel top = new Panel();
            top.Dock = DockStyle.Top;
            top.Height = 36;
            top.Controls.Add(this.textBox_FileCode);
            top.Controls.Add(this.button_Replace);
            top.Controls.Add(this.button_Delete);

            // The Fill control is added first, so the docked list and top panel are laid out
            // before the picture box takes the space left over.
            this.Controls.Add(this.pictureBox_Map);
            this.Controls.Add(this.listBox_Map);
            this.Controls.Add(top);
            this.ClientSize = new Size(600, 480);
            this.Text = "유역도 관리";

            RefreshList();
        }

        /// <summary>
        /// 유역도 폴더의 파일 코드 목록을 다시 읽는다.
        /// </summary>
        private void RefreshList()
        {
            this.listBox_Map.Items.Clear();
            // A missing folder leaves the list empty instead of throwing. The folder is only
            // created when a picture is saved.
            if (!Directory.Exists(MapFolder)) return;

            foreach (string file in Directory.GetFiles(MapFolder, "*.png"))
            {
                this.listBox_Map.Items.Add(Path.GetFileNameWithoutExtension(file));
            }
        }

        private void listBox_Map_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listBox_Map.SelectedItem == null) return;

            this.textBox_FileCode.Text = this.listBox_Map.SelectedItem.ToString();
            ShowMap(this.textBox_FileCode.Text);
        }

        /// <summary>
        /// 파일을 잠그지 않도록 복사본으로 그림을 보여 준다.
        /// </summary>
        private void ShowMap(string fileCode)
        {
            // The old image is detached before Dispose, so the picture box never paints an image
            // that has been disposed.
            Image old = this.pictureBox_Map.Image;
            this.pictureBox_Map.Image = null;
            if (old != null) old.Dispose();

            string file = MapFolder + fileCode + ".png";
            if (File.Exists(file))
            {
                // Copying into a new Bitmap and disposing the loaded image releases the file, so
                // replace and delete can later overwrite or remove it.
                using (Image image = Image.FromFile(file))
                {
                    this.pictureBox_Map.Image = new Bitmap(image);
                }
            }
        }

        private void button_Replace_Click(object sender, EventArgs e)
        {
            // The typed code names the target file, so a code not yet in the folder adds a new
            // map.
            string fileCode = this.textBox_FileCode.Text.Trim();
            if (fileCode.Length == 0)
            {
                Util.InfoMessage("파일 코드를 입력 하십시오.");
                return;
            }

            SaveLoadManager manager = new SaveLoadManager();
            manager.Title = "유역도 그림 파일을 지정 합니다.";
            manager.Filter = "그림 파일(*.png;*.bmp;*.jpg;*.gif)|*.png;*.bmp;*.jpg;*.gif";
            if (manager.Load())
            {
                // CreateDirectory does nothing if the folder already exists.
                Directory.CreateDirectory(MapFolder);
                using (Image image = Image.FromFile(manager.FileName))
                {
                    this.pictureBox_Map.Image = null;
                    // Whatever format was picked is re-encoded as PNG; for example, picking a .jpg
                    // for code 10 writes 10.png.
                    image.Save(MapFolder + fileCode + ".png", System.Drawing.Imaging.ImageFormat.Png);
                }
                RefreshList();
                // Setting SelectedItem raises SelectedIndexChanged, which already calls ShowMap.
                // The explicit call below also covers the case where the item was already selected
                // and no event is raised.
                this.listBox_Map.SelectedItem = fileCode;
                ShowMap(fileCode);
            }
        }

        private void button_Delete_Click(object sender, EventArgs e)
        {
            // Confirmation is asked only when the file exists, so a code with no matching file
            // does nothing and shows no message.
            string file = MapFolder + this.textBox_FileCode.Text.Trim() + ".png";
            if (File.Exists(file) && Util.YesNoMessage("정말 삭제 하시겠습니까?") == DialogResult.Yes)
            {
                // Clears the displayed picture before the file is removed.
                ShowMap(string.Empty);
                File.Delete(file);
                RefreshList();
            }
        }
    }
}
