/*
 * Reads and writes the discharge pattern section: a header line naming the active pattern,
 * optionally followed by water level pairs kept in the shared option data, then the settings block
 * for that pattern. The constructor fills one slot per pattern value with its own settings object.
 * Parse picks the slot by pattern number and hands the remaining lines to the matching private
 * parser, which advances the shared indexer line by line. ToString writes the same header and then
 * the active slot's own text, so its output follows the layout Parse reads. The IsLava check and
 * the Lava pairs both go through the OptionData given at construction or later through
 * SetOptionData.
 */
using System;
using System.Text;
using DRARODOR.Data;

namespace COSFIM.Data
{
    public class DischargePatternData : IDataObject
    {
        /// <summary>
        /// One settings object per pattern, indexed by pattern value minus one; each pattern keeps
        /// its own object, so switching the pattern leaves the other patterns' settings in place.
        /// </summary>
        private IDataObject[] obj;
        private OptionData optionData;

        /// <summary>
        /// Active pattern; Parse sets it from the header and ToString writes only its slot.
        /// </summary>
        private DischargePattern pattern = DischargePattern.CaseStudy;

        public DischargePatternData(OptionData optionData)
        {
            // The array length is the number of pattern values, and slots are indexed by value
            // minus one, so the values must run from 1 to that count; a value of 0 would index -1
            // and throw.
            int count = Enum.GetValues(typeof(DischargePattern)).Length;
            obj = new IDataObject[count];

            this.optionData = optionData;
            // TechnicalA and TechnicalB get separate Technical objects, as do the two decision
            // time patterns, so their settings don't overwrite each other.
            Create(DischargePattern.CaseStudy, new CaseStudy());
            Create(DischargePattern.TechnicalA, new Technical());
            Create(DischargePattern.TechnicalB, new Technical());
            Create(DischargePattern.SpilwayRuleCurve, new DecisionTime());
            Create(DischargePattern.AutoRom, new DecisionTime());
            Create(DischargePattern.Rigid, new Rigid());
        }

        /// <summary>
        /// Stores data only in an empty slot, so a second call for the same pattern keeps the first
        /// object.
        /// </summary>
        private void Create(DischargePattern pattern, IDataObject data)
        {
            if (obj[(int)pattern -1] == null)
            {
                obj[(int)pattern -1] = data;
            }
        }

