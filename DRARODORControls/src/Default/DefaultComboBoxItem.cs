/*
 * Holds one label and value pair for DefaultComboBox, serialized at design time, and raises UpDate
 * whenever either property setter runs, even when the new value equals the old one.
 */
namespace DRARODOR.Controls.Default
{
    using DRARODOR.Controls.Default;
    using System;
    using System.ComponentModel;

    [Serializable, DesignTimeVisible(false), TypeConverter(typeof(DefaultComboBoxItemConvertor))]
    public class DefaultComboBoxItem
    {
        private string label;
        private int value;
        /// <summary>
        /// Static, so default labels keep counting across all instances rather than per combo box.
        /// </summary>
        private static int count;

        [Description("Label 또는 Value값이 변경될 때 발생합니다.")]
        public event EventHandler UpDate;

        public DefaultComboBoxItem()
        {
            // With count at 7 the label is Item07; from 100 on the format simply widens, for
            // example Item100.
            this.label = "Item" + count.ToString("00");
            count++;
        }

        public DefaultComboBoxItem(string label, int value)
        {
            // This constructor leaves count untouched, so it does not shift later default labels.
            this.label = label;
            this.value = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string Label
        {
            get
            {
                return this.label;
            }
            set
            {
                this.label = value;
                if (this.UpDate != null)
                {
                    this.UpDate(this, new EventArgs());
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
                if (this.UpDate != null)
                {
                    this.UpDate(this, new EventArgs());
                }
            }
        }

        public override string ToString()
        {
            return string.Format("Item{0}: {1}", this.label, this.value.ToString());
        }
    }
}
