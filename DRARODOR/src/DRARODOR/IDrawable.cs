using System.Drawing;
namespace DRARODOR
{
    /// <summary>
    /// 그리기 인터페이스
    /// </summary>
    public interface IDrawable
    {
        /// <summary>
        /// Draws the object onto the given graphics surface.
        /// </summary>
        void Draw(Graphics g);
    }
}
