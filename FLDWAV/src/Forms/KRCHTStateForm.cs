/*
 * Shows one grid row per KRCHT item of a River, with a three-option cell for None, Open and Close,
 * and writes changes back to the matching item. Assigning the indexer stores the river's KRCHT and
 * rebinds the grid. Cell clicks, or a choice in the bulk combo box, update both the grid and the
 * data by looking items up by row label. The settings button only raises ShowKRCHTForm.
 */
using System;
using DRARODOR.Component;
using DRARODOR.Controls.Default;
using DRARODOR.Data;
using DRARODOR.Forms;
using FarPoint.Win.Spread;
using FLDWAV.Data;
using FLDWAV.Core.Properties;


namespace FLDWAV.Forms
{
	/// <summary>
	/// KRCHTStateForm에 대한 요약 설명입니다.
	/// </summary>
	internal partial class KRCHTStateForm : BaseForm
	{
		#region Constructor Method
		/// <summary>
		/// 생성자 Method
		/// </summary>
		public KRCHTStateForm()
		{
			InitializeComponent();
			Icon = Resources.internalweir;
		}
		#endregion
		#region Event
		public event EventHandler ShowKRCHTForm;
		#endregion

		#region Event Handler Method
		/// <summary>
		/// 수중보 제원을 설정할수 있는 폼을 보여줍니다.
		/// </summary>
		protected virtual void OnShowKRCHTForm( object sender, EventArgs e )
		{
			if( ShowKRCHTForm != null )
			{
				ShowKRCHTForm( sender, e );
			}
		}
		#endregion

		#region Method

		public void DataBinding()
		{
			try
			{
				sheet.ActiveSheet.RowCount = krcht.Count;
				for (int i = 0; i < krcht.Count; i++)
				{
					sheet.ActiveSheet.RowHeader.Cells[ i, 0 ].Text = krcht[i].Name;

					// Option indexes 0, 1 and 2 stand for None, Open and Close, in the order of
					// the cell type's items and ConvertKRCHTState.
					switch (krcht[i].State)
					{
						case KRCHTState.None:
							sheet.ActiveSheet.Cells[i, 0].Value = 0;
							break;
						case KRCHTState.Open:
							sheet.ActiveSheet.Cells[i, 0].Value = 1;
							break;
						case KRCHTState.Close:
							sheet.ActiveSheet.Cells[i, 0].Value = 2;
							break;
						default:
							break;
					}
				}
			}
			catch (Exception ex)
			{
				TraceWriter( ex );
			}
		}

		private void sheet_ButtonClicked(object sender, EditorNotifyEventArgs e)
		{
			if (krcht == null)
			{
				return;
			}

			try
			{
				// Looks up the item by the row header label, which DataBinding set to the item's
				// Name, not by row position.
				this.krcht[ sheet.ActiveSheet.GetRowLabel( e.Row, 0 ) ].State = ConvertKRCHTState(Convert.ToInt32(sheet.ActiveSheet.Cells[e.Row, 0].Value));
			}
			catch (Exception ex)
			{
				TraceWriter( ex );
			}
		}

		private KRCHTState ConvertKRCHTState(int value)
		{
			switch ( value )
			{
				case 0:
					return KRCHTState.None;
				case 1:
					return KRCHTState.Open;
				case 2:
				// Any value other than 0 or 1 falls through to Close.
				default:
					return KRCHTState.Close;
			}
		}
		#endregion

		#region Event Handler

		private void button_Setting_Click( object sender, EventArgs e )
		{
			OnShowKRCHTForm( this, EventArgs.Empty );
		}
		#endregion
		
		#region Properties
		public override DRARODOR.Data.IDataObject this[ int index ]
		{
			get
			{
				return base[index];
			}
			set
			{
				base[index] = value;
				// The grid is rebuilt from the new river's KRCHT each time an item is assigned.
				this.krcht = ( value as FLDWAV.Data.River ).KRCHT;
				DataBinding();
			}
		}
		#endregion

		private void checkBox_All_CheckedChanged( object sender, EventArgs e )
		{
			if (checkBox_All.Checked)
			{
				comboBox_All.Visible = true;
				// The handler is detached while the selection is reset to 0, so switching bulk
				// mode on does not set every row to None.
				comboBox_All.SelectedIndexChanged -= new EventHandler(comboBox_All_SelectedIndexChanged);
				comboBox_All.SelectedIndex = 0;
				comboBox_All.SelectedIndexChanged += new EventHandler(comboBox_All_SelectedIndexChanged);
			}
			else
			{
				comboBox_All.Visible = false;
			}
		}

		private IKRCHT krcht;

		private void comboBox_All_SelectedIndexChanged( object sender, EventArgs e )
		{
			// Each case sets every row's cell and the matching item's state to the same option
			// index.
			switch (comboBox_All.SelectedIndex)
			{
				case 0:		// 없음으로 설정
					for (int i = 0; i < sheet.ActiveSheet.Rows.Count; i ++)
					{
						sheet.ActiveSheet.Cells[i, 0].Value = 0;
						krcht[sheet.ActiveSheet.GetRowLabel(i, 0)].State = this.ConvertKRCHTState(0);
					}
					break;
				case 1:		// 열림으로 설정
					for (int i = 0; i < sheet.ActiveSheet.Rows.Count; i ++)
					{
						sheet.ActiveSheet.Cells[i, 0].Value = 1;
						krcht[sheet.ActiveSheet.GetRowLabel(i, 0)].State = this.ConvertKRCHTState(1);
					}
					break;
				case 2:		// 닫힘으로 설정
					for (int i = 0; i < sheet.ActiveSheet.Rows.Count; i ++)
					{
						sheet.ActiveSheet.Cells[i, 0].Value = 2;
						krcht[sheet.ActiveSheet.GetRowLabel(i, 0)].State = ConvertKRCHTState(2);
					}
					break;
			}
		}
	}
}
