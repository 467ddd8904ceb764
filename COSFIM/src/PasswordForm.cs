/*
 * Lets a signed-in user change their password through the BaseProvider placed in slot [0]. The
 * constructor builds three masked text boxes, each in a row with its label. The accept click
 * checks the connection, then the current password, then the two new entries, and stops with a
 * message at the first check that fails. Only a successful ChangePassword sets DialogResult.OK and
 * closes the form; cancelling relies on the Cancel button's DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using COSFIM.Provider;
using DRARODOR.Controls.Default;

namespace COSFIM
{
    /// <summary>
    /// 로그인한 사용자의 비밀번호를 바꾸는 창. [0] 에 로그인한 BaseProvider 를 넣습니다.
    /// </summary>
    public class PasswordForm : DRARODOR.Forms.BaseForm
    {
        #region 필드
        private DefaultLabel label_Current;
        private DefaultLabel label_New;
        private DefaultLabel label_Confirm;
        private DefaultTextBox textBox_Current;
        private DefaultTextBox textBox_New;
        private DefaultTextBox textBox_Confirm;
        private DefaultButton button_Accept;
        private DefaultButton button_Cancel;
        #endregion

        #region 생성자
        /// <summary>
        /// 빈 창을 만듭니다.
        /// </summary>
        public PasswordForm()
        {
            InitializeComponent();
        }
        #endregion

        #region 메서드
        /// <summary>
        /// Rows sit 28 pixels apart (labels at y 16, 44 and 72). Each box is placed 2 pixels higher
        /// than its label so that their text lines up.
        /// </summary>
        private void InitializeComponent()
        {
            label_Current = CreateLabel("현재 비밀번호", 16);
            label_New = CreateLabel("새 비밀번호", 44);
            label_Confirm = CreateLabel("비밀번호 확인", 72);
            textBox_Current = CreatePasswordBox(14);
            textBox_New = CreatePasswordBox(42);
            textBox_Confirm = CreatePasswordBox(70);

            button_Accept = new DefaultButton();
            button_Accept.Text = "확인";
            button_Accept.Location = new Point(110, 104);
            button_Accept.Size = new Size(75, 23);
            button_Accept.Click += new EventHandler(button_Accept_Click);

            button_Cancel = new DefaultButton();
            button_Cancel.Text = "취소";
            button_Cancel.Location = new Point(191, 104);
            button_Cancel.Size = new Size(75, 23);
            button_Cancel.DialogResult = DialogResult.Cancel;

            SuspendLayout();
            ClientSize = new Size(280, 140);
            Controls.AddRange(new Control[] { label_Current, label_New, label_Confirm, textBox_Current, textBox_New, textBox_Confirm, button_Accept, button_Cancel });
            AcceptButton = button_Accept;
            CancelButton = button_Cancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PasswordForm";
            Text = "비밀번호 변경";
            ResumeLayout(false);
        }

        private static DefaultLabel CreateLabel(string text, int y)
        {
            DefaultLabel label = new DefaultLabel();
            label.Text = text;
            label.Location = new Point(14, y);
            label.Size = new Size(90, 14);
            return label;
        }

        private static DefaultTextBox CreatePasswordBox(int y)
        {
            DefaultTextBox textBox = new DefaultTextBox();
            // The '*' mask hides the typed characters in all three boxes, including the current
            // password.
            textBox.PasswordChar = '*';
            textBox.Location = new Point(110, y);
            textBox.Size = new Size(156, 21);
            return textBox;
        }

        /// <summary>
        /// 현재 비밀번호와 새 비밀번호를 확인한 뒤 DB 의 비밀번호를 바꿉니다.
        /// </summary>
        private void button_Accept_Click(object sender, EventArgs e)
        {
            // A missing slot, or a value of another type, gives null here, and the next check
            // reports that as not signed in.
            BaseProvider connector = this[0] as BaseProvider;

            if (connector == null || !connector.IsConnect)
            {
                MessageBox.Show(this, "서버에 로그인한 뒤에 비밀번호를 바꿀 수 있습니다.", Text);
                return;
            }
            if (textBox_Current.Text != connector.Password)
            {
                MessageBox.Show(this, "현재 비밀번호가 올바르지 않습니다.", Text);
                return;
            }
            // An empty new password is refused even when both boxes agree, so "" and "" fail here.
            if (textBox_New.Text.Length == 0 || textBox_New.Text != textBox_Confirm.Text)
            {
                MessageBox.Show(this, "새 비밀번호와 확인이 같지 않습니다.", Text);
                return;
            }

            try
            {
                // A false return leaves the form open so the user can try again.
                if (connector.ChangePassword(textBox_New.Text))
                {
                    MessageBox.Show(this, "비밀번호를 바꾸었습니다.", Text);
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    MessageBox.Show(this, "비밀번호를 바꾸지 못했습니다.", Text);
                }
            }
            catch (NotSupportedException ex)
            {
                MessageBox.Show(this, ex.Message, Text);
            }
        }
        #endregion
    }
}
