/*
 * Wraps the combo box's own item list in a typed collection, so each entry carries a label and a
 * value and the selection can be read or set by that value. The Items property replaces the base
 * list in the designer and is edited through a named collection editor. ShowEditor opens a
 * property grid dialog on the whole control.
 */
namespace DRARODOR.Controls.Default
{
	using System;
    using System.ComponentModel;
    using System.ComponentModel.Design.Serialization;
    using System.Drawing.Design;
    using System.Windows.Forms;

	/// <summary>
	/// DefaultComboBox에 대한 요약 설명입니다.
	/// </summary>
    [System.ComponentModel.DefaultEvent("SelectedIndexChanged")]
    [System.ComponentModel.Designer(typeof(DefaultComboBoxDesigner))]
    [Serializable]
	public class DefaultComboBox : System.Windows.Forms.ComboBox , IBaseControl
	{
        private DefaultComboBoxItemCollection items;

        public DefaultComboBox()
        {
            items = new DefaultComboBoxItemCollection(base.Items);
        }

        [Browsable(false)]
        public object SelectedValue
        {
            get 
            {
                // Returns null when the list is empty or nothing is selected, so callers need no
                // index check.
                if (items.Count == 0 || this.SelectedIndex == -1) 
                {
                    return null;
                }
                return items[this.SelectedIndex].Value;
            }
            set 
            {
                // Matches by string form, and the loop does not stop at the first match. With two
                // items whose values print as "1", the later one ends up selected, and no match
                // leaves the selection unchanged.
                for (int i = 0; i < items.Count; i++) 
                {
                    if (items[i].Value.ToString() == value.ToString()) 
                    {
                        this.SelectedIndex = i;
                    }
                }
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DefaultComboBoxItem SelectedItem 
        {
            get 
            {
                if (this.SelectedIndex == -1) 
                {
                    return null;
                }

                return items[this.SelectedIndex];
            }
            set 
            {
                // With nothing selected, the assignment is ignored.
                if (this.SelectedIndex != -1) 
                {
                    this.items[this.SelectedIndex] = value;
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Editor("DRARODOR.Controls.Default.DefaultComboBoxItemCollectionEditor",typeof(UITypeEditor)), Localizable(true), MergableProperty(false)]
        public DefaultComboBoxItemCollection Items 
        {
            get 
            {
                return items;
            }
        }

        public void ShowEditor(ITypeDescriptorContext context)
        {
		    // Tells the designer the component changed only when the dialog returns OK.
		    if(DefaultControlEditor.ShowModal(this) == true)
                if(context != null)
			        context.OnComponentChanged();
        }
    }
}