        /// <summary>
        /// Reads 22 value lines (selection, then generation, then 20 spill series) and then one
        /// line of durations shared by all of them. Example: series lines "10 20 30" and a
        /// durations line "1 2 3" give the entries (10,1), (20,2), (30,3) in each list. Each
        /// duration index is looked up in all 22 lists, so the durations line may not hold more
        /// values than the shortest series.
        /// </summary>
        private void CaseStudyParse(string[] lines, ref int indexer)
        {
            try
            {
                string[] result = null;
                // Moves the indexer past a one-value line before the series; the value itself is
                // replaced by the next read.
                result = ValidateHelper.Validate(lines, ref indexer, 1);

                CaseStudy caseStudy = this[(int)this.pattern] as CaseStudy;

                // The lists are emptied first so the parsed values don't follow whatever the lists
                // held before.
                caseStudy.SelectOperation.Clear();
                caseStudy.GenerationQ.Clear();
                caseStudy.SpillQ1.Clear();
                caseStudy.SpillQ2.Clear();
                caseStudy.SpillQ3.Clear();
                caseStudy.SpillQ4.Clear();
                caseStudy.SpillQ5.Clear();
                caseStudy.SpillQ6.Clear();
                caseStudy.SpillQ7.Clear();
                caseStudy.SpillQ8.Clear();
                caseStudy.SpillQ9.Clear();
                caseStudy.SpillQ10.Clear();
                caseStudy.SpillQ11.Clear();
                caseStudy.SpillQ12.Clear();
                caseStudy.SpillQ13.Clear();
                caseStudy.SpillQ14.Clear();
                caseStudy.SpillQ15.Clear();
                caseStudy.SpillQ16.Clear();
                caseStudy.SpillQ17.Clear();
                caseStudy.SpillQ18.Clear();
                caseStudy.SpillQ19.Clear();
                caseStudy.SpillQ20.Clear();


                // With a count of 0 the number of values comes from the line itself
                // (result.Length), and each entry starts with a duration of 0 until the durations
                // line is read.
                result = ValidateHelper.Validate(lines, ref indexer, 0);

                for (int i = 0; i < result.Length; i++)
                {
                    caseStudy.SelectOperation.Add(new UseWaterVolumeContinuanceTime(double.Parse(result[i]), 0));
                }

                result = ValidateHelper.Validate(lines, ref indexer, 0);

                for (int i = 0; i < result.Length; i++)
                {
                    caseStudy.GenerationQ.Add(new UseWaterVolumeContinuanceTime(double.Parse(result[i]), 0));
                }


                result = ValidateHelper.Validate(lines, ref indexer, 0);
                for (int i = 0; i < result.Length; i++)
                {
                    caseStudy.SpillQ1.Add(new UseWaterVolumeContinuanceTime(double.Parse(result[i]), 0));
                }

                result = ValidateHelper.Validate(lines, ref indexer, 0);
                for (int i = 0; i < result.Length; i++)
                {
                    caseStudy.SpillQ2.Add(new UseWaterVolumeContinuanceTime(double.Parse(result[i]), 0));
                }

                result = ValidateHelper.Validate(lines, ref indexer, 0);
                for (int i = 0; i < result.Length; i++)
                {
                    caseStudy.SpillQ3.Add(new UseWaterVolumeContinuanceTime(double.Parse(result[i]), 0));
                }

                result = ValidateHelper.Validate(lines, ref indexer, 0);
                for (int i = 0; i < result.Length; i++)
                {
                    caseStudy.SpillQ4.Add(new UseWaterVolumeContinuanceTime(double.Parse(result[i]), 0));
                }

                result = ValidateHelper.Validate(lines, ref indexer, 0);
                for (int i = 0; i < result.Length; i++)
                {
                    caseStudy.SpillQ5.Add(new UseWaterVolumeContinuanceTime(double.Parse(result[i]), 0));
                }

                result = ValidateHelper.Validate(lines, ref indexer, 0);
                for (int i = 0; i < result.Length; i++)
                {
                    caseStudy.SpillQ6.Add(new UseWaterVolumeContinuanceTime(double.Parse(result[i]), 0));
                }
                
                result = ValidateHelper.Validate(lines, ref indexer, 0);
                for (int i = 0; i < result.Length; i++)
                {
                    caseStudy.SpillQ7.Add(new UseWaterVolumeContinuanceTime(double.Parse(result[i]), 0));
                }

                result = ValidateHelper.Validate(lines, ref indexer, 0);
                for (int i = 0; i < result.Length; i++)
                {
                    caseStudy.SpillQ8.Add(new UseWaterVolumeContinuanceTime(double.Parse(result[i]), 0));
                }

                result = ValidateHelper.Validate(lines, ref indexer, 0);
                for (int i = 0; i < result.Length; i++)
                {
                    caseStudy.SpillQ9.Add(new UseWaterVolumeContinuanceTime(double.Parse(result[i]), 0));
                }

                result = ValidateHelper.Validate(lines, ref indexer, 0);
                for (int i = 0; i < result.Length; i++)
                {
                    caseStudy.SpillQ10.Add(new UseWaterVolumeContinuanceTime(double.Parse(result[i]), 0));
                }

                result = ValidateHelper.Validate(lines, ref indexer, 0);
                for (int i = 0; i < result.Length; i++)
                {
                    caseStudy.SpillQ11.Add(new UseWaterVolumeContinuanceTime(double.Parse(result[i]), 0));
                }

                result = ValidateHelper.Validate(lines, ref indexer, 0);
                for (int i = 0; i < result.Length; i++)
                {
                    caseStudy.SpillQ12.Add(new UseWaterVolumeContinuanceTime(double.Parse(result[i]), 0));
                }

                result = ValidateHelper.Validate(lines, ref indexer, 0);
                for (int i = 0; i < result.Length; i++)
                {
                    caseStudy.SpillQ13.Add(new UseWaterVolumeContinuanceTime(double.Parse(result[i]), 0));
                }

                result = ValidateHelper.Validate(lines, ref indexer, 0);
                for (int i = 0; i < result.Length; i++)
                {
                    caseStudy.SpillQ14.Add(new UseWaterVolumeContinuanceTime(double.Parse(result[i]), 0));
                }

                result = ValidateHelper.Validate(lines, ref indexer, 0);
                for (int i = 0; i < result.Length; i++)
                {
                    caseStudy.SpillQ15.Add(new UseWaterVolumeContinuanceTime(double.Parse(result[i]), 0));
                }

                result = ValidateHelper.Validate(lines, ref indexer, 0);
                for (int i = 0; i < result.Length; i++)
                {
                    caseStudy.SpillQ16.Add(new UseWaterVolumeContinuanceTime(double.Parse(result[i]), 0));
                }

                result = ValidateHelper.Validate(lines, ref indexer, 0);
                for (int i = 0; i < result.Length; i++)
                {
                    caseStudy.SpillQ17.Add(new UseWaterVolumeContinuanceTime(double.Parse(result[i]), 0));
                }

                result = ValidateHelper.Validate(lines, ref indexer, 0);
                for (int i = 0; i < result.Length; i++)
                {
                    caseStudy.SpillQ18.Add(new UseWaterVolumeContinuanceTime(double.Parse(result[i]), 0));
                }

                result = ValidateHelper.Validate(lines, ref indexer, 0);
                for (int i = 0; i < result.Length; i++)
                {
                    caseStudy.SpillQ19.Add(new UseWaterVolumeContinuanceTime(double.Parse(result[i]), 0));
                }

                result = ValidateHelper.Validate(lines, ref indexer, 0);
                for (int i = 0; i < result.Length; i++)
                {
                    caseStudy.SpillQ20.Add(new UseWaterVolumeContinuanceTime(double.Parse(result[i]), 0));
                }


                result = ValidateHelper.Validate(lines, ref indexer, 0);

                for (int i = 0; i < result.Length; i++)
                {
                    caseStudy.SelectOperation[i].ContinuanceTime = double.Parse(result[i]);
                    caseStudy.GenerationQ[i].ContinuanceTime = double.Parse(result[i]);

                    caseStudy.SpillQ1[i].ContinuanceTime = double.Parse(result[i]);
                    caseStudy.SpillQ2[i].ContinuanceTime = double.Parse(result[i]);
                    caseStudy.SpillQ3[i].ContinuanceTime = double.Parse(result[i]);
                    caseStudy.SpillQ4[i].ContinuanceTime = double.Parse(result[i]);
                    caseStudy.SpillQ5[i].ContinuanceTime = double.Parse(result[i]);
                    caseStudy.SpillQ6[i].ContinuanceTime = double.Parse(result[i]);
                    caseStudy.SpillQ7[i].ContinuanceTime = double.Parse(result[i]);
                    caseStudy.SpillQ8[i].ContinuanceTime = double.Parse(result[i]);
                    caseStudy.SpillQ9[i].ContinuanceTime = double.Parse(result[i]);
                    caseStudy.SpillQ10[i].ContinuanceTime = double.Parse(result[i]);
                    caseStudy.SpillQ11[i].ContinuanceTime = double.Parse(result[i]);
                    caseStudy.SpillQ12[i].ContinuanceTime = double.Parse(result[i]);
                    caseStudy.SpillQ13[i].ContinuanceTime = double.Parse(result[i]);
                    caseStudy.SpillQ14[i].ContinuanceTime = double.Parse(result[i]);
                    caseStudy.SpillQ15[i].ContinuanceTime = double.Parse(result[i]);
                    caseStudy.SpillQ16[i].ContinuanceTime = double.Parse(result[i]);
                    caseStudy.SpillQ17[i].ContinuanceTime = double.Parse(result[i]);
                    caseStudy.SpillQ18[i].ContinuanceTime = double.Parse(result[i]);
                    caseStudy.SpillQ19[i].ContinuanceTime = double.Parse(result[i]);
                    caseStudy.SpillQ20[i].ContinuanceTime = double.Parse(result[i]);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a bad number, is rethrown as a plain Exception with the
                // Korean message and the original as its inner exception; Parse then wraps it
                // again together with the indexer.
                throw new Exception("CastStudy 데이터를 해석하는 중 오류가 발생 했습니다.", ex);
            }
        }

        /// <summary>
        /// Reads the water level, the time and a Y/N flag; on "N" it stops and leaves ValueLength
        /// and Value as they were. Otherwise a count line follows, then a line of that many volumes
        /// and a line of that many durations, matched by position.
        /// </summary>
        private void TechnicalParse(string[] lines, ref int indexer)
        {
            try
            {
                string[] result = null;
                Technical technical = this[(int)this.pattern] as Technical;

                result = ValidateHelper.Validate(lines, ref indexer, 1);
                technical.WaterLevel = double.Parse(result[0]);

                result = ValidateHelper.Validate(lines, ref indexer, 1);
                technical.Time = int.Parse(result[0]);

                result = ValidateHelper.Validate(lines, ref indexer, 1);
                if (result[0] == "N")
                {
                    return;
                }


                result = ValidateHelper.Validate(lines, ref indexer, 1);
                // The setter fills newly added slots with zero pairs before they are written
                // below; the count must stay within the Value array, which has 10 slots by
                // default.
                technical.ValueLength = int.Parse(result[0]);


                result = ValidateHelper.Validate(lines, ref indexer, technical.ValueLength);
                for (int i = 0; i < technical.ValueLength; i++)
                {
                    technical.Value[i].UseWaterValume = double.Parse(result[i]);
                }

                result = ValidateHelper.Validate(lines, ref indexer, technical.ValueLength);
                for (int i = 0; i < technical.ValueLength; i++)
                {
                    technical.Value[i].ContinuanceTime = double.Parse(result[i]);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Technical 데이터를 해석하는 중 오류가 발생 했습니다.", ex);
            }
        }

        /// <summary>
        /// Decision time patterns carry a single integer time line.
        /// </summary>
        private void DecisionTimeParse(string[] lines, ref int indexer)
        {
            try
            {
                string[] result = null;
                DecisionTime decisionTime = this[(int)this.pattern] as DecisionTime;

                result = ValidateHelper.Validate(lines, ref indexer, 1);
                decisionTime.Time = int.Parse(result[0]);
            }
            catch (Exception ex)
            {
                throw new Exception("DecisionTime 데이터를 해석하는 중 오류가 발생 했습니다.", ex);
            }
        }

        /// <summary>
        /// Reads the rate line and then the time line, the same order Rigid.ToString writes them.
        /// </summary>
        private void RigidParse(string[] lines, ref int indexer)
        {
            try
            {
                string[] result = null;
                Rigid rigid = this[(int)pattern] as Rigid;

                result = ValidateHelper.Validate(lines, ref indexer, 1);
                rigid.Rate = double.Parse(result[0]);

                result = ValidateHelper.Validate(lines, ref indexer, 1);
                rigid.Time = double.Parse(result[0]);
            }
            catch (Exception ex)
            {
                throw new Exception("Rigid 데이터를 해석하는 중 오류가 발생 했습니다.", ex);
            }
        }

        #region IDataObject 멤버

        /// <summary>
        /// The header line's first token is the pattern number. When the option data has IsLava set
        /// and more tokens follow, the second token is a pair count and the pairs come after it: "3
        /// 2 10 11 12 13" gives pattern 3 and the pairs (10,11) and (12,13), read from positions
        /// 2-3 and then 4-5. After the header, the pattern's own parser reads its block.
        /// </summary>
        public void Parse(string[] lines, ref int indexer)
        {
            try
            {
              
                string[] result = null;
                result = ValidateHelper.Validate(lines, ref indexer, 0);
                pattern = (DischargePattern)int.Parse(result[0]);

                // If IsLava is set but the line holds only the pattern token, the earlier Lava
                // pairs are kept rather than cleared.
                if (optionData.IsLava && result.Length > 1)
                {
                    optionData.LavaCollection.Clear();

                    // A pair count larger than the tokens present throws IndexOutOfRangeException;
                    // this part lies outside the inner try, so such errors reach the caller
                    // without the IOException wrapping.
                    int count = int.Parse(result[1]);
                    for (int i = 0; i < count * 2; i += 2)
                    {
                        double sluceWaterLevel = double.Parse(result[2 + i]);
                        double surgeTankWaterLevel = double.Parse(result[2 + i + 1]);
                        optionData.LavaCollection.Add(new Lava(sluceWaterLevel, surgeTankWaterLevel));
                    }
                }             

                try
                {
                    #region Pattern 
                    // A pattern value outside the listed cases reads nothing more and leaves the
                    // indexer just after the header.
                    switch (pattern)
                    {
                        case DischargePattern.CaseStudy:
                            CaseStudyParse(lines, ref indexer);
                            break;


                        case DischargePattern.TechnicalA:
                        case DischargePattern.TechnicalB:
                            TechnicalParse(lines, ref indexer);
                            break;


                        case DischargePattern.SpilwayRuleCurve:
                        case DischargePattern.AutoRom:
                            DecisionTimeParse(lines, ref indexer);
                            break;


                        case DischargePattern.Rigid:
                            RigidParse(lines, ref indexer);
                            break;
                        default:
                            break;
                    }

                    #endregion
                }
                catch (Exception ex)
                {
                    // The IOException carries the indexer as it stood when parsing failed,
                    // pointing at where the block went wrong.
                    throw new IO.IOException(ex.Message, ex, indexer);
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged, keeping the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Swaps the option data that Parse and ToString consult for IsLava and the Lava pairs.
        /// </summary>
        internal void SetOptionData(OptionData data)
        {
            this.optionData = data;
        }

        /// <summary>
        /// Writes the pattern number, then a space and the Lava pairs when IsLava is set, then a
        /// line break, then the active slot's text through its ToString; a null slot appends
        /// nothing.
        /// </summary>
        public override string ToString()
        {
            StringBuilder content = new StringBuilder();

            try
            {
                content.Append((int)this.pattern);

                if (optionData.IsLava == true)
                {
                    content.Append(" ");
                    content.Append(optionData.LavaCollection.ToString());
                }

                content.AppendLine();

                content.Append(this.obj[(int)this.pattern - 1]);
            }
            catch (Exception ex)
            {
                throw new Exception("방류패턴 데이터를 문자열로 변환하는 중 오류가 발생 했습니다.", ex);
            }
            return content.ToString();
        }

        #endregion

        /// <summary>
        /// Takes the pattern value, not a zero-based index. The setter accepts any object, but the
        /// private parsers cast the slot with as, so a slot holding another type yields null and
        /// parsing fails with a NullReferenceException.
        /// </summary>
        public IDataObject this[int pattern]
        {
            get
            {
                return obj[pattern - 1];
            }
            set
            {
                obj[pattern - 1] = value;
            }
        }

        /// <summary>
        /// Setting the pattern doesn't check the value; ToString and the indexer then use it as
        /// value minus one.
        /// </summary>
        public DischargePattern DischargePattern
        {
            get
            {
                return pattern;
            }
            set
            {
                pattern = value;
            }
        }
    }
}
