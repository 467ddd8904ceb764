/*
 * Shows a borderless window that slides out from, or back into, an edge of an owner form, animated
 * by a 15 ms timer. Slide and DeSlide only set the direction of travel and start the timer. Each
 * tick moves progress by step toward 1 or 0, and Place turns progress into a screen location
 * relative to the owner. Owner moves and resizes re-run Place, and disposing the owner disposes
 * this window too.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRARODOR.Forms
{
    /// <summary>
    /// 부모 폼의 가장자리에서 밀려 나오고 들어가는 창. 부모 폼을 따라 움직이고 부모와 함께 닫힙니다.
    /// </summary>
    public class SlideForm : BaseForm
    {
        /// <summary>
        /// 밀려 나오는 방향
        /// </summary>
        public enum SLIDE_DIRECTION
        {
            /// <summary>부모의 오른쪽 바깥으로</summary>
            RIGHT,
            /// <summary>부모의 위쪽 바깥으로</summary>
            TOP,
            /// <summary>부모의 오른쪽 끝에서 안쪽(왼쪽)으로</summary>
            RIGHT_TO_LEFT
        }

        private readonly Form owner;
        private readonly float step;
        private readonly Timer timer = new Timer { Interval = 15 };
        /// <summary>
        /// Fraction of the window slid out, from 0 (not moved out) to 1 (fully out), kept in that
        /// range by timer_Tick.
        /// </summary>
        private float progress;
        private bool isExpanded;
        private SLIDE_DIRECTION slideDirection = SLIDE_DIRECTION.RIGHT;
        private Point slideOffset = Point.Empty;

        /// <summary>
        /// Without an owner, Place returns at once and Slide never shows the window, so only the
        /// timer hook is set up here.
        /// </summary>
        public SlideForm()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.timer.Tick += new EventHandler(timer_Tick);
        }

        /// <param name="owner">붙어 다닐 부모 폼</param>
        /// <param name="step">한 번에 움직이는 비율 (0~1)</param>
        public SlideForm(Form owner, float step)
            : this()
        {
            this.owner = owner;
            // A step of zero or less becomes 1, so the slide finishes in one tick instead of never
            // reaching its end; a step of 0.25 takes four ticks.
            this.step = step <= 0 ? 1 : step;
            this.Owner = owner;
            owner.Move += new EventHandler(owner_Changed);
            owner.SizeChanged += new EventHandler(owner_Changed);
            owner.Disposed += new EventHandler(owner_Disposed);
        }

        /// <summary>
        /// 밀려 나오는 방향
        /// </summary>
        public SLIDE_DIRECTION SlideDirection
        {
            get { return slideDirection; }
            set { slideDirection = value; Place(); }
        }

        /// <summary>
        /// 부모 폼 기준 위치에 더하는 거리
        /// </summary>
        public Point SlideOffset
        {
            get { return slideOffset; }
            set { slideOffset = value; Place(); }
        }

        /// <summary>
        /// 밀려 나와 있는지 여부
        /// </summary>
        public bool IsExpanded
        {
            get { return isExpanded; }
        }

        /// <summary>
        /// 창을 밀어 냅니다.
        /// </summary>
        public void Slide()
        {
            isExpanded = true;
            // The window is positioned before it is shown and only appears while the owner is
            // visible; a call during DeSlide just reverses the travel from the current progress.
            if (!Visible && owner != null && owner.Visible)
            {
                Place();
                Show();
            }
            timer.Start();
        }

        /// <summary>
        /// 창을 밀어 넣습니다.
        /// </summary>
        public void DeSlide()
        {
            isExpanded = false;
            timer.Start();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Clamping lets the exact comparison below land on 1 or 0; with step 0.3, progress
            // goes 0.3, 0.6, 0.9, then 1 and the timer stops.
            progress = isExpanded ? Math.Min(1, progress + step) : Math.Max(0, progress - step);
            Place();
            if (progress == (isExpanded ? 1 : 0))
            {
                timer.Stop();
                // The window is hidden only once it is fully slid in, so DeSlide animates before
                // it disappears.
                if (!isExpanded)
                    Hide();
            }
        }

        private void Place()
        {
            if (owner == null)
                return;
            Rectangle bounds = owner.Bounds;
            // Slid-out pixels are measured along the height for TOP and along the width otherwise;
            // a width of 200 at progress 0.5 gives 100.
            int shown = (int)((slideDirection == SLIDE_DIRECTION.TOP ? Height : Width) * progress);
            switch (slideDirection)
            {
                case SLIDE_DIRECTION.RIGHT:
                    // At progress 0 the right edges line up, and at 1 the left edge sits on the
                    // owner's right edge.
                    Location = new Point(bounds.Right - Width + shown + slideOffset.X, bounds.Top + slideOffset.Y);
                    break;
                case SLIDE_DIRECTION.TOP:
                    // At progress 0 the top edges line up, and at 1 the bottom edge sits on the
                    // owner's top edge.
                    Location = new Point(bounds.Left + slideOffset.X, bounds.Top - shown + slideOffset.Y);
                    break;
                case SLIDE_DIRECTION.RIGHT_TO_LEFT:
                    // At progress 0 the left edge sits on the owner's right edge, and at 1 the
                    // right edges line up.
                    Location = new Point(bounds.Right - shown + slideOffset.X, bounds.Top + slideOffset.Y);
                    break;
            }
        }

        private void owner_Changed(object sender, EventArgs e)
        {
            Place();
        }

        private void owner_Disposed(object sender, EventArgs e)
        {
            // The timer is disposed first, which stops its ticks before the form they move is
            // disposed.
            timer.Dispose();
            Dispose();
        }
    }
}
