/*
 * Shows a standard save or open dialog filled from stored settings and remembers the path the user
 * picks, without reading or writing any file itself. Both methods return false when the dialog is
 * cancelled and leave FileName unchanged. On OK they store the chosen path, so the next dialog
 * opens on it.
 */
using System.Windows.Forms;

namespace DRARODOR
{
    /// <summary>
    /// 저장, 읽기관련 클래스
    /// </summary>
    public class SaveLoadManager:ISave,ILoad
    {
        /// <summary>
        /// Null until set or until a dialog returns OK, after which it holds the full chosen path.
        /// </summary>
        private string fileName;
        private string initialDirectory;
        private string title;
        /// <summary>
        /// Uses the FileDialog format, such as "Text|*.txt|All|*.*"; an ill-formed string makes the
        /// Filter assignment throw ArgumentException.
        /// </summary>
        private string filter;
        private string defaultExt;
        /// <summary>
        /// 파일을 저장
        /// </summary>
        /// <returns>성공여부</returns>
        public virtual bool Save()
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.FileName = this.fileName;
            dialog.Title = this.title;
            dialog.Filter = this.filter;
            dialog.DefaultExt = this.defaultExt;
            dialog.InitialDirectory = this.initialDirectory;
            // ShowDialog blocks until the dialog closes, and any result other than OK returns
            // false.
            if (dialog.ShowDialog() != DialogResult.OK) return false;
            this.fileName = dialog.FileName;
            return true;
        }
        /// <summary>
        /// 파일을 읽음
        /// </summary>
        /// <returns>성공여부</returns>
        public virtual bool Load()
        {
            // By default an open dialog only accepts a file that already exists.
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.FileName = this.fileName;
            dialog.Title = this.title;
            dialog.Filter = this.filter;
            dialog.DefaultExt = this.defaultExt;
            dialog.InitialDirectory = this.initialDirectory;
            if (dialog.ShowDialog() != DialogResult.OK) return false;
            this.fileName = dialog.FileName;
            return true;
        }
        /// <summary>
        /// 파일명
        /// </summary>
        public string FileName { get { return this.fileName; } set { this.fileName = value; } }
        /// <summary>
        /// 대화상자 타이틀
        /// </summary>
        public string Title { get { return this.title; } set { this.title = value; } }
        /// <summary>
        /// 대화상자 처음 디렉토리
        /// </summary>
        public string InitialDirectory { get { return this.initialDirectory; } set { this.initialDirectory = value; } }
        /// <summary>
        /// 대화상자 필터
        /// </summary>
        public string Filter { get { return this.filter; } set { this.filter = value; } }
        /// <summary>
        /// 대화상자 기본확장자
        /// </summary>
        public string DefaultExt { get { return this.defaultExt; } set { this.defaultExt = value; } }
    }
}
