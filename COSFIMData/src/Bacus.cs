/*
 * Holds one set of dam-control settings for a list of regular points and a number of dams, and
 * moves them to and from a whitespace-separated text layout. The constructor sizes every per-point
 * array with one slot more than the point list and every per-dam array by the dam count, and
 * ReLoad resizes them in place when either count changes. Parse reads one line after another
 * through ValidateHelper.Validate, which advances a line index shared by all steps, and ToString
 * writes the lines back in the same order. ArrivalTime holds one point's values per dam,
 * BacusDetail holds one dam's settings, and Alpha holds a separate row of coefficients that
 * default to 1.0.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using DRARODOR;
using Exception = System.Exception;
using DRARODOR.Data;
using DRARODOR.IO;
using COSFIM.IO;

namespace COSFIM.Data
{
    /// <summary>
    /// 관측소, 댐
    /// </summary>
    public class Bacus : IDataObject, IParseable
    {
        //--------------------------------------------------
        // 0504
        // 0810 - 제어지점 사용여부, 제어지점 채널번호
        private BacusMode mode;
        private bool useControlPoint;
        /// <summary>
        /// Stays -1 until Parse reads a "Y" control-point line; a line starting with anything else
        /// leaves the previous value untouched.
        /// </summary>
        private int channelNumber = -1;

        //--------------------------------------------------
        // 0506
        private List<string> regularPointList;
        /// <summary>
        /// Holds one value per regular point plus a last slot that Parse and ToString touch only
        /// while useControlPoint is true; with 3 points the array has 4 slots, and slot 3 belongs
        /// to the control point.
        /// </summary>
        private double[] goalDischarge;
        /// <summary>
        /// Parse counts this line's values from goalDischarge.Length, so both goal arrays are
        /// expected to keep the same length.
        /// </summary>
        private double[] goalDischargeReduce;

        //--------------------------------------------------
        // 0507 arrival time
        private ArrivalTime[] arrivalTime;

        //--------------------------------------------------
        // 0814
        private double[] optimizationCoefficient = new double[4];

        //--------------------------------------------------
        // 0509 0508
        private BacusDetail[] detail;

        #region -- constructor --

        /// <summary>
        /// With 3 regular points and 2 dams this gives goal arrays of length 4, four ArrivalTime
        /// objects holding 2 values each, and two BacusDetail objects with their defaults.
        /// </summary>
        public Bacus(List<string> regularPointList, int damCount)
        {
            // The caller's list is kept by reference; adding points to it later does not resize
            // any array here until ReLoad is called with the new list.
            this.regularPointList = regularPointList;
            //
            goalDischarge = new double[regularPointList.Count + 1];
            goalDischargeReduce = new double[regularPointList.Count + 1];
            //
            arrivalTime = new ArrivalTime[regularPointList.Count + 1];
            for (int i = 0; i < arrivalTime.Length; i++)
            {
                arrivalTime[i] = new ArrivalTime(damCount);
            }
            //
            detail = new BacusDetail[damCount];
            for (int i = 0; i < detail.Length; i++)
            {
                detail[i] = new BacusDetail();
            }
        }

        #endregion

        /// <summary>
        /// Gives an object of the same shape that shares the same point list, with every value back
        /// at its default; nothing parsed into this instance is carried over.
        /// </summary>
        public Bacus Clone()
        {
            return new Bacus(regularPointList, detail.Length);
        }

        /// <summary>
        /// Bacus.dam 파일을 파싱한다.
        /// </summary>
        public void Parse(string[] fileData)
        {
            //--------------------------------------------------
            // 0504
            int index = 0;
            // index is the position of the next line to read and only Validate advances it, so
            // each block below must be read in exactly this order.
            try
            {
                string[] datum = null;
                //
                datum = ValidateHelper.Validate(fileData, ref index, 1);
                // Enum.Parse accepts a member name or a number and matches names case-sensitively;
                // any other text throws and ends up as the IOException below.
                mode = (BacusMode)Enum.Parse(typeof(BacusMode), datum[0]);
                //--------------------------------------------------
                // 0810 - 제어지점 사용여부, 사용시 채널번호
                datum = ValidateHelper.Validate(fileData, ref index, 0);
                // Only an exact upper-case "Y" turns the control point on; "y", "N" or anything
                // else turns it off.
                useControlPoint = (datum[0] == "Y");
                if (useControlPoint)
                {
                    // A "Y" line must carry the channel number as its second token.
                    channelNumber = int.Parse(datum[1]);
                }

                //--------------------------------------------------
                // 0506
                datum = ValidateHelper.Validate(fileData, ref index, goalDischarge.Length - (useControlPoint ? 0 : 1));
                // With 3 points (length 4) and the control point on, i runs 0..3 and four values
                // are read; with it off, i runs 0..2, three values are read and slot 3 keeps its
                // earlier content.
                for (int i = 0; i <= goalDischarge.Length - (useControlPoint ? 1 : 2); i++)
                {
                    goalDischarge[i] = double.Parse(datum[i]);
                }
                datum = ValidateHelper.Validate(fileData, ref index, goalDischarge.Length - (useControlPoint ? 0 : 1));
                for (int i = 0; i <= goalDischarge.Length - (useControlPoint ? 1 : 2); i++)
                {
                    goalDischargeReduce[i] = double.Parse(datum[i]);
                }

                //--------------------------------------------------
                // 0507 arrival time
                for (int i = 0; i < detail.Length; i++)
                {
                    // One line per dam; each must hold at least as many values as the goal lines
                    // above.
                    datum = ValidateHelper.Validate(fileData, ref index, goalDischarge.Length - (useControlPoint ? 0 : 1));
                    // Every token on the line is stored, not only the required minimum, so a line
                    // may hold up to arrivalTime.Length values; one more makes the outer indexer
                    // throw.
                    for (int j = 0; j < datum.Length; j++)
                    {
                        // The file is laid out dam by dam with one column per point, while storage
                        // is point by point, hence the swapped indices: arrivalTime[point][dam].
                        arrivalTime[j][i] = int.Parse(datum[j]);
                    }
                }

                //--------------------------------------------------
                // 0814
                datum = ValidateHelper.Validate(fileData, ref index, optimizationCoefficient.Length);
                for (int i = 0; i < optimizationCoefficient.Length; i++)
                {
                    optimizationCoefficient[i] = double.Parse(datum[i]);
                }

                //--------------------------------------------------
                // 0509 0508
                datum = ValidateHelper.Validate(fileData, ref index, detail.Length);
                for (int i = 0; i < detail.Length; i++)
                {
                    detail[i].IsConnection = (datum[i] == "Y");
                }
                // Three rows follow, filling IndexWaterLevel[0], [1] and [2] of every dam in that
                // order.
                for (int count = 0; count <= 2; count++)
                {
                    datum = ValidateHelper.Validate(fileData, ref index, detail.Length);
                    for (int i = 0; i < detail.Length; i++)
                    {
                        detail[i].IndexWaterLevel[count] = double.Parse(datum[i]);
                    }
                }
                datum = ValidateHelper.Validate(fileData, ref index, detail.Length);
                for (int i = 0; i < detail.Length; i++)
                {
                    detail[i].DischargePercent = double.Parse(datum[i]);
                }
                datum = ValidateHelper.Validate(fileData, ref index, detail.Length);
                for (int i = 0; i < detail.Length; i++)
                {
                    detail[i].OperationWaterLevel = double.Parse(datum[i]);
                }
                datum = ValidateHelper.Validate(fileData, ref index, detail.Length);
                for (int i = 0; i < detail.Length; i++)
                {
                    detail[i].MinDischarge = double.Parse(datum[i]);
                }
                datum = ValidateHelper.Validate(fileData, ref index, detail.Length);
                for (int i = 0; i < detail.Length; i++)
                {
                    detail[i].AlwaysDischarge = double.Parse(datum[i]);
                }
                datum = ValidateHelper.Validate(fileData, ref index, detail.Length);
                for (int i = 0; i < detail.Length; i++)
                {
                    // The value is parsed as a double and truncated toward zero, so "12.7" is
                    // stored as 12.
                    detail[i].DioxideTime = (int)double.Parse(datum[i]);
                }
                datum = ValidateHelper.Validate(fileData, ref index, detail.Length);
                for (int i = 0; i < detail.Length; i++)
                {
                    detail[i].DioxideDischarge = (int)double.Parse(datum[i]);
                }
                datum = ValidateHelper.Validate(fileData, ref index, detail.Length);
                for (int i = 0; i < detail.Length; i++)
                {
                    detail[i].GoalWaterLevel = double.Parse(datum[i]);
                }
                datum = ValidateHelper.Validate(fileData, ref index, detail.Length);
                for (int i = 0; i < detail.Length; i++)
                {
                    // The DecisionTime setter zeroes Discharge slots when the value grows, and
                    // MaxDecisionTime below reads these values, so this row has to be parsed
                    // before the discharge rows.
                    detail[i].DecisionTime = (int)double.Parse(datum[i]);
                }
                // One row per time step up to the largest DecisionTime of any dam, each row with
                // one column per dam; with decision times 3 and 5, five rows are read and both
                // dams get five discharge values. MaxDecisionTime is recomputed on every pass.
                for (int i = 0; i < MaxDecisionTime; i++)
                {
                    datum = ValidateHelper.Validate(fileData, ref index, detail.Length);
                    for (int j = 0; j < detail.Length; j++)
                    {
                        detail[j].Discharge[i] = double.Parse(datum[j]);
                    }
                }
            }
            catch (Exception ex)
            {
                // When Validate throws, index still points at the offending line; when a number
                // fails to parse, Validate has already moved index one line past it.
                throw new IOException(ex.Message, ex, index);
            }
        }

        /// <summary>
        /// Adapts the existing arrays to a new point list and dam count without discarding values
        /// that still fit.
        /// </summary>
        internal void ReLoad(List<string> regularPointList, int damCount)
        {
            this.regularPointList = regularPointList;
            //
            Array.Resize(ref goalDischarge, regularPointList.Count + 1);
            Array.Resize(ref goalDischargeReduce, regularPointList.Count + 1);
            //
            Array.Resize(ref arrivalTime, regularPointList.Count + 1);
            for (int i = 0; i < arrivalTime.Length; i++)
            {
                // Array.Resize leaves new slots null, so those get a fresh object when the point count grows.
                if (arrivalTime[i] == null)
                {
                    arrivalTime[i] = new ArrivalTime(damCount);
                }
                // Existing entries are resized to the new dam count here; newly created ones
                // already have that size.
                arrivalTime[i].ReLoad(damCount);
            }
            //
            Array.Resize(ref detail, damCount);
            // Dams beyond the new count lose their BacusDetail; dams that remain keep all their
            // settings.
            for (int i = 0; i < detail.Length; i++)
            {
                if (detail[i] == null)
                {
                    detail[i] = new BacusDetail();
                }
            }
        }

        /// <summary>
        /// Writes the blocks Parse reads, in the same order, one per line; several values are
        /// rounded by fixed formats, so the written numbers can differ from the stored ones.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2048);
            //--------------------------------------------------
            // Bacus.dam - 0504 기준
            builder.Append(EnumName.Of(mode));
            builder.AppendLine();
            // With the control point off the line is just "N " with a trailing space; the channel
            // number is written only after "Y".
            builder.Append(useControlPoint ? "Y" : "N");
            builder.Append(" ");
            if (useControlPoint)
            {
                builder.Append(channelNumber);
            }
            builder.AppendLine();
            //
            for (int i = 0; i <= goalDischarge.Length - (useControlPoint ? 1 : 2); i++)
            {
                builder.Append(goalDischarge[i]);
                // Inside this loop the condition always holds, so every value, the last included,
                // is followed by a space; Parse ignores it because Validate drops empty entries.
                if (i < goalDischarge.Length - (useControlPoint ? 0 : 1)) builder.Append(" ");
            }
            builder.AppendLine();
            for (int i = 0; i <= goalDischargeReduce.Length - (useControlPoint ? 1 : 2); i++)
            {
                builder.Append(goalDischargeReduce[i]);
                if (i < goalDischargeReduce.Length - (useControlPoint ? 0 : 1)) builder.Append(" ");
            }
            builder.AppendLine();
            //
            for (int i = 0; i < detail.Length; i++)
            {
                // One line per dam with one column per point, the transpose of storage; the last
                // point slot is written only while useControlPoint is true.
                for (int j = 0; j <= arrivalTime.Length - (useControlPoint ? 1 : 2); j++)
                {
                    builder.Append(arrivalTime[j][i]);
                    if (j < arrivalTime.Length - (useControlPoint ? 1 : 2)) builder.Append(" ");
                }
                builder.AppendLine();
            }
            //
            for (int i = 0; i < optimizationCoefficient.Length; i++)
            {
                // Coefficient 1 is always written with three decimals, so [1, 0.5, 2, 3] becomes
                // "1 0.500 2 3"; the other coefficients use default formatting.
                if (i == 1)
                {
                    builder.Append(optimizationCoefficient[i].ToString("0.000"));
                    builder.Append(" ");
                }
                else
                {
                    builder.Append(optimizationCoefficient[i]);
                    if (i < optimizationCoefficient.Length - 1) builder.Append(" ");
                }
            }
            builder.AppendLine();
            //
            for (int i = 0; i < Length; i++)
            {
                builder.Append(this[i].IsConnection ? "Y" : "N");
                if (i < Length - 1) builder.Append(" ");
            }
            builder.AppendLine();
            for (int i = 0; i < Length; i++)
            {
                // "0.00" rounds to two decimals, so a stored 3.14159 is written as 3.14 and reads
                // back as 3.14.
                builder.Append(this[i].IndexWaterLevel[0].ToString("0.00"));
                if (i < Length - 1) builder.Append(" ");
            }
            builder.AppendLine();
            for (int i = 0; i < Length; i++)
            {
                builder.Append(this[i].IndexWaterLevel[1].ToString("0.00"));
                if (i < Length - 1) builder.Append(" ");
            }
            builder.AppendLine();
            for (int i = 0; i < Length; i++)
            {
                builder.Append(this[i].IndexWaterLevel[2].ToString("0.00"));
                if (i < Length - 1) builder.Append(" ");
            }
            builder.AppendLine();
            for (int i = 0; i < Length; i++)
            {
                builder.Append(this[i].DischargePercent.ToString("0.00"));
                if (i < Length - 1) builder.Append(" ");
            }
            builder.AppendLine();
            for (int i = 0; i < Length; i++)
            {
                builder.Append(this[i].OperationWaterLevel.ToString("0.00"));
                if (i < Length - 1) builder.Append(" ");
            }
            builder.AppendLine();
            for (int i = 0; i < Length; i++)
            {
                // Minimum and constant discharges keep only one decimal.
                builder.Append(this[i].MinDischarge.ToString("0.0"));
                if (i < Length - 1) builder.Append(" ");
            }
            builder.AppendLine();
            for (int i = 0; i < Length; i++)
            {
                builder.Append(this[i].AlwaysDischarge.ToString("0.0"));
                if (i < Length - 1) builder.Append(" ");
            }
            builder.AppendLine();
            for (int i = 0; i < Length; i++)
            {
                builder.Append(this[i].DioxideTime);
                if (i < Length - 1) builder.Append(" ");
            }
            builder.AppendLine();
            for (int i = 0; i < Length; i++)
            {
                // DioxideDischarge is an int, so "0" writes it as a plain integer.
                builder.Append(this[i].DioxideDischarge.ToString("0"));
                if (i < Length - 1) builder.Append(" ");
            }
            builder.AppendLine();
            for (int i = 0; i < Length; i++)
            {
                builder.Append(this[i].GoalWaterLevel.ToString("0.00"));
                if (i < Length - 1) builder.Append(" ");
            }
            builder.AppendLine();
            for (int i = 0; i < Length; i++)
            {
                builder.Append(this[i].DecisionTime);
                if (i < Length - 1) builder.Append(" ");
            }
            builder.AppendLine();
            // One builder per discharge time step, giving one output line for each row that Parse
            // reads into Discharge.
            System.Text.StringBuilder[] builders = new System.Text.StringBuilder[MaxDecisionTime];
            for (int i = 0; i < Length; i++)
            {
                for (int j = 0; j < builders.Length; j++)
                {
                    // Builders are created while the first dam is visited, so every row exists
                    // before later dams append to it; with no dams MaxDecisionTime is 0 and no
                    // rows are written.
                    if (i == 0)
                    {
                        builders[j] = new System.Text.StringBuilder();
                    }
                    // If a dam's Discharge array was replaced by one shorter than the row count,
                    // the missing values are written as 0, so every row keeps one column per dam.
                    if (this[i].Discharge.Length - 1 < j)
                    {
                        builders[j].Append("0 ");
                    }
                    else
                    {
                        builders[j].AppendFormat("{0} ", this[i].Discharge[j].ToString());
                    }
                }
            }
            foreach (System.Text.StringBuilder dataBuilder in builders)
            {
                // Trim removes the trailing space left after the last dam's value.
                builder.AppendLine(dataBuilder.ToString().Trim());
            }

            return builder.ToString();
        }

        public BacusMode Mode
        {
            get { return mode; }
            set { mode = value; }
        }
        public bool UseControlPoint
        {
            get { return useControlPoint; }
            set { useControlPoint = value; }
        }
        public int ChannelNumber
        {
            get { return channelNumber; }
            set { channelNumber = value; }
        }
        /// <summary>
        /// Read-only; returns the same list instance that was passed to the constructor or ReLoad.
        /// </summary>
        public List<string> RegularPointList
        {
            get { return regularPointList; }
        }
        /// <summary>
        /// The setter accepts an array of any length; Parse and ToString derive how many values
        /// they read and write from this Length, with the last slot reserved for the control point.
        /// </summary>
        public double[] GoalDischarge
        {
            get { return goalDischarge; }
            set { goalDischarge = value; }
        }
        public double[] GoalDischargeReduce
        {
            get { return goalDischargeReduce; }
            set { goalDischargeReduce = value; }
        }
        public ArrivalTime[] ArrivalTime
        {
            get { return arrivalTime; }
            set { arrivalTime = value; }
        }
        public double[] OptimizationCoefficient
        {
            get { return optimizationCoefficient; }
            set { optimizationCoefficient = value; }
        }

        /// <summary>
        /// Zero-based dam index, from 0 to Length - 1.
        /// </summary>
        public BacusDetail this[int index]
        {
            get { return detail[index]; }
            set { detail[index] = value; }
        }

        public int Length
        {
            get { return detail.Length; }
        }
        /// <summary>
        /// Largest DecisionTime among all dams, or 0 when there are none; with dams at 1, 4 and 2
        /// it returns 4. Parse and ToString use it as the number of discharge rows.
        /// </summary>
        public int MaxDecisionTime
        {
            get
            {
                int result = 0;
                foreach (BacusDetail detail in detail)
                {
                    if (result < detail.DecisionTime)
                    {
                        result = detail.DecisionTime;
                    }
                }
                return result;
            }
        }
    }

    /// <summary>
    /// 0507 arrival time
    /// </summary>
    public class ArrivalTime : IDataObject
    {
        /// <summary>
        /// One value per dam for this point, indexed by dam.
        /// </summary>
        private int[] data;

        public ArrivalTime(int damCount)
        {
            data = new int[damCount];
        }

        /// <summary>
        /// Keeps existing values by position and pads new dams with 0.
        /// </summary>
        public void ReLoad(int damCount)
        {
            Array.Resize(ref data, damCount);
        }

        public int this[int index]
        {
            get { return data[index]; }
            set { data[index] = value; }
        }

        public int Length
        {
            get { return data.Length; }
        }
    }

    /// <summary>
    /// Alpa.dam
    /// </summary>
    public class Alpha : IDataObject, IParseable
    {
        private double[] alpha;

        #region -- constructor --

        /// <summary>
        /// Makes middleAreaCount + 1 values, all starting at 1.0; 4 middle areas give 5
        /// coefficients.
        /// </summary>
        public Alpha(int middleAreaCount)
        {
            alpha = new double[middleAreaCount + 1];
            for (int i = 0; i < alpha.Length; i++)
            {
                alpha[i] = 1.0;
            }
        }

        #endregion

        /// <summary>
        /// 초기화
        /// </summary>
        public void Initialize()
        {
            // Resets every coefficient to 1.0 without changing how many there are.
            for (int i = 0; i < alpha.Length; i++)
            {
                alpha[i] = 1.0;
            }
        }

        /// <summary>
        /// The new object's coefficients all start at 1.0; current values are not copied.
        /// </summary>
        public Alpha Clone()
        {
            return new Alpha(alpha.Length);
        }

        /// <summary>
        /// Alpha.dam 파일을 파싱한다.
        /// </summary>
        /// <param name="lines"></param>
        public void Parse(string[] lines)
        {
            int index = 0;
            try
            {
                string[] datum = null;

                // Only the first line is read, with no minimum count, and the array is replaced by
                // one sized to the number of values on that line, so its length can differ from
                // the constructor's.
                datum = ValidateHelper.Validate(lines, ref index, 0);
                alpha = new double[datum.Length];
                for (int i = 0; i < datum.Length; i++)
                {
                    alpha[i] = double.Parse(datum[i]);
                }
            }
            catch (Exception ex)
            {
                throw new IOException(ex.Message, ex, index);
            }
        }

        public override string ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder(1024);
            for (int i = 0; i < alpha.Length; i++)
            {
                // Writes the values on one line with three decimals, for example 1.0 as "1.000",
                // which rounds values that had more decimals.
                builder.Append(alpha[i].ToString("0.000"));
                if (i != alpha.Length - 1) builder.Append(" ");
            }
            return builder.ToString();
        }

        public double[] Value
        {
            get { return alpha; }
            set { alpha = value; }
        }
    }

    /// <summary>
    /// 0508 0509 Bacus.dam 세부 제어
    /// </summary>
    public class BacusDetail : IDataObject
    {
        #region -- 0509 --
        /// <summary>
        /// A new dam counts as connected until Parse reads its row; the three index water levels
        /// start at 0.
        /// </summary>
        private bool isConnection = true;
        private double[] indexWaterLevel = new double[3];
        #endregion

        #region -- 0508 --
        private double dischargePercent;
        private double operationWaterLevel;
        private double minDischarge;
        private double alwaysDischarge;
        private double goalWaterLevel;
        private int dioxideTime;
        private int dioxideDischarge;
        /// <summary>
        /// Starts at 1, so a dam that has not been parsed still adds one discharge row through
        /// MaxDecisionTime.
        /// </summary>
        private int decisionTime = 1;
        /// <summary>
        /// Fixed room for 240 time steps; DecisionTime and the discharge rows index into it.
        /// </summary>
        private double[] discharge = new double[240];
        #endregion

        public bool IsConnection
        {
            get { return isConnection; }
            set { isConnection = value; }
        }
        public double[] IndexWaterLevel
        {
            get { return indexWaterLevel; }
            set { indexWaterLevel = value; }
        }
        public double DischargePercent
        {
            get { return dischargePercent; }
            set { dischargePercent = value; }
        }
        public double OperationWaterLevel
        {
            get { return operationWaterLevel; }
            set { operationWaterLevel = value; }
        }
        public double MinDischarge
        {
            get { return minDischarge; }
            set { minDischarge = value; }
        }
        public double AlwaysDischarge
        {
            get { return alwaysDischarge; }
            set { alwaysDischarge = value; }
        }
        public int DioxideTime
        {
            get { return dioxideTime; }
            set { dioxideTime = value; }
        }
        public int DioxideDischarge
        {
            get { return dioxideDischarge; }
            set { dioxideDischarge = value; }
        }
        public double GoalWaterLevel
        {
            get { return goalWaterLevel; }
            set { goalWaterLevel = value; }
        }
        public int DecisionTime
        {
            get { return decisionTime; }
            set
            {
                // Growing from 2 to 5 zeroes Discharge[2], [3] and [4], so earlier values in those
                // slots do not reappear as new steps; shrinking leaves the array as it is.
                if (decisionTime < value)
                {
                    for (int i = decisionTime; i < value; i++)
                    {
                        Discharge[i] = 0;
                    }
                }
                decisionTime = value;
            }
        }
        public double[] Discharge
        {
            get { return discharge; }
            set { discharge = value; }
        }
    }

    /// <summary>
    /// 데이터 분할 및 유효성 검사 Helper 클래스(&lt; COSFIM v3.0.0)
    /// </summary>
    public class ValidateHelper
    {
        private ValidateHelper() { }

        /// <summary>
        /// 파싱 데이터의 유효성을 검사한다.
        /// </summary>
        /// <param name="fileData"></param>
        /// <param name="index"></param>
        /// <param name="count">최소 데이터 수, 0=무한대</param>
        /// <returns></returns>
        public static string[] Validate(string[] fileData, ref int index, int count)
        {
            string[] datum = null;
            try
            {
                // An index past the end of fileData throws here and is traced and rethrown like
                // any other failure.
                string line = fileData[index];
                // Splits on spaces and tabs and drops empty pieces, so "1.5\t\t2  3" yields three
                // tokens and a blank line yields an empty array.
                datum = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);

                // 충분한 데이터 검사
                if (count != 0 && datum.Length < count)
                {
                    throw new Exception(string.Format("{0} 개의 데이터가 부족 합니다.", count - datum.Length));
                }
                // index moves on only after a line has passed the check, so a caller that catches
                // the exception still sees the failing line's position.
                ++index;
            }
            catch (Exception ex)
            {
                // The message is traced and the original exception is rethrown with its stack
                // intact; the callers wrap it together with the line index.
                Trace.WriteLine(ex.Message + Environment.NewLine, "BaseOptionData - ValiDate");
                throw;
            }
            return datum;
        }
    }
}
