/*
 * Manages an ordered list of dated parameter sets for the river selected on this form. The indexer
 * setter takes a RiverSet, fills the water-system combo and seeds the list with one entry, and it
 * must run before any combo handler because they all dereference riverSet. The combo handlers
 * change the current river, its data, the simulation mode and the unity-part flag, and
 * ParameterFormRefresh pushes the current river into an open ParameterForm. The numeric box grows
 * or shrinks the list, the grid's button columns copy parameters between a row and the current
 * data, and Save and Load write or read the list as text.
 */
using System;
using System.Windows.Forms;

using DRARODOR;
using DRARODOR.Data;
using DRARODOR.Forms;
using COSFIM.Forms;
using COSFIM.Data;
using DRARODOR.IO;

using COSFIMSimulator.Data;
using FarPoint.Win.Spread;
using Exception = System.Exception;

namespace ParameterMgr
{
	internal partial class ParameterMgrForm : BaseForm
	{
		/// <summary>
		/// Entry i is shown in grid row i; DataBinding keeps the row count equal to Count.
		/// </summary>
		private ParameterList parameterSet = new ParameterList();
		/// <summary>
		/// Stays null until the indexer setter assigns it.
		/// </summary>
		private RiverSet riverSet;
		/// <summary>
		/// Holds the child ParameterForm; Dispose clears it.
		/// </summary>
		private FormManager<BaseForm> formManager = new FormManager<BaseForm>();

