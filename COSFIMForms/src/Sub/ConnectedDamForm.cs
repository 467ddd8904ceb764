/*
 * Shows and edits per-dam settings for a River in two grids and writes every edit back into the
 * River's Bacus collection. Setting the indexer stores the River, takes its Bacus and calls
 * DataBinding. DataBinding fills spr with ten parameter rows per item and sprRPRIOR with a
 * decision time plus an hourly discharge schedule per item. The two CellChanged handlers copy
 * edited cells back into the matching Bacus item. Both handlers are detached while code fills the
 * grids, so only user edits are written back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRARODOR.Forms;
using FarPoint.Win.Spread;
using COSFIM.Data;
using DRARODOR.Data;

namespace COSFIM.Forms.Sub
{
	internal partial class ConnectedDamForm : BaseForm
	{
		#region [Field]
		/// <summary>
		/// Dispose releases this container when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Schedule grid with one column per Bacus item: row 0 holds the item's DecisionTime, and
		/// row j holds Discharge[j - 1].
		/// </summary>
		private DRARODOR.Component.Sheet sprRPRIOR;
		private FarPoint.Win.Spread.SheetView sprRPRIOR_Sheet1;
		/// <summary>
		/// Parameter grid whose columns 0 and 1 are locked label cells, so Bacus item i is shown in
		/// column i + 2.
		/// </summary>
		private DRARODOR.Component.Sheet spr;
		private FarPoint.Win.Spread.SheetView spr_Sheet1;

		/// <summary>
		/// Stays null until the indexer is first set; both change handlers return early while it is
		/// null.
		/// </summary>
		private Bacus bacus;
		#endregion

		#region [Constructor, Destructor]

		public ConnectedDamForm()
		{
			try
			{

				//
				// Designer에서 지원하기 위해 필요합니다.
				//
				InitializeComponent();

				// The grid's own locked cells in row 0 and columns 0–1 act as headers, so the
				// built-in headers are hidden.
				spr.ActiveSheet.RowHeaderVisible = false;
				spr.ActiveSheet.ColumnHeaderVisible = false;
			}
			catch( Exception ex )
			{
				base.TraceWriter( ex );
			}
		}
		#endregion

		#region [DataBinding]

		#region [DataBinding]

		/// <summary>
		/// Rebuilds both grids from this[0] and the bacus field, so the indexer must set both
		/// before calling this.
		/// </summary>
		private void DataBinding()
		{
			try
			{
				this.SuspendLayout();

				// Filling cells would otherwise raise CellChanged and write half-filled values
				// back into bacus. The finally block reattaches both handlers even if binding
				// throws.
				this.spr_Sheet1.CellChanged 
					-= new FarPoint.Win.Spread.SheetViewEventHandler( this.spr_Change );
				this.sprRPRIOR_Sheet1.CellChanged 
					-= new FarPoint.Win.Spread.SheetViewEventHandler( this.sprRPRIOR_Change );

				River river = this[0] as River;

				// Two label columns plus one per item; with 4 items this gives 6 columns.
				this.spr.ActiveSheet.ColumnCount = this.bacus.Length + 2;

				FarPoint.Win.Spread.CellType.NumberCellType numberCellType2      = DRARODOR.Component.Sheet.NumberCellType( 2 );
				FarPoint.Win.Spread.CellType.NumberCellType numberCellType1      = DRARODOR.Component.Sheet.NumberCellType( 1 );
				FarPoint.Win.Spread.CellType.NumberCellType numberCellType0      = DRARODOR.Component.Sheet.NumberCellType( 0 );

				for( int i = 0; i < this.bacus.Length; i++ )
				{
					// Assumes river.Data has at least as many entries as bacus, because the item
					// names come from river.Data.
					this.spr.ActiveSheet.Cells[0, i + 2].Locked    = true;
					this.spr.ActiveSheet.Cells[0, i + 2].BackColor = System.Drawing.Color.DimGray;
					this.spr.ActiveSheet.Cells[0, i + 2].ForeColor = System.Drawing.Color.White;
					this.spr.ActiveSheet.Cells[0, i + 2].Text      = river.Data[i].Name;

					//Index of Water Level
					this.spr.ActiveSheet.Cells[1, i + 2].Value     = this.bacus[i].IndexWaterLevel[0];
					this.spr.ActiveSheet.Cells[1, i + 2].CellType  = numberCellType2;

					this.spr.ActiveSheet.Cells[2, i + 2].Value     = this.bacus[i].IndexWaterLevel[1];
					this.spr.ActiveSheet.Cells[2, i + 2].CellType  = numberCellType2;

					this.spr.ActiveSheet.Cells[3, i + 2].Value     = this.bacus[i].IndexWaterLevel[2];
					this.spr.ActiveSheet.Cells[3, i + 2].CellType  = numberCellType2;

					//The rate of Discharge to Inflow Discharge
					this.spr.ActiveSheet.Cells[4,  i + 2].Value    = this.bacus[i].DischargePercent;
					this.spr.ActiveSheet.Cells[4,  i + 2].CellType = numberCellType2;

					this.spr.ActiveSheet.Cells[5,  i + 2].Value    = this.bacus[i].OperationWaterLevel;
					this.spr.ActiveSheet.Cells[5,  i + 2].CellType = numberCellType2;

					this.spr.ActiveSheet.Cells[6,  i + 2].Value    = this.bacus[i].MinDischarge;
					this.spr.ActiveSheet.Cells[6,  i + 2].CellType = numberCellType1;

					this.spr.ActiveSheet.Cells[7,  i + 2].Value    = this.bacus[i].AlwaysDischarge;
					this.spr.ActiveSheet.Cells[7,  i + 2].CellType = numberCellType1;

					this.spr.ActiveSheet.Cells[8,  i + 2].Value    = this.bacus[i].DioxideTime;
					this.spr.ActiveSheet.Cells[8,  i + 2].CellType = numberCellType0;

					this.spr.ActiveSheet.Cells[9,  i + 2].Value    = this.bacus[i].DioxideDischarge;
					this.spr.ActiveSheet.Cells[9,  i + 2].CellType = numberCellType0;

					this.spr.ActiveSheet.Cells[10, i + 2].Value    = this.bacus[i].GoalWaterLevel;
					this.spr.ActiveSheet.Cells[10, i + 2].CellType = numberCellType2;
				}
        
        foreach( FarPoint.Win.Spread.Column column in this.spr.ActiveSheet.Columns )
        {
          column.VerticalAlignment   = CellVerticalAlignment.Center;
          column.HorizontalAlignment = CellHorizontalAlignment.Center;
        }

				this.sprRPRIOR.ActiveSheet.ColumnCount = this.bacus.Length;
				// Decision-time cells take whole values from 1 to 240 and use a spin button that
				// wraps between those bounds.
				FarPoint.Win.Spread.CellType.NumberCellType numberCellType = DRARODOR.Component.Sheet.NumberCellType( 0 );
        numberCellType.MaximumValue = 240;
        numberCellType.MinimumValue = 1;
        numberCellType.SpinButton = true;
        numberCellType.SpinWrap = true;
        // Adds one row for each hour up to the largest decision time, plus row 0. For example,
        // decision times 6 and 12 give 13 rows, and rows 7–12 of the first column are locked.
        this.sprRPRIOR.ActiveSheet.RowCount = this.bacus.MaxDecisionTime + 1;

        for( int i = 0; i < this.sprRPRIOR.ActiveSheet.ColumnCount; i++ )
        {
          this.sprRPRIOR.ActiveSheet.SetColumnLabel( 0, i, river.Data[i].Name );
          this.sprRPRIOR.ActiveSheet.Cells[0, i].Value     = this.bacus[i].DecisionTime;
          this.sprRPRIOR.ActiveSheet.Cells[0, i].CellType  = numberCellType;

          // Called before the discharges are filled, so the lock pattern matches each column's
          // DecisionTime.
          this.SetLockUnLockCells( i, this.bacus[i].DecisionTime );
        }

        // Row labels count from 1 so each schedule row shows its hour; the last call passes
        // the final row index.
        for( int i = 1; i < this.sprRPRIOR.ActiveSheet.RowCount; i++ )
        {
          this.sprRPRIOR.ActiveSheet.SetRowLabel( i, 0, i.ToString() );
        }

				for( int i = 0; i < this.bacus.Length; i++ )
				{
					// Fills only rows 1 to DecisionTime, which requires Discharge to hold at least
					// DecisionTime values. Cells beyond that stay locked and empty.
					for( int j = 1; j <= this.bacus[i].DecisionTime; j++ )
					{
						this.sprRPRIOR.ActiveSheet.Cells[j, i].Value     = this.bacus[i].Discharge[j - 1];
						this.sprRPRIOR.ActiveSheet.Cells[j, i].CellType  = numberCellType1;
					}
				}

        foreach( FarPoint.Win.Spread.Column column in this.sprRPRIOR.ActiveSheet.Columns )
        {
          column.VerticalAlignment   = CellVerticalAlignment.Center;
          column.HorizontalAlignment = CellHorizontalAlignment.Center;
        }
			}
			catch( Exception ex )
			{
				base.TraceWriter( ex );
			}
			finally
			{

				this.spr_Sheet1.CellChanged 
					+= new FarPoint.Win.Spread.SheetViewEventHandler( this.spr_Change );
				this.sprRPRIOR_Sheet1.CellChanged 
					+= new FarPoint.Win.Spread.SheetViewEventHandler( this.sprRPRIOR_Change );

				// Performs the layout that was deferred since SuspendLayout at the start of
				// DataBinding.
				this.ResumeLayout( true );
			}
		}

		#endregion

		#endregion

		#region [Handling]

		#region [spr_Change]

		/// <summary>
		/// Any edit in a column rereads all ten parameter cells of that column into its item, not
		/// only the edited cell.
		/// </summary>
		private void spr_Change( object sender, FarPoint.Win.Spread.SheetViewEventArgs e )
		{
			try
			{
        if( bacus == null )
        {
          return;
        }

				// Column 2 maps to item 0, column 3 to item 1, and so on. Convert turns an empty
				// (null) cell into 0.
				this.bacus[e.Column - 2].IndexWaterLevel[0] 
					= Convert.ToDouble( this.spr.ActiveSheet.Cells[1, e.Column].Value );
				this.bacus[e.Column - 2].IndexWaterLevel[1] 
					= Convert.ToDouble( this.spr.ActiveSheet.Cells[2, e.Column].Value );
				this.bacus[e.Column - 2].IndexWaterLevel[2] 
					= Convert.ToDouble( this.spr.ActiveSheet.Cells[3, e.Column].Value );

				this.bacus[e.Column - 2].DischargePercent 
					= Convert.ToDouble( this.spr.ActiveSheet.Cells[4, e.Column].Value );
				this.bacus[e.Column - 2].OperationWaterLevel 
					= Convert.ToDouble( this.spr.ActiveSheet.Cells[5, e.Column].Value );
				this.bacus[e.Column - 2].MinDischarge 
					= Convert.ToDouble( this.spr.ActiveSheet.Cells[6, e.Column].Value );
				this.bacus[e.Column - 2].AlwaysDischarge 
					= Convert.ToDouble( this.spr.ActiveSheet.Cells[7, e.Column].Value );
				// Convert.ToInt32 rounds to the nearest even integer, so 2.5 becomes 2 and 3.5
				// becomes 4.
				this.bacus[e.Column - 2].DioxideTime 
					= Convert.ToInt32( this.spr.ActiveSheet.Cells[8, e.Column].Value );
				this.bacus[e.Column - 2].DioxideDischarge 
					= Convert.ToInt32( this.spr.ActiveSheet.Cells[9, e.Column].Value );
				this.bacus[e.Column - 2].GoalWaterLevel 
					= Convert.ToDouble( this.spr.ActiveSheet.Cells[10, e.Column].Value );
			}
			catch( Exception ex )
			{
				base.TraceWriter( ex );
			}
		}

		#endregion

		#region [sprRPRIOR_Change]

		private void sprRPRIOR_Change( object sender, FarPoint.Win.Spread.SheetViewEventArgs e )
		{
			try
			{
        if( bacus == null )
        {
          return;
        }

				// Row 0 changes the decision time and reshapes the grid. Any other row r stores
				// into Discharge[r - 1], so row 1 is Discharge[0].
				if( e.Row == 0 )
				{
					int value = Convert.ToInt32( this.sprRPRIOR.ActiveSheet.Cells[0, e.Column].Value );

					this.bacus[e.Column].DecisionTime = value;
					// Detached so that resizing and relocking below does not re-enter this
					// handler.
					this.sprRPRIOR_Sheet1.CellChanged 
						-= new FarPoint.Win.Spread.SheetViewEventHandler( this.sprRPRIOR_Change );
					// Row count follows the maximum over all items after this item's update.
					// Lowering the largest decision time shrinks the grid and drops the rows past
					// the new maximum.
					this.sprRPRIOR.ActiveSheet.RowCount = this.bacus.MaxDecisionTime + 1;
					for( int j = 1; j < this.sprRPRIOR.ActiveSheet.RowCount; j++ )
					{
						this.sprRPRIOR.ActiveSheet.SetRowLabel( j, 0, j.ToString() );
					}
					// Every column is relocked because a change in row count moves the boundary
					// for all of them.
					for( int j = 0; j < this.sprRPRIOR.ActiveSheet.ColumnCount; j++ )
					{
							this.SetLockUnLockCells( j, this.bacus[j].DecisionTime );
					}
					this.sprRPRIOR_Sheet1.CellChanged 
						+= new FarPoint.Win.Spread.SheetViewEventHandler( this.sprRPRIOR_Change );
				}
				else
					this.bacus[e.Column].Discharge[e.Row - 1] 
						= Convert.ToDouble( this.sprRPRIOR.ActiveSheet.Cells[e.Row, e.Column].Value );
			}
			catch( Exception ex )
			{
				base.TraceWriter( ex );
			}
		}

		#endregion

    #region [SetLockUnLockCells]
    
    /// <summary>
    /// Unlocks rows 1 to value and locks the rows after it. With value 3 and 7 rows, rows 1–3 are
    /// editable and rows 4–6 are locked and gray.
    /// </summary>
    private void SetLockUnLockCells( int column, int value )
    {
      try
      {
        FarPoint.Win.Spread.CellType.NumberCellType numberCellType1 
          = DRARODOR.Component.Sheet.NumberCellType( 1 );

        for( int i = 1; i < this.sprRPRIOR.ActiveSheet.RowCount; i++ )
        {
          if( i > value )
          {
            this.sprRPRIOR.ActiveSheet.Cells[i, column].Locked    = true;
            this.sprRPRIOR.ActiveSheet.Cells[i, column].BackColor = System.Drawing.Color.DimGray;
          }
          else
          {
            this.sprRPRIOR.ActiveSheet.Cells[i, column].Locked    = false;
            this.sprRPRIOR.ActiveSheet.Cells[i, column].CellType  = numberCellType1;
            // Color.Empty clears the gray that an earlier, smaller value may have left.
            this.sprRPRIOR.ActiveSheet.Cells[i, column].BackColor = System.Drawing.Color.Empty;
          }
        }
      }
      catch( Exception ex )
      {
        base.TraceWriter( ex );
      }
    }

    #endregion

    #endregion

    #region [Windows Form Designer generated code]

    #region [Dispose]

    /// <summary>
    /// 사용되는 모든 리소스를 정리합니다.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // Managed components are released only when called from Dispose(), not from a finalizer.
      if( disposing )
      {
        if( components != null )
          components.Dispose();
      }
      base.Dispose( disposing );
    }

    #endregion
    
    #endregion

    #region Properties
    /// <summary>
    /// Setting an entry rebinds the whole form. DataBinding always reads this[0], whatever index
    /// was set.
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
          // Stored first because DataBinding reads it back through this[0].
          base[index]    = value;
          // If value is not a River, the cast yields null and the Bacus access throws. The
          // exception is logged, and base[index] keeps the new value.
          this.bacus     = (value as River).Bacus;

          this.DataBinding();
        }
        catch( Exception ex )
        {
          base.TraceWriter( ex );
        }
      }
    }
    #endregion

	}
}
