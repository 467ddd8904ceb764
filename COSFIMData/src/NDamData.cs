/*
 * Holds one node's dam settings as read from a node block: node number, simulation mode and, for
 * the two linked modes, a time step and a row of per-dam flags. Parse walks the lines with a local
 * indexer starting at 0, and ToString writes them back in the same order, so one object maps to
 * one block. For STAND and INDEP an optional #WSP# marker anywhere later in the block carries the
 * AllDraw mode on the line after it. The flag array is sized by the dam count at construction and
 * can be resized by ReLoad or replaced by Parse.
 */
using System;
using System.Text;
using DRARODOR;
using Exception = System.Exception;
using DRARODOR.Data;

namespace COSFIM.Data
{
    /// <summary>
    /// Node N번 댐 반복횟수에 해당하는 설정 데이터.
    /// 예) Node1 - 계획 , node2 - 실제
    /// 모의를 지정하고, amount를 2로 설정할경우 해당 Node-1 의 경우 계획만 
    /// Node-2인 경우는 실체만 모의할 수 있다.
    /// 물수지.INP의 아아오브젝트는 해당 오브젝트와 1:1 매칭된다.
    /// </summary>
    public class NDamData : IDataObject, IParseable
    {
        #region Variable

        #region 표준.
        /// <summary>
        /// Node 번호
        /// </summary>
        private int number;

        /// <summary>
        /// 병렬, 연계 댐 연번
        /// </summary>
        private int waterSystemNumber;

        /// <summary>
        /// 조정 기준 댐
        /// </summary>
        private bool[] isRemainder;
        /// <summary>
        /// 모의 방식.
        /// </summary>
        private ImitationMode mode;

        /// <summary>
        /// 전체 양이수량    
        /// </summary>
        public AllDraw DrawMode
        {
            get { return this.drawMode; }
            set { this.drawMode = value; }
        }
        #endregion

        #region 병렬연계.

        /// <summary>
        /// 시간간격 ( 병렬연계만 표시 )
        /// </summary>
        private double timeStep = 3;

        /// <summary>
        /// 기능추가로 인해서 추가되었다.
        /// 원본 데이터 자체가 이런 값을 가지고 있지 않아서..
        /// </summary>
        private AllDraw drawMode;

        #endregion

        #endregion

        #region Constructor

        /// <summary>
        /// 기본 생성자
        /// </summary>
        public NDamData(int number, int waterSystemNumber, ImitationMode mode, int damCount)
        {
            // All flags start false, one per dam, and the time step starts at 3.
            this.number = number;
            this.waterSystemNumber = waterSystemNumber;
            this.mode = mode;
            this.isRemainder = new bool[damCount];
        }
        #endregion

        /// <summary>
        /// Copies only the number, water system number, mode and flag count; in the copy the flags
        /// are all false, the time step is back to 3 and DrawMode is at its default.
        /// </summary>
        public NDamData Clone()
        {
            return new NDamData(number, waterSystemNumber, mode, isRemainder.Length);
        }

        /// <summary>
        /// Array.Resize keeps existing flags up to the new count and adds false for any new dam.
        /// </summary>
        public void ReLoad(int damCount)
        {
            Array.Resize(ref isRemainder, damCount);
        }