		public ParameterMgrForm()
		{
			this.InitializeComponent();
		}
		private void comboBox_waterSystem_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 0 is the "사용자" item that the indexer adds with value -1, so no river is looked
			// up for it.
			if (this.comboBox_waterSystem.SelectedIndex == 0)
			{
				this.comboBox_DamName.Enabled = false;
				this.comboBox_ImitationMode.Enabled = false;
			}
			else
			{
				this.comboBox_DamName.Enabled = this.riverSet.CurrentRiver.IsSingleMode();
				this.comboBox_ImitationMode.Enabled = true;
				River river = this.riverSet.CurrentRiver;
				// If no river Code matches the selected value, CurrentRiver is left unchanged.
				foreach (River item in this.riverSet)
				{
					if (item.Code == this.comboBox_waterSystem.SelectedItem.Value)
					{
						this.riverSet.CurrentRiver = item;
						break;
					}
				}
				// Names are compared to detect a real river change, and the dam combo's enabled
				// state is then taken from the newly selected river.
				if (river.Name != this.riverSet.CurrentRiver.Name)
				{
					this.comboBox_DamName.Enabled = this.riverSet.CurrentRiver.IsSingleMode();
				}
				this.comboBox_DamName.Items.Clear();
				this.comboBox_DamName.Items.Add(riverSet.CurrentRiver.HData.Name, riverSet.CurrentRiver.HData.DBCode);
				foreach (OptionData item in this.riverSet.CurrentRiver)
				{
					this.comboBox_DamName.Items.Add(item.Name, item.WaterSystemCode);
				}
				// Index 0 holds the HData entry, so index 1 picks the first OptionData, and this
				// raises comboBox_DamName_SelectedIndexChanged.
				this.comboBox_DamName.SelectedIndex = 1;
			}
		}
		private void comboBox_DamName_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The data is looked up by the item's display label, not by its value.
			this.riverSet.CurrentRiver.CurrentData = this.riverSet.CurrentRiver.GetData(this.comboBox_DamName.SelectedItem.Label);
			ParameterFormRefresh();
		}
		private void comboBox_ImitationMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The mode is read before NData.Mode is set, so an unchanged selection returns early
			// and skips the refresh.
			ImitationMode imitationMode = this.riverSet.CurrentRiver.Mode;
			this.riverSet.NData.Mode = (ImitationMode)this.comboBox_ImitationMode.SelectedValue;
			if (imitationMode == this.riverSet.NData.Mode)
			{
				return;
			}
			ComboBoxDamNameEnable();
			ParameterFormRefresh();
		}
		private void comboBox_Is_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 0 ("전체") gives false and index 1 ("중권역별") gives true; an open ParameterForm
			// gets the flag only while it is visible.
			this.riverSet.CurrentRiver.IsUnityPart = this.comboBox_Is.SelectedIndex != 0;
			if (this.formManager.GetForm<ParameterForm>() != null && this.formManager.GetForm<ParameterForm>().Visible)
			{
				this.formManager.GetForm<ParameterForm>().IsUnitPart = this.riverSet.CurrentRiver.IsUnityPart;
			}
		}
		private void button_Parameter_Click(object sender, EventArgs e)
		{
			// ShowForm comes first so that GetForm returns an instance for the assignments below.
			this.formManager.ShowForm<ParameterForm>();
			this.formManager.GetForm<ParameterForm>().Text = "통합매개변수";
			this.formManager.GetForm<ParameterForm>()[0] = this.riverSet.CurrentRiver;
			this.formManager.GetForm<ParameterForm>().IsUnitPart = this.riverSet.CurrentRiver.CurrentData.IsUnityPart;
		}
		private void button_Save_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "통합 매개변수 파일을 저장할 폴더를 선택 합니다.";
			if (dialog.ShowDialog() == DialogResult.OK)
			{

                // The file name is FileCode plus "MF.PAR" in the chosen folder; for example,
                // FileCode "AB" gives "ABMF.PAR".
                string filename = System.IO.Path.Combine(dialog.SelectedPath, this.riverSet.CurrentRiver.CurrentData.FileCode + "MF.PAR");
                TextStreamWriter writer = DRARODOR.IO.StreamWriter.Open(filename);
				writer.Write(this.parameterSet.ToString());
			}
		}
		private void button_Load_Click(object sender, EventArgs e)
		{
			SaveLoadManager manager = new SaveLoadManager();
			manager.Title = "통합 매개변수 파일을 불러 옵니다.";
			manager.Filter = "통합매개변수 파일(*.par)|*.par";
			if (manager.Load())
			{
				// All lines of the chosen file go to Parase, and the grid is then rebound.
				TextStreamReader reader = DRARODOR.IO.StreamReader.Open(manager.FileName);
				this.parameterSet.Parase(reader.ReadLines());
				DataBinding();
			}
		}
		private void numericUpDown_ValueChanged(object sender, EventArgs e)
		{
			// Each new set is dated CurrentTime.Date and holds the current data's Parameter. For
			// example, Count 2 and Value 4 add two sets.
			if (this.numericUpDown.Value > this.parameterSet.Count)
			{
				int count = (int)this.numericUpDown.Value - this.parameterSet.Count;
				for (int index = 0; index < count; index++)
				{
					this.parameterSet.Add(new Parameter(this.riverSet.CurrentRiver.CurrentTime.Date, this.riverSet.CurrentRiver.CurrentData.Parameter));
				}
			}
			else if (this.numericUpDown.Value + 1 == this.parameterSet.Count)
			{
				// A decrease of exactly one drops only the last set.
				this.parameterSet.RemoveAt(this.parameterSet.Count - 1);
			}
			else
			{
				// Always removes at index Value, so the sets past the new count fall off the end.
				// Example: count 5, Value 2: the loop runs while index > 1, so it runs three times,
				// removes sets 2, 3 and 4 and leaves two sets.
				for (int index = this.parameterSet.Count - 1; index > (this.numericUpDown.Value - 1); index--)
				{
					this.parameterSet.RemoveAt((int)this.numericUpDown.Value);
				}
			}
			DataBinding();
		}
		private void sheet_CellChanged(object sender, SheetViewEventArgs e)
		{
			// Only edits to the date column are written back; e.Row > -1 skips header cells.
			if (e.Row > -1 && e.Column == 0)
			{
				this.parameterSet[e.Row].Time = Convert.ToDateTime(this.sheet.ActiveSheet.Cells[e.Row, e.Column].Value);
			}
		}
		private void sheet_ButtonClicked(object sender, EditorNotifyEventArgs e)
		{
			if (e.Row == -1 || e.Column == -1)
			{
				return;
			}
			// Column 1 ("적용") copies the current data's parameter into the row, and column 2
			// ("반영") copies the row's parameter into the current data and refreshes the child
			// form.
			if (e.Column == 1)
			{
				this.parameterSet[e.Row].Value = this.riverSet.CurrentRiver.CurrentData.Parameter;
			}
			else if (e.Column == 2)
			{
				this.riverSet.CurrentRiver.CurrentData.Parameter = this.parameterSet[e.Row].Value;
				ParameterFormRefresh();
			}
		}
		private void button1_Click(object sender, EventArgs e)
		{
			// Shows the Time of the set that GetParameter returns for the picker's date.
			MessageBox.Show(parameterSet.GetParameter(this.dateTimePicker.Value).Time.ToString(), "대상 매개변수 일시");
		}
		public override DRARODOR.Data.IDataObject this[int index]
		{
			get
			{
				return base[index];
			}
			set
			{
				base[index] = value;
				// riverSet is assigned before the SelectedIndex changes below, because those
				// changes raise handlers that read it.
				this.riverSet = value as RiverSet;
				this.comboBox_waterSystem.BeginUpdate();
				// Rivers follow the "사용자" item, so SelectedIndex 1 selects the first river.
				this.comboBox_waterSystem.Items.Add("사용자", -1);
				foreach (River item in this.riverSet)
				{
					this.comboBox_waterSystem.Items.Add(item.Name, item.Code);
				}
				this.comboBox_waterSystem.EndUpdate();
				this.comboBox_waterSystem.SelectedIndex = 1;
				this.comboBox_ImitationMode.SelectedIndex = 0;
				this.comboBox_Is.SelectedIndex = 0;
				// Seeds the list with one set taken from the current time and the current data.
				this.parameterSet.Add(this.riverSet.CurrentRiver.CurrentTime.Date, this.riverSet.CurrentRiver.CurrentData.Parameter);
				DataBinding();
			}
		}
		protected override void Dispose(bool disposing)
		{
			// Child forms are cleared before the components are disposed.
			this.formManager.Clear();
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void ParameterFormRefresh()
		{
			// Returns without doing anything if no ParameterForm has been created yet.
			if (this.formManager.GetForm<ParameterForm>() != null)
			{
				this.formManager.GetForm<ParameterForm>()[0] = this.riverSet.CurrentRiver;
			}
		}
		private void ComboBoxDamNameEnable()
		{
			// Single enables the dam combo and the other three listed modes disable it; any other
			// value leaves it unchanged.
			switch (this.riverSet.CurrentRiver.Mode)
			{
				case ImitationMode.Single:
					this.comboBox_DamName.Enabled = true;
					break;
				case ImitationMode.Sequence:
				case ImitationMode.Associated:
				case ImitationMode.Continuty:
					this.comboBox_DamName.Enabled = false;
					break;
			}
		}
		private void DataBinding()
		{
			try
			{
				// The CellChanged handler is detached so that the writes below do not flow back
				// into parameterSet, and the finally block reattaches it even if an exception is
				// caught.
				this.sheet_Sheet1.CellChanged -= new SheetViewEventHandler(this.sheet_CellChanged);
				this.sheet.ActiveSheet.RowCount = this.parameterSet.Count;
				for (int index = 0; index < this.parameterSet.Count;index++ )
				{
					this.sheet.ActiveSheet.Cells[index, 0].Value = this.parameterSet[index].Time;
				}
				this.numericUpDown.Text = this.parameterSet.Count.ToString();
			}
			catch (Exception)
			{
			}
			finally
			{
				this.sheet_Sheet1.CellChanged += new SheetViewEventHandler(this.sheet_CellChanged);
			}
		}
	}
}
