/*
 * Runs a simulated clock: each timer tick advances the shown time by one simulated minute and the
 * track bar by one step. At each whole hour it raises TickStart, Tick and TickEnd, checks a
 * database end flag and shows messages that have come due. In simulation mode it also
 * resynchronises with the provider's clock. The provider and river are supplied through the
 * indexer (slots 1 and 0), and Initialize and the hourly work read them. The form disposes itself
 * when the track bar reaches its maximum or the end flag is set, because closing it is always
 * cancelled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DRARODOR.Component;
using DRARODOR.Data;
using DRARODOR.Forms;
using DRARODOR.IO;
using COSFIM.Data;
using COSFIM.Provider;
using COSFIMSimulator.Core.Properties;
using COSFIMSimulator.Data;
using Message = COSFIMSimulator.Data.Message;
using IDataObject = DRARODOR.Data.IDataObject;

namespace COSFIMSimulator.Forms
{
    internal partial class TimeScaleForm : FloatForm
    {
        /// <summary>
        /// Raised at each simulated hour, between TickStart and TickEnd, and also by RunTick for
        /// whole hours skipped by a resynchronisation.
        /// </summary>
        public event EventHandler<SimpleDateTimeArgs> Tick;
        public event EventHandler<SimpleDateTimeArgs> TickStart;
        /// <summary>
        /// Raised from a finally block, so it follows TickStart even when the hourly work throws or
        /// the form was disposed by IsEnd.
        /// </summary>
        public event EventHandler<SimpleDateTimeArgs> TickEnd;
        public event EventHandler DS;

        #region 멤버 변수

        /// <summary>
        /// Indexed by the numeric MessageType of a listed message; the same number selects its
        /// image in the image list.
        /// </summary>
        private Color[] listViewItemForeColors = { Color.Black, Color.YellowGreen, Color.Red };
        private River river;
        private BaseProvider provider;
        private InitData initData;
        /// <summary>
        /// Messages not yet shown. MessageInvoke removes each one it puts into the list view.
        /// </summary>
        private MessageList msgList = new MessageList();
        /// <summary>
        /// Description windows that are open, reused by message time in ShowDescForm.
        /// </summary>
        private List<DescForm> descFormList = new List<DescForm>();
        /// <summary>
        /// Simulated time per unit of real time. For example, 60 gives a timer interval of 1000 ms,
        /// one simulated minute per real second.
        /// </summary>
        private double ratio;

        #endregion
        public TimeScaleForm()
        {
            InitializeComponent();

            // Places the form at the top-right corner of the virtual screen.
            Location = new Point(SystemInformation.VirtualScreen.Size.Width - Width, 0);
            // Turning the wheel over either arrow button clicks Up for a positive delta and Down
            // otherwise.
            button_Up.MouseWheel += button_MouseWheel;
            button_Down.MouseWheel += button_MouseWheel;
        }

        private void button_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                button_Up.PerformClick();
            }
            else
            {
                button_Down.PerformClick();
            }
        }
        private void timer_Tick(object sender, EventArgs e)
        {
            if (trackBar.Value == trackBar.Maximum)
            {
                MethodInvoker method = delegate
                                      {
                                          Dispose();
                                      };
                Invoke(method);
            }
            else
            {
                // Each tick advances the clock by one simulated minute and the track bar by one
                // step, so Value counts minutes from the start.
                timePicker_Current.SimpleDateTime = new SimpleDateTime(timePicker_Current.SimpleDateTime.Date.AddMinutes(1));
                trackBar.Value += 1;
                DateTime time = this.timePicker_Current.SimpleDateTime.Date;
                // This is the minute about five real seconds before the hour, because five seconds
                // take ratio*5/60 ticks. With ratio 60 it is minute 55; the finally block below
                // enables the button again.
                if (time.Minute == (int)(60 - ratio * 5 / 60))
                {
                    button_DS.Enabled = false;
                }
                // Hourly processing runs only when the new time lands on minute 0.
                if (timePicker_Current.SimpleDateTime.Date.Minute == 0)
                {
                    SimpleDateTimeArgs e2 = new SimpleDateTimeArgs(timePicker_Current.SimpleDateTime);
                    try
                    {
                        OnTickStart(e2);
                        // IsEnd may dispose the form; returning then skips messages and Tick, but
                        // the finally block still runs.
                        IsEnd();
                        if (IsDisposed)
                        {
                            return;
                        }
                        MessageInvoke();
                        OnTick(e2);
                        // Resynchronising can move the clock and the track bar past the time that
                        // was just advanced to.
                        SynchronizationCurrentTime();
                    }
                    finally
                    {
                        OnTickEnd(e2);
                        button_DS.Enabled = true;
                    }
                }
            }
        }

        public SimpleDateTime CurrentDate
        {
            get
            {
                // Returns a new SimpleDateTime built from the picker's value rather than the
                // picker's own instance.
                return new SimpleDateTime(timePicker_Current.SimpleDateTime);
            }
        }

        private void button_DS_Click(object sender, EventArgs e)
        {
            OnDS(e);
        }

        private void listView_MouseDown(object sender, MouseEventArgs e)
        {
            ListViewItem item = listView.GetItemAt(e.X, e.Y);
            if (item != null)
            {
                var msg = item.Tag as Message;
                switch (e.Button)
                {
                    case MouseButtons.Left:
                        // A left click opens the message's description window; a right click opens
                        // its attachment through the provider, but only when FileSeqNo is set.
                        ShowDescForm(msg);
                        break;
                    case MouseButtons.Right:
                        if (msg.FileSeqNo != null)
                        {
                            var open = new OpenAttachFile();
                            open.Start(provider, msg.FileSeqNo);
                        }
                        break;
                }
            }
        }

        private void listView_MouseMove(object sender, MouseEventArgs e)
        {
            ListViewItem item = listView.GetItemAt(e.X, e.Y);
            if (item != null)
            {
                var msg = item.Tag as Message;
                // The tooltip shows the hovered item's description and title, an icon chosen by
                // message type, and the item's own color.
                toolTip.SetToolTip(listView, msg.Desc);
                toolTip.ToolTipTitle = msg.Title;
                toolTip.ToolTipIcon = ToToolTipIcon(msg.Type);
                toolTip.ForeColor = item.ForeColor;
            }
        }

        private void label1_MouseMove(object sender, MouseEventArgs e)
        {
            // Shared by both ratio labels, which are wired to this handler, so they show the same
            // explanation of the ratio.
            toolTip.SetToolTip(sender as Control, "실제시간:모의시간");
            toolTip.ToolTipTitle = "배율";
            toolTip.ToolTipIcon = ToolTipIcon.Info;
            toolTip.ForeColor = Color.Black;
        }

        /// <summary>
        /// 정보 maps to Info, 경보 to Warning and 상황 to Error; any other type, such as 해킹, gets no
        /// icon.
        /// </summary>
        private ToolTipIcon ToToolTipIcon(MessageType type)
        {
            switch (type)
            {
                case MessageType.정보:
                    return ToolTipIcon.Info;
                case MessageType.경보:
                    return ToolTipIcon.Warning;
                case MessageType.상황:
                    return ToolTipIcon.Error;
                default:
                    return ToolTipIcon.None;
            }
        }
        private void form_Click(object sender, EventArgs e)
        {
            // The sender is the SlideForm made in MessageInvoke, and the click opens the message
            // it was last given.
            ShowDescForm((sender as SlideForm).Message);
        }

        public void Initialize(InitData data)
        {
            initData = data;
            // Sets the track bar Maximum before Value is assigned below; TrackBar throws if Value
            // is set above Maximum.
            InitRatio(data.Ratio, data.TotalHour);

            timePicker_Current.SimpleDateTime = data.Start;
            if (data.Current != null)
            {
                // Track bar position is minutes since Start. For example, a Start of 00:00 and a
                // Current of 05:30 give 330.
                trackBar.Value = (int)(data.Current.Date - data.Start.Date).TotalMinutes;
                timePicker_Current.SimpleDateTime = data.Current;
            }
            SynchronizationCurrentTime();

            string path = Path.Combine(COSFIM.Define.ApplicationData, "message.txt");
            if (File.Exists(path))
            {
                var reader = (DRARODOR.TextStreamReader)DRARODOR.IO.StreamReader.Open(path);
                // The file is split on CRLF only, and messages already due are shown at once by
                // the call that follows.
                msgList.Parse(reader.Read().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries));
            }
            MessageInvoke();
        }

        private double Ratio
        {
            get
            {
                return ratio;
            }
            set
            {
                // Clamps the ratio to 2..1000; for example, setting 1 stores 2. Only the arrow
                // buttons go through this property, since InitRatio writes the field directly.
                if (value < 2)
                {
                    ratio = 2;
                }
                else if (value > 1000)
                {
                    ratio = 1000;
                }
                else
                {
                    ratio = value;
                }
            }
        }
        private void InitRatio(double ratio, int totalHour)
        {
            this.ratio = ratio;
            label2.Text = string.Format("1:{0}", ratio);
            // One step per simulated minute, ending one hour before TotalHour. For example, 24
            // hours gives a maximum of 1380.
            trackBar.Maximum = (totalHour - 1) * 60;
            // The ratio speeds up real time. For example, 60 gives 1000 ms per simulated minute
            // and 1000 gives 60 ms.
            timer.Interval = (int)(60000 / ratio);
            timer.Enabled = true;
        }
        public void ClearDescForm()
        {
            foreach (var form in descFormList)
            {
                form.Dispose();
            }
            descFormList.Clear();
        }

        /// <summary>
        /// Every close request is cancelled, so the form goes away only through Dispose.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            e.Cancel = true;
        }

        protected virtual void OnTickStart(SimpleDateTimeArgs e)
        {
            if (TickStart != null)
            {
                TickStart(this, e);
            }
        }
        protected virtual void OnTick(SimpleDateTimeArgs e)
        {
            if (Tick != null)
            {
                Tick(this, e);
            }
        }
        protected virtual void OnTickEnd(SimpleDateTimeArgs e)
        {
            if (TickEnd != null)
            {
                TickEnd(this, e);
            }
        }

        protected virtual void OnDS(EventArgs e)
        {
            if (DS != null)
            {
                DS(this, e);
            }
        }

        private void MessageInvoke()
        {
            if (msgList.Count == 0)
            {
                return;
            }

            // Reads the river supplied through indexer slot 0; messages are shown only for this
            // dam code.
            string code = river.CurrentData.DBCode.ToString();
            List<Message> removeMsgList = null;
            SlideForm form = null;
            foreach (var msg in msgList)
            {
                if (timePicker_Current.SimpleDateTime.Date >= msg.Time.Date
                    && msg.ContainsDamCode(code))
                {
                    // A 해킹 message stops the loop at once: items already added stay listed but are
                    // not removed from the pending list, and no slide is shown.
                    if (msg.Type == MessageType.해킹)
                    {
                        ShowHackForm();
                        return;
                    }
                    else
                    {
                        var item = new ListViewItem(new string[] { msg.Time.ToString(null, new DateFormatter()), msg.Title })
                        {
                            Tag = msg,
                            ImageIndex = (int)msg.Type,
                            ForeColor = listViewItemForeColors[(int)msg.Type]
                        };

                        if (msg.FileSeqNo != null)
                        {
                            item.ImageIndex = 3;
                        }

                        // Inserting at position 0 keeps the newest message at the top.
                        listView.Items.Insert(0, item);
                        if (form == null)
                        {
                            form = new SlideForm();
                        }

                        // One SlideForm is shared for the whole pass, so it carries only the last
                        // matching message.
                        form.Message = msg;
                        if (removeMsgList == null)
                        {
                            removeMsgList = new List<Message>(msgList.Count);
                        }
                        removeMsgList.Add(msg);
                    }
                }
            }

            if (form != null)
            {
                form.Click += form_Click;
                form.Slide();
            }

            if (removeMsgList != null)
            {
                // Removal waits until after the foreach, because changing a List while enumerating
                // it throws InvalidOperationException.
                msgList.RemoveRange(removeMsgList);
            }
        }
        private void SynchronizationCurrentTime()
        {
            // Runs only in simulation mode. Simulated time is the river's start plus the real
            // hours elapsed times initData.Ratio. For example, 30 real minutes at ratio 60 puts
            // the clock 30 hours after the start.
            if (provider.IsSimul)
            {
                var now = provider.GetCurrentDateTime();
                var start = river.StartTime.Date;
                SimpleDateTime current = new SimpleDateTime(start.AddHours((now - initData.RealStart.Date).TotalHours * initData.Ratio));
                TimeSpan ts = current.Date - initData.Start.Date;
                int value = (int)ts.TotalMinutes;
                // A real time earlier than RealStart would give a negative offset, so the offset
                // is clamped to 0.
                if (value < 0)
                {
                    value = 0;
                }

                // Reaching or passing Maximum ends the run by disposing the form instead of moving
                // the track bar.
                if (trackBar.Maximum > value)
                {
                    trackBar.Value = value;
                }
                else
                {
                    MethodInvoker method = delegate
                                     {
                                         Dispose();
                                     };
                    Invoke(method);
                }
                // RunTick must run before the picker is updated, because it measures the gap from
                // the old time.
                RunTick(current);
                timePicker_Current.SimpleDateTime = current;
            }
        }

        private void RunTick(SimpleDateTime sync)
        {
            var ts = (sync.Date - timePicker_Current.SimpleDateTime.Date);
            // Fires Tick for hours 1 to floor(gap)-1. For example, a gap of 3.5 hours raises ticks
            // at +1h and +2h, and a gap under two hours raises none.
            for (int i = 1; i < (int)ts.TotalHours; i++)
            {
                OnTick(new SimpleDateTimeArgs(new SimpleDateTime(timePicker_Current.SimpleDateTime.Date.AddHours(i))));
            }
        }

        private void ShowHackForm()
        {
            (Tag as Form).Hide();
            // Hides the form stored in Tag, which must be a Form, and then this form, and stops
            // the clock.
            this.Hide();

            timer.Enabled = false;

            // Sets the same ENDFLAG that IsEnd reads, marking this run as ended.
            string query = String.Format("update {0} set ENDFLAG = '1' where SEQNO = '{1}'", "DUBIMTBINFL", QuoteValue(initData.SEQNO));
            provider.SingleUpdateQuery(query);

            // The form is disposed only after the modal HackForm returns.
            HackForm.DoModal();
            Dispose();
            Application.DoEvents();
        }

        private void ShowDescForm(Message msg)
        {
            // A window still open for the same message time is reused. The provider is passed to
            // it on every show through slot 0.
            var form = FormExist(msg.Time);
            if (form == null)
            {
                form = new DescForm(msg, initData);
                descFormList.Add(form);
            }
            form[0] = provider;
            form.Show();
            form.Activate();
        }

        private DescForm FormExist(SimpleDateTime time)
        {
            foreach (DescForm form in descFormList)
            {
                // Matches on time only, so two messages with the same time share one window;
                // windows no longer created are skipped.
                if (form.Created && form.Time.Date == time.Date)
                {
                    return form;
                }
            }
            return null;
        }

        private void IsEnd()
        {
            string query = String.Format("select ENDFLAG from {0} where SEQNO = '{1}'", "DUBIMTBINFL", QuoteValue(initData.SEQNO));
            var dsText = provider.SingleSelectQuery(query, "result");
            // Expects at least one row, since an empty result throws from Rows[0]; a flag of "1"
            // disposes the form.
            if (dsText.Rows[0]["ENDFLAG"].ToString() == "1")
            {
                Invoke(new MethodInvoker(delegate
                {
                    Dispose();
                }));
            }
        }

        private static string QuoteValue(object value)
        {
            // Converts the value to a string and doubles each single quote so it can sit inside a
            // quoted SQL literal.
            return Convert.ToString(value).Replace("'", "''");
        }

        public bool DSEnabled
        {
            get
            {
                // False from the minute before each hour until that hour's processing finishes.
                return button_DS.Enabled;
            }
        }
        public override IDataObject this[int index]
        {
            get
            {
                return base[index];
            }

            set
            {
                // Slot 0 takes the river and slot 1 the provider; any other index is ignored. A
                // value of the wrong type is stored as null because of the 'as' cast.
                switch (index)
                {
                    case 0:
                        river = value as River;
                        break;
                    case 1:
                        provider = value as BaseProvider;
                        // The ratio buttons are hidden in simulation mode, where time follows the
                        // provider's clock.
                        button_Down.Visible = !provider.IsSimul;
                        button_Up.Visible = !provider.IsSimul;
                        break;
                }
            }
        }

        private void button_Down_Click(object sender, EventArgs e)
        {
            // The ratio is clamped through the property, then InitRatio applies it, setting the
            // new interval and starting the timer.
            Ratio -= 1;
            InitRatio(Ratio, initData.TotalHour);
        }

        private void button_Up_Click(object sender, EventArgs e)
        {
            Ratio += 1;
            InitRatio(Ratio, initData.TotalHour);
        }

        private class DateFormatter : CustomFormatter
        {
            public override string Format(string format, object arg, IFormatProvider formatProvider)
            {
                SimpleDateTime date = arg as SimpleDateTime;
                // Ignores the format string and writes month.day hour:minute, for example 3.31
                // 17:00; arg must be a SimpleDateTime.
                return string.Format("{0}.{1} {2}:{3:00}", date.Month, date.Day, date.Hour, date.Minute);
            }
        }
    }
}
