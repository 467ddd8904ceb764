/*
 * Settings window for linked operation that edits a River's Bacus and the shared NData of the
 * river's parent. Assigning the form's indexer stores the River, takes its Bacus and calls
 * DataBinding, which fills the mode checkbox, the Time Step spinner, the coefficient grid and the
 * per-dam grid. The grid, checkbox and spinner handlers then write each edit straight back into
 * those objects. The three buttons only raise DetailClick, DamDetailClick and OptimClick, so the
 * host form decides what they open. Until the indexer is set, most handlers return early because
 * river is null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using DRARODOR;
using DRARODOR.Component;
using DRARODOR.Controls;
using DRARODOR.Data;
using DRARODOR.Forms;
using DRARODOR.IO;

using COSFIM.Data;
using COSFIM.Forms.Properties;
using COSFIM.IO;
using Exception = System.Exception;

namespace COSFIM.Forms.Sub
{
  internal partial class ConnectionForm : BaseForm
  {
    #region ● 생성자

    public ConnectionForm()
    {
      try
      {
        InitializeComponent();

        // Both grids hide their headers because the designer puts the header captions in row 0 as
        // locked, grey cells.
        sprOptimize.ActiveSheet.RowHeaderVisible = false;
        sprOptimize.ActiveSheet.ColumnHeaderVisible = false;

        sprMultyDam.ActiveSheet.RowHeaderVisible = false;
        sprMultyDam.ActiveSheet.ColumnHeaderVisible = false;

        Icon = Resources.connection;
      }
      catch (Exception ex)
      {
        TraceWriter(ex);
      }
    }

    #endregion

    #region ● 변수

    #region - 데이터 변수

    /// <summary>
    /// Set only by the indexer setter; every handler reads the data through this field and bacus.
    /// </summary>
    private River river;
    private Bacus bacus;

    #endregion

    #endregion

    #region ● 속성

    #region - DataObject[index] : 데이터 입력

    /// <summary>
    /// The setter always reads slot 0 after storing value, so binding depends on what slot 0 holds,
    /// whatever the index. If slot 0 is not a River, river.Bacus throws and the exception goes to
    /// TraceWriter before DataBinding runs.
    /// </summary>
    public override DRARODOR.Data.IDataObject this[int index]
    {
      get
      {
        return base[index];
      }
      set
      {
        try
        {
          base[index] = value;

          river = this[0] as River;
          bacus = river.Bacus;

          DataBinding();
        }
        catch (Exception ex)
        {
          TraceWriter(ex);
        }
      }
    }

    #endregion

    #endregion

    #region ● 이벤트

    #region - DetailClick : 상세설정 버튼 이벤트

    public event EventHandler DetailClick;

    #endregion

    #region - DamDetailClick : 상세설정 버튼 이벤트

    public event EventHandler DamDetailClick;

    #endregion

    #region - OptimClick : 설정 버튼 이벤트

    public event EventHandler OptimClick;

    #endregion
    #endregion

    #region ● 메서드

    #region - DataBinding() : Data를 컨트롤에 바인딩한다.
    /// <summary>
    /// Data를 컨트롤에 바인딩한다.
    /// </summary>
    private void DataBinding()
    {
      try
      {
        SuspendLayout();
        // Mode 0 leaves the box unchecked; any other value checks it. Changing Checked here can
        // raise checkBox_CheckedChanged, which with river set may reload the option file and call
        // DataBinding again.
        checkBox.Checked = bacus.Mode != 0;

        // DataBinding can run many times, and WinForms does not allow a second binding of the same
        // property. The old "Value" binding is removed before a new one targets the current
        // NData.TimeStep.
        if (numericUpDown.DataBindings.Count > 0)
        {
          numericUpDown.DataBindings.RemoveAt(0);
        }
        numericUpDown.DataBindings.Add("Value", river.Parent.NData, "TimeStep");

        //조절지점 값
        sprOptimize.ActiveSheet.Cells[2, 0].Value = bacus.OptimizationCoefficient[0];
        // Coefficients map into two cells per value row: indices 0 and 1 go to row 2, and indices
        // 2 and 3 go to row 5. sprOptimize_Change reverses this mapping.
        sprOptimize.ActiveSheet.Cells[2, 1].Value = bacus.OptimizationCoefficient[1];
        sprOptimize.ActiveSheet.Cells[5, 0].Value = bacus.OptimizationCoefficient[2];
        sprOptimize.ActiveSheet.Cells[5, 1].Value = bacus.OptimizationCoefficient[3];

        //다목적 댐 값
        sprMultyDam.ActiveSheet.RowCount = bacus.Length + 1;
        // Row 0 keeps the captions, so each dam takes row i + 1. For example, Length 4 gives 5
        // rows, and the loop fills rows 1 to 4 from bacus[0..3]. river.Data and IsRemainder need
        // at least that many entries. All the check cells share one cell type instance.
        FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCell = Sheet.CheckBoxCellType();
        for (int i = 0; i < sprMultyDam.ActiveSheet.RowCount - 1; i++)
        {
          //Row 이름
          sprMultyDam.ActiveSheet.Cells[i + 1, 0].Text = ((BaseOptionData)river.Data[i]).Name;
          sprMultyDam.ActiveSheet.Cells[i + 1, 0].Locked = true;
          sprMultyDam.ActiveSheet.Cells[i + 1, 0].BackColor = Color.DimGray;
          sprMultyDam.ActiveSheet.Cells[i + 1, 0].ForeColor = Color.White;

          //연계운영 여부
          sprMultyDam.ActiveSheet.Cells[i + 1, 1].Value = bacus[i].IsConnection;
          sprMultyDam.ActiveSheet.Cells[i + 1, 1].CellType = checkBoxCell;

          //여수로 방류 분리
          sprMultyDam.ActiveSheet.Cells[i + 1, 2].Value = river.Parent.NData.IsRemainder[i];
          sprMultyDam.ActiveSheet.Cells[i + 1, 2].CellType = checkBoxCell;
        }
        foreach (FarPoint.Win.Spread.Column column in sprMultyDam.ActiveSheet.Columns)
        {
          column.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
          column.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        }
      }
      catch (Exception ex)
      {
        TraceWriter(ex);
      }
      finally
      {
        // Runs in finally, so layout resumes even when binding throws partway through.
        ResumeLayout(true);
      }
    }
    #endregion

    #endregion

    #region ● 컨트롤 이벤트 핸들러

    #region - button_Detail_Click : 상세설정 버튼
    /// <summary>
    /// 상세설정 버튼
    /// </summary>
    /// <param name="sender">이벤트 발생 개체</param>
    /// <param name="e">이벤트 인수</param>
    private void button_Detail_Click(object sender, EventArgs e)
    {
      if (DetailClick != null) DetailClick(sender, e);
    }
    #endregion

    #region - button_DamDetail_Click : 상세설정 버튼
    /// <summary>
    /// 상세설정 버튼
    /// </summary>
    /// <param name="sender">이벤트 발생 개체</param>
    /// <param name="e">이벤트 인수</param>
    private void button_DamDetail_Click(object sender, EventArgs e)
    {
      if (DamDetailClick != null) DamDetailClick(sender, e);
    }
    #endregion

    #region - button_Optim_Click : 설정 버튼
    /// <summary>
    /// 설정 버튼
    /// </summary>
    /// <param name="sender">이벤트 발생 개체</param>
    /// <param name="e">이벤트 인수</param>
    private void button_Optim_Click(object sender, EventArgs e)
    {
      if (OptimClick != null) OptimClick(sender, e);
    }
    #endregion

    #region - checkBox_CheckedChanged : 최적방류 체크
    /// <summary>
    /// 최적방류 체크
    /// </summary>
    /// <param name="sender">이벤트 발생 개체</param>
    /// <param name="e">이벤트 인수</param>
    private void checkBox_CheckedChanged(object sender, EventArgs e)
    {
      try
      {
        if (river == null) return;
        // Unchecked selects Simulation and checked selects Optimization. The Optim button is
        // usable only in Optimization mode.
        bacus.Mode = checkBox.Checked == false ? BacusMode.Simulation : BacusMode.Optimization;
        button_Optim.Enabled = checkBox.Checked;

        //다목적 댐 최적화 계수 불러오기
        if (checkBox.Checked == true)
        {
          // The file is looked up next to the river's head path first. If it is missing, the code
          // builds a fixed system folder path prefixed with FileCode. If neither file exists, the
          // exception is traced, but Mode and the button state have already changed.
          string path = river.HData.FileHeadPath + "sce.OPT";
          if (!File.Exists(path))
          {
            path = string.Format("{0}{1}sce.OPT", "C:\\COSFIM\\GUI\\SYSTEMFILE\\", river.HData.FileCode);
          }
          DRARODOR.IO.StreamReader reader = new DRARODOR.IO.StreamReader(path);
          SceData data = river.SecData;
          // The parsed data is assigned back to SecData, and DataBinding then redraws the grids
          // from the updated objects.
          data.Parse(reader.ReadLines());
          river.SecData = data;
          DataBinding();
        }
      }
      catch (Exception ex)
      {
        TraceWriter(ex);
      }
    }
    #endregion

    #region - numericUpDown_ValueChanged : 타임 스텝
    /// <summary>
    /// 타임 스텝
    /// </summary>
    /// <param name="sender">이벤트 발생 개체</param>
    /// <param name="e">이벤트 인수</param>
    private void numericUpDown_ValueChanged(object sender, EventArgs e)
    {
      // The decimal spinner value is stored as a double. Unlike the other handlers, this one has
      // no river check, so it expects DataBinding to have run first.
      river.Parent.NData.TimeStep = Convert.ToDouble(numericUpDown.Value);
    }
    #endregion

    #region - sprMultyDam_ButtonClicked : 다목적 댐 버튼
    /// <summary>
    ///  다목적 댐 버튼
    /// </summary>
    /// <param name="sender">이벤트 발생 객체</param>
    /// <param name="e">이벤트 인수</param>
    private void sprMultyDam_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
    {
      try
      {
        if (river == null) return;
        // e.Row - 1 skips the caption row. Column 1 sets IsConnection and column 2 sets
        // IsRemainder; the name column 0 is ignored.
        switch (e.Column)
        {
          case 1:
            bacus[e.Row - 1].IsConnection = Convert.ToBoolean(sprMultyDam.ActiveSheet.Cells[e.Row, e.Column].Value);
            break;
          case 2:
            river.Parent.NData.IsRemainder[e.Row - 1] = Convert.ToBoolean(sprMultyDam.ActiveSheet.Cells[e.Row, e.Column].Value);
            break;
        }
      }
      catch (Exception ex)
      {
        TraceWriter(ex);
      }
    }
    #endregion

    #region - sprOptimize_Change : 최적화 계수 설정 그리드
    /// <summary>
    /// 최적화 계수 설정 그리드
    /// </summary>
    /// <param name="sender">이벤트 발생 개체</param>
    /// <param name="e">이벤트 인수</param>
    private void sprOptimize_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
    {
      try
      {
        if (river == null) return;
        // Only rows 2 and 5 hold editable values. For example, an edit at row 5, column 1 stores
        // coefficient index 3.
        switch (e.Row)
        {
          case 2:
            bacus.OptimizationCoefficient[e.Column] = Convert.ToDouble(sprOptimize.ActiveSheet.Cells[e.Row, e.Column].Value);
            break;
          case 5:
            bacus.OptimizationCoefficient[e.Column + 2] = Convert.ToDouble(sprOptimize.ActiveSheet.Cells[e.Row, e.Column].Value);
            break;
        }
      }
      catch (Exception ex)
      {
        TraceWriter(ex);
      }
    }
    #endregion
    #endregion
  }
}
