using DRARODOR;
using DRARODOR.Forms;
using DRARODOR.Controls;
using DRARODOR.Controls.Default;
using COSFIM.Data;
using System;
using System.Windows.Forms;
using Exception = System.Exception;

namespace COSFIM.Forms
{
    /// <summary>
    /// 유효강우와 하도추적 방법을 선택하는 슬라이드 창입니다.
    /// </summary>
    internal partial class ParameterSlidForm : SlideForm
    {
        /// <summary>
        /// These backing fields let the public events below pass on the selected item's Value and
        /// not its index.
        /// </summary>
        private ComboBoxSelectIndexChangedHandler channelChanged;
        private ComboBoxSelectIndexChangedHandler rfChanged;

        /// <summary>
        /// 조건값 이벤트 입니다.
        /// </summary>
        public event ComboBoxSelectIndexChangedHandler ChannelChanged
        {
            add { this.channelChanged += value; }
            remove { this.channelChanged -= value; }
        }

        /// <summary>
        /// 유효강우 이벤트 입니다.
        /// </summary>
        public event ComboBoxSelectIndexChangedHandler RfChanged
        {
            add { this.rfChanged += value; }
            remove { this.rfChanged -= value; }
        }

        /// <summary>
        /// 조건 설정창 기본 생성자 입니다.
        /// </summary>
        public ParameterSlidForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 조건 설정창 생성자 입니다.
        /// </summary>
        /// <param name="poOwner">Parent Form</param>
        /// <param name="pfStep">슬라이드 에니메이션 값</param>
        public ParameterSlidForm(Form poOwner, float pfStep)
            : base(poOwner, pfStep)
        {
            try
            {
                // The slide panel disposes itself along with its owner form, so it never outlives
                // it.
                poOwner.Disposed += new EventHandler(ParentFormDisposed);

                this.InitializeComponent();
            }
            catch (Exception err)
            {
                TraceWriter(err);
            }
        }

        private void cboRFType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Value is 1 for F1-Rsa and 2 for SCS-CN,IA; an empty selection throws and is only
                // traced.
                if (this.rfChanged != null)
                    this.rfChanged(sender, this.cboRFType.SelectedItem.Value);
            }
            catch (Exception err)
            {
                this.TraceWriter(err);
            }
        }

        private void cboChannelType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Value is 1, 2 or 3 for storage function, Muskingum and Muskingum-Cunge.
                if (this.channelChanged != null)
                    this.channelChanged(sender, this.cboChannelType.SelectedItem.Value);
            }
            catch (Exception err)
            {
                this.TraceWriter(err);
            }
        }

        private void ParentFormDisposed(object sender, EventArgs e)
        {
            try
            {
                this.Dispose();
            }
            catch (Exception er)
            {
                this.TraceWriter(er);
            }
        }

        /// <summary>
        /// 채널 타입 인덱스 입니다.
        /// </summary>
        public int ChannelIndex
        {
            set
            {
                try
                {
                    // This detaches the SelectedIndexChanged handler wired by the designer, so it
                    // does not fire on a set from code.
                    this.cboChannelType.SelectedIndexChanged -= new EventHandler(cboChannelType_SelectedIndexChanged);

                    // An index outside the item range throws and is only traced, so the selection
                    // stays as it was.
                    this.cboChannelType.SelectedIndex = value;
                }
                catch (Exception er)
                {
                    this.TraceWriter(er);
                }
                finally
                {
                    this.cboChannelType.SelectedIndexChanged += new EventHandler(cboChannelType_SelectedIndexChanged);
                }
            }
        }

        /// <summary>
        /// 유효강우 타입 인덱스 입니다.
        /// </summary>
        public int RFIndex
        {
            set
            {
                try
                {
                    // Same pattern as ChannelIndex: the SelectedIndexChanged handler wired by the
                    // designer is detached during the set.
                    this.cboRFType.SelectedIndexChanged -= new EventHandler(cboRFType_SelectedIndexChanged);

                    this.cboRFType.SelectedIndex = value;
                }
                catch (Exception err)
                {
                    this.TraceWriter(err);
                }
                finally
                {
                    this.cboRFType.SelectedIndexChanged += new EventHandler(cboRFType_SelectedIndexChanged);
                }
            }
        }
    }
}
