namespace DRARODOR.Controls.Default
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// 기본 Button
    /// </summary>
    [System.ComponentModel.Designer(typeof(DefaultControlDesigner))]
    [Serializable]
    public class DefaultButton : System.Windows.Forms.Button, IBaseControl
    {
    }
}
