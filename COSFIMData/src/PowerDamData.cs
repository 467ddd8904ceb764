/*
 * Keeps the power-dam settings of a run: a PowDam for each dam built from RORDamSpecData, three
 * timestamps, two discharge values and the AHPRUL flag. Parse reads them from a block of text
 * lines, carrying a shared indexer forward. ToString writes the same layout back, so the two must
 * change together. Clone builds a fresh object from the spec array, while ReLoad reshapes this
 * object to match another and reloads each dam from it. The constructor must receive a non-empty
 * spec array; otherwise the dam array stays null and the members that read it fail.
 */
using System;
using System.Linq;
using System.Text;
using COSFIM.IO.SPEC;
using DRARODOR.Data;

namespace COSFIM.Data
{
    public class PowerDamData : IDataObject
    {
        /// <summary>
        /// Each timestamp is its own object; Parse and Clone assign its Date rather than replacing
        /// it, so references handed out by the properties stay current.
        /// </summary>
        private SimpleDateTime preparation = new SimpleDateTime();    //조정모드 시작
        private SimpleDateTime undercurrent = new SimpleDateTime();   //과수기준 시간 20070524
        private SimpleDateTime regulation = new SimpleDateTime();     //실시간실행(조정모의)


        /// <summary>
        /// Defaults that stand until Parse overwrites both from the discharge line.
        /// </summary>
        private int preparationDischarge = 130; //조정모드 시작시 댐방류량
        private int undercurrentDischarge = 70; //과수기 기준 방류량

        private PowDam[] powDamArray;
        /// <summary>
        /// Held by reference: the constructor stores the caller's array itself, so later changes to
        /// its elements are seen here.
        /// </summary>
        private RORDamSpecData[] damArray = null;
        private bool isAHPRUL = false;
        /// <summary>
        /// Copies the name, code and operation fields of each spec into a new PowDam, one per spec
        /// in the same order. An empty array leaves powDamArray null, and a null argument throws on
        /// Length.
        /// </summary>
        public PowerDamData(RORDamSpecData[] powDamArray)
        {
            damArray = powDamArray;

            #region 데이터 설정
            if (damArray.Length > 0)
            {
                this.powDamArray = new PowDam[damArray.Length];

                for (int i = 0; i < this.powDamArray.Length; i++)
                {
                    this.powDamArray[i] = new PowDam();
                    this.powDamArray[i].Name = damArray[i].Name;
                    this.powDamArray[i].Code = damArray[i].Code;
                    this.powDamArray[i].Up = damArray[i].OperationUp;
                    this.powDamArray[i].Always = damArray[i].OperationRemains;
                    this.powDamArray[i].Down = damArray[i].OperationDown;
                    this.powDamArray[i].Max = damArray[i].Max;
                    this.powDamArray[i].ArrivalHour = damArray[i].ArrivalHour;
                    this.powDamArray[i].ArrivalRate = damArray[i].ArrivalRate;
                    this.powDamArray[i].Line1 = damArray[i].Line1;
                    this.powDamArray[i].Line2 = damArray[i].Line2;
                    this.powDamArray[i].Line3 = damArray[i].Line3;
                }
            }
            #endregion
        }

        #region 프로퍼티
        public bool IsAHPRUL
        {
            get { return isAHPRUL; }
            set { isAHPRUL = value; }
        }
        public SimpleDateTime Preparation
        {
            get { return preparation; }
            set { preparation = value; }
        }
        public SimpleDateTime Undercurrent
        {
            get { return undercurrent; }
            set { undercurrent = value; }
        }
        public SimpleDateTime Regulation
        {
            get { return regulation; }
            set { regulation = value; }
        }

        public int PreparationDischarge
        {
            get { return preparationDischarge; }
            set { preparationDischarge = value; }
        }
        public int UndercurrentDischarge
        {
            get { return undercurrentDischarge; }
            set { undercurrentDischarge = value; }
        }

