/*
 * Supplies a picture box that stretches its image to fill its bounds. It can open the shared
 * property grid dialog on itself and notifies the designer when that dialog returns OK.
 */
namespace DRARODOR.Controls.Default
{
	using System;
    using System.ComponentModel;
    using System.Windows.Forms;

	/// <summary>
	/// PictureBox에 대한 요약 설명입니다.
	/// </summary>
    [System.ComponentModel.Designer(typeof(DefaultPictureBoxDesigner))]
    [Serializable]
	public class DefaultPictureBox : System.Windows.Forms.PictureBox , IBaseControl
    {
        public DefaultPictureBox()
        {
            this.SizeMode = PictureBoxSizeMode.StretchImage;
        }

        public void ShowEditor(ITypeDescriptorContext context)
        {
		    if(DefaultControlEditor.ShowModal(this) == true)
                if(context != null)
			        context.OnComponentChanged();
        }
    }
}
