/*
 * Shows one message in a window with a header label, a read-only text box for the description, and
 * Close and attachment buttons. The attachment button is shown only when the message has a file
 * sequence number. Its click hands the provider at index 0 of the form's data objects and that
 * number to OpenAttachFile.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DRARODOR.Data;
using DRARODOR.Forms;
using COSFIM.Provider;
using Message = COSFIMSimulator.Data.Message;

namespace COSFIMSimulator.Forms
{
    /// <summary>
    /// 상황 메시지 한 건을 보여 주는 창 (모달리스). [0]=BaseProvider: 첨부파일을 내려받을 때 쓴다.
    /// </summary>
    internal class DescForm : BaseForm
    {
        private readonly Message message;
        private readonly Button button_Attach = new Button();

        public DescForm(Message message, InitData initData)
        {
            this.message = message;
            Text = message.Title;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 300);
            ShowInTaskbar = false;

            Label label = new Label
            {
                Text = string.Format("[{0}] {1:yyyy-MM-dd HH:mm}  {2}", message.Type, message.Time.Date, message.Title),
                AutoSize = false,
                Location = new Point(8, 8),
                Size = new Size(404, 20),
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right
            };
            // The description's line breaks are normalised in two steps: CRLF becomes LF, then
            // every LF becomes Environment.NewLine. So on Windows "a\nb\r\nc" becomes
            // "a\r\nb\r\nc", and both kinds of break show in the multiline box.
            TextBox textBox = new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Vertical,
                Text = message.Desc.Replace("\r\n", "\n").Replace("\n", Environment.NewLine),
                Location = new Point(8, 32),
                Size = new Size(404, 226),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
            };
            button_Attach.Text = "첨부파일";
            button_Attach.Location = new Point(8, 266);
            button_Attach.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            // A null FileSeqNo hides the button, so its click handler runs only for messages that
            // have an attachment.
            button_Attach.Visible = message.FileSeqNo != null;
            button_Attach.Click += button_Attach_Click;
            Button close = new Button { Text = "닫기", Location = new Point(337, 266), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            close.Click += delegate { Close(); };

            Controls.Add(label);
            Controls.Add(textBox);
            Controls.Add(button_Attach);
            Controls.Add(close);
        }

        /// <summary>
        /// 메시지의 시각 (같은 시각의 창은 하나만 띄운다)
        /// </summary>
        public SimpleDateTime Time
        {
            get { return message.Time; }
        }

        private void button_Attach_Click(object sender, EventArgs e)
        {
            // The as cast gives null when index 0 is unset or not a BaseProvider, so the click
            // then does nothing and throws nothing.
            BaseProvider provider = this[0] as BaseProvider;
            if (provider != null)
            {
                new OpenAttachFile().Start(provider, message.FileSeqNo);
            }
        }
    }
}