        public virtual PowDam this[int index]
        {
            get { return powDamArray[index]; }
            set { powDamArray[index] = value; }
        }
        /// <summary>
        /// Returns the first dam whose Name equals key, or null when none does; throws if the dam
        /// array was never built.
        /// </summary>
        public virtual PowDam this[string key]
        {
            get
            {
                foreach (PowDam dam in powDamArray)
                {
                    if (dam.Name == key)
                        return dam;
                }

                return null;
            }
        }
        public PowDam[] Dam
        {
            get { return powDamArray; }
            set { powDamArray = value; }
        }
        public RORDamSpecData[] DamArray
        {
            get { return damArray; }
            set { damArray = value; }
        }
        #endregion

        public PowerDamData Clone()
        {
            // The new object rebuilds its dams from the spec array, so per-dam values such as
            // HPOBSOUT or a parsed ArrivalHour are not carried over. The three dates are copied
            // into the clone's own SimpleDateTime objects.
            PowerDamData clonValue = new PowerDamData(damArray);

            // The clone shares the same RORDamSpecData array instance as this object, because the
            // constructor keeps the reference it is given.
            clonValue.isAHPRUL = this.isAHPRUL;
            clonValue.preparation.Date = preparation.Date;
            clonValue.preparationDischarge = this.preparationDischarge;
            clonValue.regulation.Date = this.regulation.Date;
            clonValue.undercurrent.Date = this.undercurrent.Date;
            clonValue.undercurrentDischarge = this.undercurrentDischarge;

            return clonValue;
        }
        /// <summary>
        /// Array.Resize creates a new array when powDamArray is null, so this also works on an
        /// object built from an empty spec array. Slots added by the resize get a fresh PowDam, so
        /// every dam can take PowDam.ReLoad from the dam at the same position in data.
        /// </summary>
        public void ReLoad(PowerDamData data)
        {
            Array.Resize(ref powDamArray, data.Dam.Length);
            for (int i = 0; i < powDamArray.Length; ++i)
                if (null == powDamArray[i])
                    powDamArray[i] = new PowDam();

            for (int i = 0; i < powDamArray.Length; ++i)
            {
                PowDam t_powDam = powDamArray[i];
                t_powDam.ReLoad(data.Dam[i]);
                powDamArray[i] = t_powDam;
            }
            // The spec array is resized and filled with the same RORDamSpecData references that
            // data holds, not copies of them.
            Array.Resize(ref damArray, data.DamArray.Length);
            for (int i = 0; i < DamArray.Length; i++)
            {
                DamArray[i] = data.DamArray[i];
            }
        }

        /// <summary>
        /// PowerDam.txt파일 변환
        /// </summary>
        public void Parse(string[] lines, ref int indexer)
        {
            // ValidateHelper.Validate gets indexer by ref and each section picks up where the
            // previous one left it, so the sections must be read in exactly this order.
            try
            {
                String[] tempArr = null;

                #region 첫째 줄
                tempArr = ValidateHelper.Validate(lines, ref indexer, this.powDamArray.Length + 2);

                // Token 0 is the dam count that ToString writes and is skipped; the tokens after
                // it set HPOBSOUT per dam and the last sets IsAHPRUL. Only an exact "Y" gives
                // true. For the line "3 Y N Y N", dams 0 to 2 get true, false, true and IsAHPRUL
                // is false.
                for (int i = 1; i <= tempArr.Length - 2; i++)
                {
                    this.Dam[i - 1].HPOBSOUT = tempArr[i] == "Y" ? true : false;
                }
                this.IsAHPRUL = tempArr[tempArr.Length - 1] == "Y" ? true : false;
                #endregion

                #region 둘째~넷째 줄
                tempArr = ValidateHelper.Validate(lines, ref indexer, 12);

                // Tokens 0-4, 5-9 and 10-14 hold year, month, day, hour and minute for
                // preparation, undercurrent and regulation. The date is built first and hours and
                // minutes are added after it. An hour of 24 therefore rolls over to 00:00 of the
                // next day, while an invalid day still throws.
                this.Preparation.Date = new DateTime(
                    int.Parse(tempArr[0]),
                    int.Parse(tempArr[1]),
                    int.Parse(tempArr[2])
                );
                this.Preparation.Date = this.Preparation.Date.AddHours(int.Parse(tempArr[3])).AddMinutes(int.Parse(tempArr[4]));
                this.Undercurrent.Date = new DateTime(
                    int.Parse(tempArr[5]),
                    int.Parse(tempArr[6]),
                    int.Parse(tempArr[7])
                );
                this.Undercurrent.Date = this.Undercurrent.Date.AddHours(int.Parse(tempArr[8])).AddMinutes(int.Parse(tempArr[9]));
                this.Regulation.Date = new DateTime(
                    int.Parse(tempArr[10]),
                    int.Parse(tempArr[11]),
                    int.Parse(tempArr[12])
                );
                this.Regulation.Date = this.Regulation.Date.AddHours(int.Parse(tempArr[13])).AddMinutes(int.Parse(tempArr[14]));
                #endregion

                #region 다섯째 줄
                tempArr = ValidateHelper.Validate(lines, ref indexer, this.powDamArray.Length);

                for (int i = 0; i < tempArr.Length; i++)
                {
                    // Overwrites the ArrivalHour each dam took from its spec in the constructor;
                    // the token count, not the dam count, bounds the loop.
                    this[i].ArrivalHour = double.Parse(tempArr[i]);
                }
                #endregion

                #region 여섯째 줄
                tempArr = ValidateHelper.Validate(lines, ref indexer, 2);

                // Values are parsed as double and truncated toward zero, so 130.7 becomes 130.
                this.preparationDischarge = (int)double.Parse(tempArr[0]);
                this.undercurrentDischarge = (int)double.Parse(tempArr[1]);
                #endregion

                #region 일곱째 줄부터
                // Each dam then reads its own block in dam order, continuing from the shared
                // indexer.
                for (int i = 0; i < this.powDamArray.Length; i++)
                {
                    this[i].Parse(lines, ref indexer);
                }
                #endregion
            }
            catch (Exception exc)
            {
                // Any failure, including a null dam array, is rethrown as COSFIM.IO.IOException
                // with the indexer value reached, which marks where reading stopped.
                throw new COSFIM.IO.IOException(exc.Message, exc, indexer);
            }
        }

