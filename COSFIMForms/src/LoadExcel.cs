/*
 * Reads an Excel workbook into a new DataSet and reshapes it to match the layout of the source
 * DataSet. Its tables are reordered and trimmed so the fixed-name table comes first, followed by
 * tables named after source tables 1 onward. Every table is cut to rowCount rows, and column 0 of
 * the first sheetCount tables is rewritten as evenly spaced timestamps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DRARODOR;
using Exception = System.Exception;

namespace COSFIM.Forms
{
    internal class LoadExcel
    {
        public DataSet Load(string filePath, DataSet source, int rowCount, int sheetCount, DateTime startTime, int timeInterval)
        {
            var data = new DataSet();
            try
            {
                if (Util.ReadExcelFile(filePath, data))
                {
                    // Removing a table and adding it back moves it to the end. After the loop, the
                    // wanted tables sit last, in source order, with any untouched tables in front
                    // of them.
                    var t1 = data.Tables["강우관측소"];
                    //여러 sheet중 처음으로 들어가기 위해 선행돼야하는 작업
                    data.Tables.Remove(t1);
                    data.Tables.Add(t1);
                    
                    for (int i = 1; i < source.Tables.Count; i++)
                    {
                        t1 = data.Tables[source.Tables[i].ToString()];
                        //여러 sheet중 선택된 sheet가 들어가기 위해 선행돼야하는 작업
                        data.Tables.Remove(t1);
                        data.Tables.Add(t1);
                    }
                    // This drops the leftover front tables until the counts match. Only the first
                    // two tables' column counts are compared with source, so source needs at least
                    // two tables.
                    while (data.Tables.Count > source.Tables.Count)
                        data.Tables.RemoveAt(0);

                    if (source.Tables[0].Columns.Count == data.Tables[0].Columns.Count && source.Tables[1].Columns.Count == data.Tables[1].Columns.Count)
                    {
                        int startIndex = rowCount;                  //remove 시작 인덱스
                        // The cut count is taken from table 0 and applied to every table. For
                        // example, with 100 rows and rowCount 72, rows 72 to 99 are removed.
                        int count = data.Tables[0].Rows.Count - rowCount;       //remove 개수
                        
                        
                        DataSetRemove(data, startIndex, count);     //지정한 개수만큼 빼고 복사 

                        //시간컬럼 초기화
                        for (int s = 0; s < sheetCount; s++)
                        {
                            DataTable table = data.Tables[s];
                            for (int i = 0; i < rowCount; i++)
                            {
                                // Missing rows are appended so every sheet ends with rowCount
                                // rows. With a 10-minute interval, row 3 gets startTime plus 30
                                // minutes.
                                if (table.Rows.Count <= i)
                                {
                                    DataRow row = table.NewRow();
                                    row[0] = startTime.AddMinutes(i * timeInterval).ToString("yyyy-MM-dd HH:mm");
                                    table.Rows.Add(row);
                                }
                                else
                                {
                                    table.Rows[i][0] = startTime.AddMinutes(i * timeInterval).ToString("yyyy-MM-dd HH:mm");
                                }
                            }
                        }
                    }
                    else
                        Util.InfoMessage("파일 포멧이 다릅니다. 올바른 입력자료를 선택하시기 바랍니다.");
                }
                else
                    Util.InfoMessage("읽기 실패! 올바른 입력자료를 선택하시기 바랍니다.");
            }
            catch(Exception)
            {
                Util.InfoMessage("읽기 실패! 올바른 입력자료를 선택하시기 바랍니다.");
            }
            // The DataSet is returned even after a failure message, possibly only partly reshaped.
            return data;
        }
        /// <summary>
        /// Repeatedly removes at the same index because later rows shift down. It throws if a table
        /// has fewer than startIndex plus count rows.
        /// </summary>
        private void DataSetRemove(DataSet ds, int startIndex, int count)
        {
            for (int i=0; i<ds.Tables.Count; i++)
            {
                for (int j = 0; j < count; j++)
                    ds.Tables[i].Rows.RemoveAt(startIndex);
            }

        }
    }
}
