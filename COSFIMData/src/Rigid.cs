/*
 * Adds a rigid discharge rate to the decision time it inherits and writes both as two lines: the
 * rate with two decimals, then the time.
 */
using System.Text;

namespace COSFIM.Data
{
    public class Rigid : DecisionTime
    {
        private double rate; //발전량

        public override string ToString()
        {
            StringBuilder content = new StringBuilder(64);

            content.Append(Rate.ToString("0.00"));
            content.AppendLine();
            content.Append(Time);
            content.AppendLine();

            return content.ToString();
        }

        #region Property

        public double Rate
        {
            get { return rate; }
            set { rate = value; }
        }
        #endregion
    }
}
