/*
 * Builds one SQL insert or update statement for a single edited sheet cell and exposes it through
 * Query. The constructor reads the new value from the view, asks IsNullValue whether the row still
 * holds only its empty marker, and builds an insert if so or an update otherwise. The nested
 * TableFieldName picks the table and field from the time interval, the data type and the sheet
 * column. Date keys are formatted from updateDate at a precision matching the interval, codes pass
 * through EscapeText and cell values through ToSqlValue. All work happens in the constructor, so
 * each instance holds one fixed statement.
 */
using System;
using System.Globalization;
using System.Text;

using static COSFIM.Forms.DataForm;

using COSFIM.IO;

using DRARODOR.Data;


namespace COSFIM.Forms
{
    class CreateQuery
    {
        #region private definition
        /// <summary>
        /// Marker that IsNullValue compares previous RF and WL values against; DAMIF rows are
        /// tested against -999 instead.
        /// </summary>
        private const int NullValue = 999;
        #endregion

        #region private class "TableFieldName"
        /// <summary>
        /// Resolves the target table from interval and data type; for RF and WL the field name is
        /// fixed per table, while for DAMIF it comes from the sheet column.
        /// </summary>
        private class TableFieldName
        {
            #region private fileds
            private readonly string tableName;
            private readonly string fieldName;
            #endregion

            #region constructor
            public TableFieldName(int timeInterval, bool isOptionData, BLCType blcType, int column)
            {
                #region 테이블 명 정의
                // An interval other than 1440, 60, 30 or 10 matches no case and leaves both names
                // null.
                switch (timeInterval)
                {
                    case 1440:
                        switch (blcType)
                        {
                            case BLCType.RF:
                                this.tableName = "DUADTRF";
                                this.fieldName = "RF";
                                break;
                            case BLCType.WL:
                                this.tableName = "DUADTWL";
                                this.fieldName = "WL";
                                break;
                            case BLCType.DAMIF:
                                this.tableName = "DUADTDAMIF";
                                break;
                        }
                        break;
                    case 60:
                        switch (blcType)
                        {
                            case BLCType.RF:
                                this.tableName = "DUBHRRF";
                                this.fieldName = "HRRF";
                                break;
                            case BLCType.WL:
                                this.tableName = "DUBHRWL";
                                this.fieldName = "HRWL";
                                break;
                            case BLCType.DAMIF:
                                this.tableName = "DUBHRDAMIF";
                                break;
                        }
                        break;
                    // 10-minute and 30-minute data share the same tables; the queries tell them
                    // apart through the TRMDV value.
                    case 10:
                    case 30:
                        switch (blcType)
                        {
                            case BLCType.RF:
                                this.tableName = "DUBMMRF";
                                this.fieldName = "RF";
                                break;
                            case BLCType.WL:
                                this.tableName = "DUBMMWL";
                                this.fieldName = "WL";
                                break;
                            case BLCType.DAMIF:
                                this.tableName = "DUBMMDAMIF";
                                break;
                        }
                        break;
                }
                #endregion

                #region RDB 필드 명 정의
                // DAMIF tables hold several quantities per row, so the sheet column picks the
                // field: option data maps columns 1 to 11, other data maps columns 1 to 3, with
                // SPDQTY at 3 instead of 4. A column outside these ranges leaves the field name
                // null.
                if (blcType == BLCType.DAMIF)
                {
                    if (isOptionData == true)
                    {
                        switch (column)
                        {
                            case 1:
                                this.fieldName = "RWL";
                                break;
                            case 2:
                                this.fieldName = "EDQTY";
                                break;
                            case 3:
                                this.fieldName = "ETCEDQTY";
                                break;
                            case 4:
                                this.fieldName = "SPDQTY";
                                break;
                            case 5:
                                this.fieldName = "ETCDQTY1";
                                break;
                            case 6:
                                this.fieldName = "ETCDQTY2";
                                break;
                            case 7:
                                this.fieldName = "ETCDQTY3";
                                break;
                            case 8:
                                this.fieldName = "OTLTDQTY";
                                break;
                            case 9:
                                this.fieldName = "ITQTY1";
                                break;
                            case 10:
                                this.fieldName = "ITQTY2";
                                break;
                            case 11:
                                this.fieldName = "ITQTY3";
                                break;
                        }
                    }
                    else
                    {
                        switch (column)
                        {
                            case 1:
                                this.fieldName = "RWL";
                                break;
                            case 2:
                                this.fieldName = "EDQTY";
                                break;
                            case 3:
                                this.fieldName = "SPDQTY";
                                break;
                        }
                    }
                }
                #endregion
            }
            #endregion

