// Stand-in for Microsoft.International.Windows.Forms.KoreanAutoCompleteTextBox (Microsoft Korean
// IME auto-complete text box, not served by any package registry): a TextBox that keeps the
// entries typed into it in an XML file (Load(folder, file)) and, as the user types, lists the
// remembered entries that match by SupportType under the box. Written from the project's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Microsoft.International.Windows.Forms
{
    /// <summary>
    /// 입력했던 항목을 XML 파일에 기억해 두고, 입력하는 동안 맞는 항목을 목록으로 보여주는 TextBox
    /// </summary>
    public class KoreanAutoCompleteTextBox : TextBox, ISupportInitialize
    {
        #region 필드
        /// <summary>
        /// 한글 음절의 처음 글자 (가)
        /// </summary>
        private const char HangulFirst = '\uAC00';

        /// <summary>
        /// 한글 음절의 마지막 글자 (힣)
        /// </summary>
        private const char HangulLast = '\uD7A3';

        /// <summary>
        /// 초성 순서의 호환 자모 (ㄱ ㄲ ㄴ ㄷ ㄸ ㄹ ㅁ ㅂ ㅃ ㅅ ㅆ ㅇ ㅈ ㅉ ㅊ ㅋ ㅌ ㅍ ㅎ)
        /// </summary>
        private const string Choseong = "ㄱㄲㄴㄷㄸㄹㅁㅂㅃㅅㅆㅇㅈㅉㅊㅋㅌㅍㅎ";

        private readonly List<string> items = new List<string>();
        private readonly ListBox listBox = new ListBox();
        private string fileName = string.Empty;
        private string filePath;
        private SupportType supportType = SupportType.Korean;
        private bool isSelecting;
        #endregion

        #region 생성자
        /// <summary>
        /// 빈 목록으로 만듭니다.
        /// </summary>
        public KoreanAutoCompleteTextBox()
        {
            listBox.Visible = false;
            listBox.TabStop = false;
            listBox.IntegralHeight = false;
            listBox.Click += new EventHandler(ListBox_Click);
        }
        #endregion

        #region 속성
        /// <summary>
        /// 항목을 기억하는 XML 파일 이름
        /// </summary>
        [DefaultValue("")]
        public string FileName
        {
            get { return fileName; }
            set { fileName = value ?? string.Empty; }
        }

        /// <summary>
        /// 입력한 글자와 항목을 맞추어 보는 방법
        /// </summary>
        [DefaultValue(SupportType.Korean)]
        public SupportType SupportType
        {
            get { return supportType; }
            set { supportType = value; }
        }
        #endregion

        #region 메서드
        /// <summary>
        /// folder 의 file 에서 기억된 항목을 읽습니다. 이후 입력한 항목은 이 파일에 쓰입니다.
        /// </summary>
        /// <param name="folder">폴더 (예 : @".\")</param>
        /// <param name="file">파일 이름 (예 : "id.xml")</param>
        public void Load(string folder, string file)
        {
            fileName = file;
            filePath = Path.Combine(folder.Replace('\\', Path.DirectorySeparatorChar), file);
            items.Clear();

            if (!File.Exists(filePath))
                return;

            XmlDocument document = new XmlDocument();
            document.Load(filePath);
            foreach (XmlNode node in document.SelectNodes("/Items/Item"))
            {
                if (!items.Contains(node.InnerText))
                    items.Add(node.InnerText);
            }
        }

        /// <summary>
        /// 지금 입력된 글자를 항목에 더하고 파일에 씁니다.
        /// </summary>
        private void Save()
        {
            string text = Text.Trim();
            if (text.Length == 0 || items.Contains(text))
                return;

            items.Add(text);

            if (filePath == null)
                return;

            XmlDocument document = new XmlDocument();
            document.AppendChild(document.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement root = document.CreateElement("Items");
            document.AppendChild(root);
            foreach (string item in items)
            {
                XmlElement element = document.CreateElement("Item");
                element.InnerText = item;
                root.AppendChild(element);
            }
            document.Save(filePath);
        }

        /// <summary>
        /// 입력된 글자와 맞는 항목을 돌려줍니다.
        /// </summary>
        /// <param name="text">입력된 글자</param>
        /// <returns>맞는 항목 (입력한 순서)</returns>
        private string[] Match(string text)
        {
            List<string> result = new List<string>();
            if (string.IsNullOrEmpty(text))
                return result.ToArray();

            foreach (string item in items)
            {
                if (item != text && IsMatch(item, text))
                    result.Add(item);
            }
            return result.ToArray();
        }

        private bool IsMatch(string item, string text)
        {
            switch (supportType)
            {
                case SupportType.CharsetSubset:
                    return item.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;

                case SupportType.HangulSearch:
                    if (item.Length < text.Length)
                        return false;
                    for (int i = 0; i < text.Length; i++)
                    {
                        if (!IsSameChar(item[i], text[i]) && !IsChoseong(item[i], text[i]))
                            return false;
                    }
                    return true;

                default:
                    if (item.Length < text.Length)
                        return false;
                    int last = text.Length - 1;
                    if (string.Compare(item, 0, text, 0, last, StringComparison.OrdinalIgnoreCase) != 0)
                        return false;
                    return IsSameChar(item[last], text[last]) || IsChoseong(item[last], text[last]) || IsComposing(item[last], text[last]);
            }
        }

        private static bool IsSameChar(char a, char b)
        {
            return char.ToUpperInvariant(a) == char.ToUpperInvariant(b);
        }

        /// <summary>
        /// typed 가 자음이고 syllable 이 그 자음으로 시작하는 한글 음절인지
        /// </summary>
        private static bool IsChoseong(char syllable, char typed)
        {
            int index = Choseong.IndexOf(typed);
            return index >= 0 && syllable >= HangulFirst && syllable <= HangulLast && (syllable - HangulFirst) / (21 * 28) == index;
        }

        /// <summary>
        /// typed 가 받침 없는 한글 음절이고 syllable 이 같은 초성과 중성에 받침을 더한 음절인지 (가 → 강)
        /// </summary>
        private static bool IsComposing(char syllable, char typed)
        {
            if (typed < HangulFirst || typed > HangulLast || syllable < HangulFirst || syllable > HangulLast)
                return false;
            int code = typed - HangulFirst;
            return code % 28 == 0 && (syllable - HangulFirst) / 28 == code / 28;
        }

        private void ShowSuggestions()
        {
            string[] matches = Match(Text);
            listBox.Items.Clear();

            Form form = FindForm();
            if (matches.Length == 0 || form == null || !Focused)
            {
                listBox.Visible = false;
                return;
            }

            listBox.Items.AddRange(matches);
            if (listBox.Parent != form)
                form.Controls.Add(listBox);

            listBox.Font = Font;
            listBox.Bounds = form.RectangleToClient(RectangleToScreen(new System.Drawing.Rectangle(0, Height, Width, Math.Min(matches.Length, 6) * listBox.ItemHeight + 4)));
            listBox.Visible = true;
            listBox.BringToFront();
        }

        private void Accept(string item)
        {
            isSelecting = true;
            Text = item;
            SelectionStart = Text.Length;
            isSelecting = false;
            listBox.Visible = false;
        }

        private void ListBox_Click(object sender, EventArgs e)
        {
            if (listBox.SelectedItem != null)
                Accept((string)listBox.SelectedItem);
            Focus();
        }
        #endregion

        #region 이벤트 처리
        /// <summary>
        /// 입력할 때마다 맞는 항목을 보여줍니다.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!isSelecting)
                ShowSuggestions();
        }

        /// <summary>
        /// 목록이 열려 있으면 위/아래로 고르고 Enter 로 정하며 Esc 로 닫습니다.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (listBox.Visible)
            {
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                {
                    int index = listBox.SelectedIndex + (e.KeyCode == Keys.Down ? 1 : -1);
                    listBox.SelectedIndex = Math.Max(0, Math.Min(listBox.Items.Count - 1, index));
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Enter && listBox.SelectedItem != null)
                {
                    Accept((string)listBox.SelectedItem);
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    listBox.Visible = false;
                    e.Handled = true;
                }
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// 다른 곳으로 옮겨 가면 입력한 글자를 기억합니다.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            if (!listBox.Focused)
                listBox.Visible = false;
            try
            {
                Save();
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
            base.OnLeave(e);
        }

        /// <summary>
        /// 목록을 함께 지웁니다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                listBox.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        #region ISupportInitialize
        /// <summary>
        /// 디자이너 초기화 시작 (할 일 없음)
        /// </summary>
        public void BeginInit()
        {
        }

        /// <summary>
        /// 디자이너 초기화 끝 (할 일 없음)
        /// </summary>
        public void EndInit()
        {
        }
        #endregion
    }
}