        #region IParseable
        public void Parse(string[] lines)
        {
            try
            {
                // Each call starts at the block's first line, so lines must hold just this node's
                // block.
                int indexer = 0;

                try
                {
                    // Node 번호
                    string[] result = null;

                    result = ValidateHelper.Validate(lines, ref indexer, 1);
                    int num = int.Parse(result[0]);

                    number = num;

                    // 모드
                    result = ValidateHelper.Validate(lines, ref indexer, 1);
                    // Enum.Parse matches the mode by name, case-sensitively; an unknown name
                    // throws ArgumentException, which is wrapped below.
                    mode = (ImitationMode)Enum.Parse(typeof(ImitationMode), result[0]);

                    if (mode != ImitationMode.STAND)
                    {
                        // Outside STAND the node number also serves as the water system number,
                        // which is what ToString writes for those modes.
                        waterSystemNumber = number;
                    }
                    //전체양이 수량 WSP.
                    if (mode == ImitationMode.STAND || mode == ImitationMode.INDEP)
                    {
                        bool isFind = false;
                        // The search starts at the indexer but doesn't move it; only the line
                        // after the first marker is read, and a marker on the last line throws
                        // because there is no next line.
                        for (int i = indexer; i < lines.Length; i++)
                        {
                            if (lines[i].IndexOf("#WSP#") > -1)
                            {
                                int index = i + 1;

                                this.DrawMode = DRARODOR.Util.EnumParse<AllDraw>(lines[index]);

                                isFind = true;
                                break; //Out For
                            }
                        }

                        if (isFind == false)
                        {
                            // Without a marker DrawMode resets to None, so ToString then writes no
                            // #WSP# section.
                            DrawMode = AllDraw.None;
                        }
                    }

                    if (mode == ImitationMode.SYSTM || mode == ImitationMode.SYSTR)
                    {
                        // A block of at most two lines holds just the number and the mode; the
                        // time step and flags keep their earlier values.
                        if (lines.Length <= 2)
                            return;

                        if ((string.IsNullOrEmpty(lines[indexer])) == false)
                        {
                            //repetiton이 하나만 인경우는 없다.. 항상 2개 2n-1개이므로,
                            result = ValidateHelper.Validate(lines, ref indexer, 1);
                            timeStep = double.Parse(result[0]);
                        }

                        // The flags are parsed only when the line at the indexer is not empty;
                        // otherwise the existing array, sized by the dam count, is kept.
                        if (string.IsNullOrEmpty(lines[indexer]) == false)
                        {
                            result = ValidateHelper.Validate(lines, ref indexer, 0);
                            // The flag array takes the line's length, which can differ from the
                            // dam count given to the constructor. Example: "1 0 1" gives true,
                            // false, true; any value other than 1 counts as false.
                            isRemainder = new bool[result.Length];

                            for (int j = 0; j < result.Length; j++)
                            {
                                isRemainder[j] = (int.Parse(result[j]) == 1 ? true : false);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The IOException carries the indexer at the point of failure.
                    throw new IO.IOException(ex.Message, ex, indexer);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override string ToString()
        {
            StringBuilder content = new StringBuilder(256);

            try
            {
                int n = this.number;

                // Non-STAND modes write the water system number, which Parse sets equal to the
                // node number.
                if (this.mode != ImitationMode.STAND)
                {
                    n = this.waterSystemNumber;
                }
                content.Append(n);
                content.AppendLine();
                content.Append(IO.EnumName.Of(mode));
                content.AppendLine();

                if (mode == ImitationMode.SYSTM || mode == ImitationMode.SYSTR)
                {
                    content.Append(timeStep);
                    content.AppendLine();

                    // Flags are written as 1 or 0 separated by single spaces; the line break is
                    // skipped for an empty array.
                    for (int i = 0; i < IsRemainder.Length; i++)
                    {
                        content.Append(((IsRemainder[i]) ? "1" : "0"));

                        if (i < IsRemainder.Length - 1)
                        {
                            content.Append(" ");
                        }
                    }

                    if (IsRemainder.Length > 0)
                    {
                        content.AppendLine();
                    }
                }

                if (mode == ImitationMode.STAND || mode == ImitationMode.INDEP)
                {
                    // The #WSP# section follows a blank line and gives DrawMode as its integer
                    // value.
                    if (this.DrawMode != AllDraw.None)
                    {
                        content.AppendLine();
                        content.AppendLine("#WSP#");
                        content.AppendLine(((int)this.DrawMode).ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("NDam 데이터를 문자열로 변환 하는데 문제가 발생 했습니다.", ex);
            }
            return content.ToString();
        }
        #endregion

        #region Property
        /// <summary>
        /// Node 번호
        /// </summary>
        public int Number
        {
            get { return number; }
            set { number = value; }
        }

        /// <summary>
        /// 병열, 연계 댐 연번
        /// </summary>
        public int WaterSystemNumber
        {
            get { return waterSystemNumber; }
            set { waterSystemNumber = value; }
        }

        public ImitationMode Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        public double TimeStep
        {
            get { return timeStep; }
            set { timeStep = value; }
        }

        public bool[] IsRemainder
        {
            get { return isRemainder; }
            set { isRemainder = value; }
        }
        #endregion
    }
}
