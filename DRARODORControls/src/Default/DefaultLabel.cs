namespace DRARODOR.Controls.Default
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 기본 Label
    /// </summary>
    [System.ComponentModel.Designer(typeof(DefaultControlDesigner))]
    [Serializable]
    public class DefaultLabel : System.Windows.Forms.Label, IBaseControl
    {
        /// <summary>
        /// 생성자. 다른 기본 컨트롤과 같은 Sienna 글자색으로 시작한다.
        /// </summary>
        public DefaultLabel()
        {
            this.ForeColor = Color.Sienna;
        }
    }
}