            #region public properties
            /// <summary>
            /// 테이블 명을 얻어온다.
            /// </summary>
            public string TableName
            {
                get { return this.tableName; }
            }

            /// <summary>
            /// 필드 명을 얻어온다.
            /// </summary>
            public string FieldName
            {
                get { return this.fieldName; }
            }
            #endregion
        }
        #endregion

        #region private fields
        /// <summary>
        /// Statement text set once by the constructor; nothing rebuilds it afterwards.
        /// </summary>
        private readonly string query;
        #endregion

        #region constructor
        /// <summary>
        /// 자료를 갱신하기 위한 쿼리 명령을 초기화합니다.
        /// </summary>
        /// <param name="blcDamInfo">대상화면 또는 댐</param>
        /// <param name="row">쿼리문을 만들 행 설정</param>
        /// <param name="column">쿼리문을 만들 열 설정</param>
        /// <param name="columnCount">시트뷰에서 표현되는 열의 개수</param>
        /// <param name="updateDate">갱신 시간</param>
        /// <param name="timeInterval">시간갱신개수</param>
        /// <param name="view">작성할 SpreadSheet</param>
        public CreateQuery(int timeInterval, bool isOptionData, COSFIM.IO.BLCData blcDamInfo, int row, int column, int columnCount, SimpleDateTime updateDate, COSFIMSheetView view, object preValue)
        {
            StringBuilder buffer = new StringBuilder(256);
            // The value written into the statement comes from the view cell; preValue only decides
            // between insert and update.
            object value = view.Cells[row, column].Value;
            // True builds an insert of a new row; false builds an update of just this cell's
            // field.
            bool isInsert = IsNullValue(blcDamInfo.Type, row, column, columnCount, view, preValue);

            TableFieldName tableFieldName = new TableFieldName(timeInterval, isOptionData, blcDamInfo.Type, column);

            #region 쿼리문 작성
            if (isInsert)
            {
                if (blcDamInfo.Type == BLCType.DAMIF)
                {
                    // The column list order must match the values list built below: date key, then
                    // TRMDV for 10 and 30 minute data, then the code, then the field.
                    buffer.AppendFormat("insert into {0} (", tableFieldName.TableName);
                    if (timeInterval == 1440)
                    { buffer.Append("OBSYMD, DAMCD, "); }
                    else if (timeInterval == 60)
                    { buffer.Append("OBSDH, DAMCD, "); }
                    else
                    { buffer.Append("OBSDHM, TRMDV, DAMCD, "); }
                }
                else if (blcDamInfo.Type == BLCType.WL)
                {
                    buffer.AppendFormat("insert into {0} (", tableFieldName.TableName);
                    if (timeInterval == 1440)
                    { buffer.Append("OBSYMD, WLOBSCD, "); }
                    else if (timeInterval == 60)
                    { buffer.Append("OBSDH, WLOBSCD, "); }
                    else
                    { buffer.Append("OBSDHM, TRMDV, WLOBSCD, "); }
                }
                else if (blcDamInfo.Type == BLCType.RF)
                {
                    buffer.AppendFormat("insert into {0} (", tableFieldName.TableName);
                    if (timeInterval == 1440)
                    { buffer.Append("OBSYMD, RFOBSCD, "); }
                    else if (timeInterval == 60)
                    { buffer.Append("OBSDH, RFOBSCD, "); }
                    else
                    { buffer.Append("OBSDHM, TRMDV , RFOBSCD, "); }
                }
                // AppendLine breaks the statement after the column list; for example RF at 60
                // minutes gives insert into DUBHRRF (OBSDH, RFOBSCD, HRRF) followed by
                // values('yyyyMMddHH', 'code', value).
                buffer.AppendLine(tableFieldName.FieldName + ")");
                buffer.Append("values('");
                // Date key precision follows the interval: day for 1440, hour for 60, minute for
                // 30 and 10, where the TRMDV literal '30' or '10' is also written.
                if (timeInterval == 1440)
                { buffer.AppendFormat("{0}', ", updateDate.ToString("yyyyMMdd")); }
                else if (timeInterval == 60)
                { buffer.AppendFormat("{0}', ", updateDate.ToString("yyyyMMddHH")); }
                else if (timeInterval == 30)
                { buffer.AppendFormat("{0}', '30', ", updateDate.ToString("yyyyMMddHHmm")); }
                else if (timeInterval == 10)
                { buffer.AppendFormat("{0}', '10', ", updateDate.ToString("yyyyMMddHHmm")); }
                // The code is quoted after escaping; the value goes through ToSqlValue, which
                // yields NULL, a bare number or a quoted string.
                buffer.AppendFormat("'{0}', ", EscapeText(blcDamInfo.Code));
                buffer.Append(ToSqlValue(value) + ")");
            }
            else
            {
                // The update sets only this cell's field and keys the row by date, TRMDV where
                // needed, and code; for example WL daily gives update DUADTWL set WL = 3.2 where
                // OBSYMD='yyyyMMdd' and WLOBSCD='code', on three lines.
                buffer.AppendFormat("update {0} set ", tableFieldName.TableName);
                buffer.AppendFormat("{0} = {1} ", tableFieldName.FieldName, ToSqlValue(value));
                buffer.AppendLine();
                if (timeInterval == 1440)
                { buffer.AppendFormat("where OBSYMD='{0}'", updateDate.ToString("yyyyMMdd")); }

                // This is a separate if rather than an else-if, but 1440 matches none of its
                // cases, so a single where clause is written.
                if (timeInterval == 60)
                { buffer.AppendFormat("where OBSDH='{0}'", updateDate.ToString("yyyyMMddHH")); }
                else if (timeInterval == 30)
                { buffer.AppendFormat("where OBSDHM='{0}' and TRMDV='30'", updateDate.ToString("yyyyMMddHHmm")); }
                else if (timeInterval == 10)
                { buffer.AppendFormat("where OBSDHM='{0}' and TRMDV='10'", updateDate.ToString("yyyyMMddHHmm")); }
                buffer.AppendLine();
                // The code column depends on the data type and matches the one used in inserts.
                switch (blcDamInfo.Type)
                {
                    case BLCType.RF:
                        buffer.AppendFormat("and RFOBSCD='{0}'", EscapeText(blcDamInfo.Code));
                        break;
                    case BLCType.WL:
                        buffer.AppendFormat("and WLOBSCD='{0}'", EscapeText(blcDamInfo.Code));
                        break;
                    case BLCType.DAMIF:
                        buffer.AppendFormat("and DAMCD='{0}'", EscapeText(blcDamInfo.Code));
                        break;
                }
            }
            #endregion

            this.query = buffer.ToString();
        }
        #endregion

