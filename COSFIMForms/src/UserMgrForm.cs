/*
 * Edits rows of the DUBUSRIF user table in a spreadsheet grid. The indexer must receive a provider
 * at index 0 before any query runs, because that call stores the connector and builds the
 * organisation combo for column 1. Search and header sorting both start from the SQL built by
 * GetQuery, and RunQuery binds the result after clearing the check column. Save and Delete visit
 * every row whose column 0 box is checked, with one statement per row. Rows made by New carry a
 * "New" tag so Save inserts them, and other rows are updated by the USRID held in hidden column 9.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using COSFIM.Provider;
using DRARODOR.Data;
using DRARODOR.Forms;

namespace COSFIM.Forms
{
	internal partial class UserMgrForm : BaseForm
	{
		#region field
		/// <summary>
		/// Assigned only through the indexer at index 0, and every query method dereferences it, so
		/// that assignment must come first.
		/// </summary>
		private BaseProvider connector;
		/// <summary>
		/// Built from the org table in the indexer; New reads its last ItemData entry, so it needs
		/// at least one org row.
		/// </summary>
		private ComboBoxCellType orgCombo;
		/// <summary>
		/// Entry i is the ORDER BY column for grid column i + 1, which matches the select list
		/// order in GetQuery.
		/// </summary>
		private string[] columnNames = new string[]
		{ "ORGCD", "DEPT", "DUTY", "USRNM", "EMPNO", "USRPW", "POWER", "USRID" };
		#endregion

		#region constructor
		public UserMgrForm()
		{
			InitializeComponent();

			// Index 0 makes the default search match organisation names.
			sheet.ActiveSheet.RowCount = 0;
			comboBox_Type.SelectedIndex = 0;
		}
		#endregion

		#region event
		private void button_New_Click(object sender, EventArgs e)
		{
			New();
		}

		private void button_Search_Click(object sender, EventArgs e)
		{
			Search();
		}

		private void button_Save_Click(object sender, EventArgs e)
		{
			// Search runs after Save whatever Save returns, so the grid is reloaded from the
			// database either way.
			if (MessageBox.Show("변경된 내용을 저장하시겠습니까?", "사용자 관리",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return;
			Save();
			Search();
		}

		private void button_Delete_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("선택된 사용자를 삭제하시겠습니까?", "사용자 관리",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return;
			Delete();
			Search();
		}

		private void button_AllSelect_Click(object sender, EventArgs e)
		{
			SelectAll();
		}

		private void sheet_ButtonClicked(object sender, EditorNotifyEventArgs e)
		{
			// Column 8 is the "설정" button column.
			if (e.Column == 8)
				ShowDamPowerForm(e.Row);
		}

		private void sheet_CellDoubleClick(object sender, CellClickEventArgs e)
		{
			// Only header double clicks count; columns 1 to 8 cycle their indicator, and the query
			// sorts by every active indicator in column order, not click order.
			if (!e.ColumnHeader)
				return;

			if (e.Column > 0 && e.Column < 9)
			{
				SetSortIndicator(e.Column);
				sheet.ActiveSheet.DataSource = RunSortQuery();
			}
		}
		#endregion

		#region private function
		/// <summary>
		/// Doubles single quotes so the value can sit inside a quoted literal, e.g. O'Neil becomes
		/// O''Neil; null becomes an empty string.
		/// </summary>
		private static string EscapeSql(object value)
		{
			return value == null ? string.Empty : value.ToString().Replace("'", "''");
		}

		/// <summary>
		/// Replaces the grid with numericUpDown.Value blank rows (at least 1), each checked and
		/// tagged "New", with the organisation set to the last code read from org.
		/// </summary>
		private void New()
		{
			// 검색 결과와의 연결을 끊어야 새 행을 고칠 때 검색된 행이 다시 늘어나지 않는다.
			sheet.ActiveSheet.DataSource = null;
			sheet.ActiveSheet.RowCount = 0;
			sheet.ActiveSheet.RowCount = (int)numericUpDown.Value;
			for (int i = 0; i < sheet.ActiveSheet.RowCount; i++)
			{
				sheet.ActiveSheet.Cells[i, 0].Value = true;
				sheet.ActiveSheet.Cells[i, 0].Tag = "New";
				sheet.ActiveSheet.Cells[i, 1].Value = orgCombo.ItemData[orgCombo.ItemData.Length - 1];
			}
		}

		private void Search()
		{
			string query = GetQuery();
			// Plain searches always sort by employee number ascending.
			query = string.Format("{0} order by EMPNO asc", query);
			sheet.ActiveSheet.DataSource = RunQuery(query);
		}

		private string GetQuery()
		{
			string searchText = textBox_Search.Text.Trim();
			StringBuilder queryBuilder = new StringBuilder(256);
			if (searchText.Length == 0)
			{
				// The ten selected values line up with the ten grid columns: the 'NULL' literals
				// fill the check box and button columns, and USRID lands in hidden column 9.
				queryBuilder.AppendFormat(
					"select 'NULL', ORGCD, DEPT, DUTY, USRNM, RTRIM(EMPNO), USRPW, POWER, 'NULL', USRID from {0}",
					"DUBUSRIF");
			}
			else
			{
				queryBuilder.AppendFormat(
					"select 'NULL', ORGCD, DEPT, DUTY, USRNM, RTRIM(EMPNO), USRPW, POWER, 'NULL', USRID from {0} where ",
					"DUBUSRIF");
				// Case 0 matches organisation names through a subquery, which is why a closing
				// parenthesis is appended only for index 0; type 3 with text 김 gives "where USRNM
				// like '%김%'".
				switch (comboBox_Type.SelectedIndex)
				{
					case 0: // 소속
						queryBuilder.Append("ORGCD IN (select ORGCD from ORG where ORGNM like '%");
						break;
					case 1: // 부서명
						queryBuilder.Append("DEPT like '%");
						break;
					case 2: // 직급
						queryBuilder.Append("DUTY like '%");
						break;
					case 3: // 성명
						queryBuilder.Append("USRNM like '%");
						break;
					case 4: // 사번
						queryBuilder.Append("EMPNO like '%");
						break;
					case 5: // 권한
						queryBuilder.Append("POWER like '%");
						break;
				}
				queryBuilder.AppendFormat("{0}%'{1}",
					EscapeSql(searchText),
					comboBox_Type.SelectedIndex == 0 ? ")" : string.Empty);
			}
			return queryBuilder.ToString();
		}

		/// <summary>
		/// Returns false at the first exception after tracing it, by which point earlier rows have
		/// already been written.
		/// </summary>
		private bool Save()
		{
			try
			{
				string query = null;
				for (int row = 0; row < sheet.ActiveSheet.RowCount; row++)
				{
					if (Convert.ToBoolean(sheet.ActiveSheet.Cells[row, 0].Value))
					{
						if (sheet.ActiveSheet.Cells[row, 0].Tag != null)
						{
							if (sheet.ActiveSheet.Cells[row, 0].Tag.ToString() == "New")
							{
								// The trimmed ID text becomes USRID, while the untrimmed text
								// becomes EMPNO.
								query = string.Format("Insert into {0}(USRID, USRNM, DEPT, DUTY, POWER, USRPW, EMPNO, ORGCD) values('{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}')",
									"DUBUSRIF",
									EscapeSql(sheet.ActiveSheet.Cells[row, 5].Text.Trim()),
									EscapeSql(sheet.ActiveSheet.Cells[row, 4].Text),
									EscapeSql(sheet.ActiveSheet.Cells[row, 2].Text),
									EscapeSql(sheet.ActiveSheet.Cells[row, 3].Text),
									EscapeSql(sheet.ActiveSheet.Cells[row, 7].Value),
									EscapeSql(sheet.ActiveSheet.Cells[row, 6].Text),
									EscapeSql(sheet.ActiveSheet.Cells[row, 5].Text),
									EscapeSql(sheet.ActiveSheet.Cells[row, 1].Value));
								// Copying the ID into column 9 and retagging the row "Old" makes a
								// later Save on the same grid update this row instead of inserting
								// it again.
								sheet.ActiveSheet.Cells[row, 9].Value = sheet.ActiveSheet.Cells[row, 5].Text.Trim();
								sheet.ActiveSheet.Cells[row, 0].Tag = "Old";
							}
							else
							{
								query = string.Format("update {0} set EMPNO = '{1}', USRNM = '{2}', DEPT = '{3}', DUTY = '{4}', POWER = '{5}', USRPW = '{6}', ORGCD = '{7}' where USRID = '{8}'",
									"DUBUSRIF",
									EscapeSql(sheet.ActiveSheet.Cells[row, 5].Text),
									EscapeSql(sheet.ActiveSheet.Cells[row, 4].Text),
									EscapeSql(sheet.ActiveSheet.Cells[row, 2].Text),
									EscapeSql(sheet.ActiveSheet.Cells[row, 3].Text),
									EscapeSql(sheet.ActiveSheet.Cells[row, 7].Value),
									EscapeSql(sheet.ActiveSheet.Cells[row, 6].Text),
									EscapeSql(sheet.ActiveSheet.Cells[row, 1].Value),
									EscapeSql(sheet.ActiveSheet.Cells[row, 9].Text));
							}
						}
						else
						{
							// Rows bound from a query have no tag and are updated by their stored
							// USRID.
							query = string.Format("update {0} set EMPNO = '{1}', USRNM = '{2}', DEPT = '{3}', DUTY = '{4}', POWER = '{5}', USRPW = '{6}', ORGCD = '{7}' where USRID = '{8}'",
								"DUBUSRIF",
								EscapeSql(sheet.ActiveSheet.Cells[row, 5].Text),
								EscapeSql(sheet.ActiveSheet.Cells[row, 4].Text),
								EscapeSql(sheet.ActiveSheet.Cells[row, 2].Text),
								EscapeSql(sheet.ActiveSheet.Cells[row, 3].Text),
								EscapeSql(sheet.ActiveSheet.Cells[row, 7].Value),
								EscapeSql(sheet.ActiveSheet.Cells[row, 6].Text),
								EscapeSql(sheet.ActiveSheet.Cells[row, 1].Value),
								EscapeSql(sheet.ActiveSheet.Cells[row, 9].Text));
						}
						connector.SingleUpdateQuery(query);
					}
				}
			}
			catch (Exception ex)
			{
				TraceWriter(ex);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Deletes each checked row by the USRID in hidden column 9; exceptions are not caught
		/// here.
		/// </summary>
		private void Delete()
		{
			string query = null;
			for (int row = 0; row < sheet.ActiveSheet.RowCount; row++)
			{
				if (Convert.ToBoolean(sheet.ActiveSheet.Cells[row, 0].Value))
				{
					query = string.Format("delete from {0} where USRID='{1}'",
						"DUBUSRIF", EscapeSql(sheet.ActiveSheet.Cells[row, 9].Text));
					if (connector.SingleUpdateQuery(query))
					{
						query = string.Format("delete from {0} where USRID='{1}'",
							"DUBUSRIF", EscapeSql(sheet.ActiveSheet.Cells[row, 9].Text));
						connector.SingleUpdateQuery(query);
					}
				}
			}
		}

		private void SelectAll()
		{
			for (int row = 0; row < sheet.ActiveSheet.RowCount; row++)
			{
				// The button caption holds the toggle state: "전체" checks every row and the caption
				// then becomes "해제", and the next click unchecks them all and restores "전체".
				sheet.ActiveSheet.Cells[row, 0].Value = button_AllSelect.Text == "전체" ? true : false;
			}
			button_AllSelect.Text = button_AllSelect.Text == "전체" ? "해제" : "전체";
			sheet.Refresh();
		}

		private void ShowDamPowerForm(int row)
		{
			// Power code "00" converts to 0, so no dialog opens for that value; for other values
			// the row is checked and every checked row is saved first, so the dialog works on
			// stored data.
			if (Convert.ToInt32(sheet.ActiveSheet.Cells[row, 7].Value) != 0)
			{
				sheet.ActiveSheet.Cells[row, 0].Value = true;
				if (Save())
				{
					DamPowerForm f = new DamPowerForm();
					f.USRID = sheet.ActiveSheet.Cells[row, 9].Text;
					// The dialog gets the same provider through index 0, just as this form does.
					f[0] = connector;
					f.ShowDialog();
				}
			}
		}

		private void SetSortIndicator(int column)
		{
			SheetView sheetView = sheet.ActiveSheet;

			SortIndicator sortIndicator = sheetView.GetColumnSortIndicator(column);

			SortIndicator newIndicator = sortIndicator;
			// Cycles None to Ascending to Descending and back to None.
			switch (sortIndicator)
			{
				case SortIndicator.None:
					newIndicator = SortIndicator.Ascending;
					break;
				case SortIndicator.Ascending:
					newIndicator = SortIndicator.Descending;
					break;
				case SortIndicator.Descending:
					newIndicator = SortIndicator.None;
					break;
			}

			sheetView.SetColumnSortIndicator(column, newIndicator);
		}

		/// <summary>
		/// With column 4 ascending and column 2 descending this yields "order by DEPT desc, USRNM";
		/// with no active indicators no order by is added.
		/// </summary>
		private DataTable RunSortQuery()
		{
			StringBuilder sb = new StringBuilder(256);
			sb.Append(GetQuery());
			bool flag = false;
			for (int i = 0; i < columnNames.Length; i++)
			{
				SortIndicator s = sheet.ActiveSheet.GetColumnSortIndicator(i + 1);
				if (s != SortIndicator.None)
				{
					if (!flag)
					{
						sb.Append(" order by ");
						flag = true;
					}
					else
					{
						sb.Append(", ");
					}
					sb.Append(columnNames[i]);
					if (s == SortIndicator.Descending)
						sb.Append(" desc");
				}
			}

			return RunQuery(sb.ToString());
		}

		private DataTable RunQuery(string query)
		{
			DataTable dt = connector.SingleSelectQuery(query, "수공사용자조회");
			// Column 0 holds the literal 'NULL', which Convert.ToBoolean in Save and Delete cannot
			// parse, so it is set to false and every check box starts cleared.
			foreach (DataRow row in dt.Rows)
				row[0] = false;
			return dt;
		}
		#endregion

		#region overriding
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

					// Only index 0 has side effects here; other indices are just stored by the
					// base class.
					switch (index)
					{
						case 0:
							connector = value as BaseProvider;

							// 소속 콤보용 아이템정보
							DataTable dt = connector.SingleSelectQuery(
								"select orgnm, orgcd from org", "org");

							orgCombo = new ComboBoxCellType();
							orgCombo.EditorValue = EditorValue.ItemData;
							// Items are the names shown, and ItemData holds the codes stored in
							// the cell, which the ORGCD values loaded by a search match.
							orgCombo.Items = new string[dt.Rows.Count];
							orgCombo.ItemData = new string[dt.Rows.Count];
							for (int i = 0; i < dt.Rows.Count; i++)
							{
								orgCombo.Items[i] = dt.Rows[i][0].ToString();
								orgCombo.ItemData[i] = dt.Rows[i][1].ToString();
							}
							sheet.ActiveSheet.Columns[1].CellType = orgCombo;
							break;
					}
				}
				catch (Exception ex)
				{
					// A failure such as a null provider is traced and swallowed, which leaves
					// orgCombo unset.
					TraceWriter(ex);
				}
			}
		}
		#endregion
	}
}
