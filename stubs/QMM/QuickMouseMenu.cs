// Stand-in for the QMM quick mouse menu library (QMM.QuickMouseMenuUC and QMM.QuickMouseMenuItem),
// which no package registry serves. It is written from how FLDWAV's ControlForm uses it: items with an
// image, a caption and a tooltip, shown as a pop-up menu at the mouse, whose click raises
// QuickMenuItemClicked with the clicked item as sender.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QMM
{
    /// <summary>
    /// 빠른 마우스 메뉴의 항목입니다.
    /// </summary>
    public class QuickMouseMenuItem : ToolStripMenuItem
    {
        /// <summary>
        /// 항목을 만듭니다.
        /// </summary>
        /// <param name="image">항목의 그림</param>
        /// <param name="caption">항목의 이름</param>
        /// <param name="toolTip">항목의 설명</param>
        public QuickMouseMenuItem(Image image, string caption, string toolTip)
            : base(caption, image)
        {
            this.ToolTipText = toolTip;
        }

        /// <summary>
        /// 항목의 이름을 가져옵니다.
        /// </summary>
        public string Caption
        {
            get { return this.Text; }
        }
    }

    /// <summary>
    /// 마우스 위치에 항목들을 띄우는 빠른 메뉴입니다.
    /// </summary>
    public class QuickMouseMenuUC : Component
    {
        private readonly ContextMenuStrip menu = new ContextMenuStrip();

        /// <summary>
        /// 항목을 눌렀을 때 발생합니다. sender 는 눌린 <see cref="QuickMouseMenuItem"/> 입니다.
        /// </summary>
        public event MouseEventHandler QuickMenuItemClicked;

        /// <summary>
        /// 메뉴를 만듭니다.
        /// </summary>
        public QuickMouseMenuUC()
        {
            this.menu.ShowItemToolTips = true;
            this.menu.MouseLeave += delegate
            {
                if (this.HideOnMouseLeave)
                    this.menu.Close();
            };
        }

        /// <summary>
        /// 마우스가 메뉴를 벗어나면 메뉴를 닫을지 여부를 가져오거나 설정합니다.
        /// </summary>
        public bool HideOnMouseLeave { get; set; }

        /// <summary>
        /// 마우스가 올라간 항목을 선택할지 여부를 가져오거나 설정합니다.
        /// </summary>
        public bool NavigateOnHover { get; set; }

        /// <summary>
        /// 메뉴의 항목들을 가져옵니다.
        /// </summary>
        public ToolStripItemCollection Items
        {
            get { return this.menu.Items; }
        }

        /// <summary>
        /// 항목을 추가합니다.
        /// </summary>
        /// <param name="image">항목의 그림</param>
        /// <param name="caption">항목의 이름</param>
        /// <param name="toolTip">항목의 설명</param>
        public QuickMouseMenuItem AddQuickMouseMenuItem(Image image, string caption, string toolTip)
        {
            QuickMouseMenuItem item = new QuickMouseMenuItem(image, caption, toolTip);
            item.Click += new EventHandler(this.Item_Click);
            item.MouseEnter += delegate
            {
                if (this.NavigateOnHover)
                    item.Select();
            };
            this.menu.Items.Add(item);
            return item;
        }

        /// <summary>
        /// 부모 컨트롤의 마우스 처리기로 연결하여, 마우스 위치에 메뉴를 띄웁니다.
        /// </summary>
        public void Parent_MouseDown(object sender, MouseEventArgs e)
        {
            this.Show(Control.MousePosition);
        }

        /// <summary>
        /// 화면 좌표 location 에 메뉴를 띄웁니다.
        /// </summary>
        public void Show(Point location)
        {
            this.menu.Show(location);
        }

        /// <summary>
        /// 메뉴가 떠 있는지 여부를 가져옵니다.
        /// </summary>
        public bool IsShown
        {
            get { return this.menu.Visible; }
        }

        private void Item_Click(object sender, EventArgs e)
        {
            this.menu.Close();
            if (this.QuickMenuItemClicked != null)
            {
                Point point = Control.MousePosition;
                this.QuickMenuItemClicked(sender, new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0));
            }
        }

        /// <summary>
        /// 메뉴를 해제합니다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                this.menu.Dispose();
            base.Dispose(disposing);
        }
    }
}