        #region private method
        /// <summary>
        /// <paramref name="preValue"/>가 NULL이면 true, 아니면 false
        /// </summary>
        private bool IsNullValue(BLCType type, int row, int column, int columnCount, COSFIMSheetView view, object preValue)
        {
            // For DAMIF, a row counts as empty only when preValue is -999 and every other checked
            // column in the view's CloneDataSourcce row is -999 as well.
            if (type == BLCType.DAMIF)
            {
                if (Convert.ToDouble(preValue) == -999)
                {
                    // The scan starts at column 1 and skips the edited column; with columnCount 4
                    // and column 2, columns 1 and 3 are read, and the first value other than -999
                    // returns false.
                    for (int col = 1; col < columnCount; col++)
                    {
                        if (col != column)
                        {
                            double getValue = Convert.ToDouble(view.CloneDataSourcce.Rows[row][col]);
                            if (getValue != -999)
                            {
                                return false;
                            }
                        }
                    }
                }
                else
                { return false; }
            }
            else
            {
                // RF and WL rows count as empty when preValue equals NullValue, 999.
                if (Convert.ToDouble(preValue) != NullValue)
                { return false; }
            }

            return true;
        }

        /// <summary>
        /// 문자열 상수에 넣을 수 있도록 작은따옴표를 이스케이프한다.
        /// </summary>
        private static string EscapeText(object text)
        {
            // Doubles each single quote so the text can sit inside a quoted literal, for example
            // a'b becomes a''b.
            return Convert.ToString(text).Replace("'", "''");
        }

        /// <summary>
        /// 셀 값을 쿼리에 넣을 수 있는 값으로 변환한다.
        /// </summary>
        private static string ToSqlValue(object value)
        {
            // A null cell becomes the unquoted SQL NULL keyword.
            if (value == null)
            { return "NULL"; }

            double number;
            // Values that parse as numbers in the invariant culture are rewritten in invariant
            // format, so the decimal separator is a dot; 12.50 becomes 12.5 and 1e3 becomes 1000.
            // Anything else is quoted after escaping.
            if (double.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            { return number.ToString(CultureInfo.InvariantCulture); }

            return "'" + EscapeText(value) + "'";
        }
        #endregion

        #region public property
        /// <summary>
        /// 쿼리문을 얻어온다.
        /// </summary>
        public string Query
        {
            get { return this.query; }
        }
        #endregion
    }
}
