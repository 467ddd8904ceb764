/*
 * Provides a user control that holds an array of data objects and exposes them by index and as a
 * whole. The constructor calls a virtual hook, OnDataObjectCreated, to create that array, so
 * derived controls can override it to size or fill the array. TraceWriter writes an exception's
 * details to the trace listeners, but only when the TRACE symbol is defined.
 */
namespace DRARODOR.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using System.Diagnostics;

    using DRARODOR.Data;

    [ToolboxItem(false)]
    public class BaseControl : System.Windows.Forms.UserControl , IBaseControl
    {
        private System.ComponentModel.Container components;

        /// <summary>
        /// Created in OnDataObjectCreated as a single null slot, so this[0] returns null until it
        /// is set.
        /// </summary>
        private DRARODOR.Data.IDataObject[] obj;

        public BaseControl()
        {
            InitializeComponent();

            // Runs after InitializeComponent. An override in a derived class runs here, before
            // that class's own constructor body.
            OnDataObjectCreated();
        }

        /// <summary>
        /// 사용중인 모든 리소스를 정리합니다.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(244)), ((System.Byte)(250)));
            this.Name = "BaseControl";
        }
        #endregion

        protected virtual void OnDataObjectCreated()
        {
            this.obj = new DRARODOR.Data.IDataObject[1];
        }

        [Conditional("TRACE")]
        protected void TraceWriter(Exception ex)
        {
            // Frame 1 is the method that called TraceWriter, so the trace category reads as
            // "TypeName - CallerName".
            StackFrame trace = new StackFrame(1);
            System.Diagnostics.Trace.WriteLine(string.Format("{0}{1}{2}{3}", ex.Message, Environment.NewLine, ex.StackTrace, Environment.NewLine), string.Format("{0} - {1}", this.GetType().Name, trace.GetMethod().Name));
        }

        #region Property
        public virtual  DRARODOR.Data.IDataObject this[int index]
        {
            get
            {
                // Any index outside the array's length throws IndexOutOfRangeException.
                return this.obj[index];
            }
            set
            {
                this.obj[index] = value;
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DRARODOR.Data.IDataObject[] Value
        {
            get
            {
                return this.obj;
            }
            set
            {
                this.obj = value;
            }
        }
        #endregion
    }
}