        /// <summary>
        /// Writes the layout Parse reads. First comes the flags line led by the dam count, then one
        /// line with all three timestamps. The arrival hours, the two discharges and each dam's own
        /// text follow.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(this.powDamArray.Length); sb.Append(" ");

            for (int i = 0; i < this.powDamArray.Length; i++)
            {
                sb.Append(this.powDamArray[i].HPOBSOUT ? "Y" : "N");
                sb.Append(" ");
            }

            sb.Append(this.isAHPRUL ? "Y" : "N");

            sb.AppendLine();

            // Year is written as is and the other fields are zero-padded to two digits, so 9:05
            // appears as 09 05; the first two timestamps end with a space that separates them from
            // the next.
            sb.AppendFormat("{0} {1} {2} {3} {4} ",
                    this.preparation.Year,
                    this.preparation.Month.ToString("00"),
                    this.preparation.Day.ToString("00"),
                    this.preparation.Hour.ToString("00"),
                    this.preparation.Minute.ToString("00")
                    );

            sb.AppendFormat("{0} {1} {2} {3} {4} ",
                    this.undercurrent.Year,
                    this.undercurrent.Month.ToString("00"),
                    this.undercurrent.Day.ToString("00"),
                    this.undercurrent.Hour.ToString("00"),
                    this.undercurrent.Minute.ToString("00")
                    );

            sb.AppendFormat("{0} {1} {2} {3} {4}\r\n",
                    this.regulation.Year,
                    this.regulation.Month.ToString("00"),
                    this.regulation.Day.ToString("00"),
                    this.regulation.Hour.ToString("00"),
                    this.regulation.Minute.ToString("00")
                    );

            for (int i = 0; i < this.powDamArray.Length; i++)
            {
                // Arrival hours use default double formatting, separated by single spaces with
                // none after the last value.
                sb.Append(powDamArray[i].ArrivalHour);

                if (i < this.powDamArray.Length - 1)
                    sb.Append(" ");
            }

            sb.AppendLine();

            sb.AppendFormat("{0} {1}\r\n",
                this.preparationDischarge,
                this.undercurrentDischarge
                );

            for (int i = 0; i < this.powDamArray.Length; i++)
            {
                // Append(object) writes each PowDam's ToString text; no separator is added here
                // between dams.
                sb.Append(powDamArray[i]);
            }

            return sb.ToString();
        }
    }
}
