/*
 * Turns an integer discharge type into a Korean display label, with one method per kind of
 * outflow.
 */
namespace COSFIM.Model
{
    public class ConstString
    {
        /// <summary>
        /// Types 0 to 6 each have a case, and any other value, including negatives, falls back to
        /// the type 0 label.
        /// </summary>
        public static string GetGenerateDischargeString(int dischargeType)
        {
            switch (dischargeType)
            {
                case 0: return "발전방류";
                case 1: return "용수&발전";
                case 2: return "용수&수문";
                case 3: return "유역본류";
                case 4: return "유역외";
                case 5: return "발전&비상";
                case 6: return "용수&보조";
            }

            return "발전방류";
        }

        /// <summary>
        /// Several types share a label here: 1, 2 and 6 give one text, and 0, 5 and unknown values
        /// give another.
        /// </summary>
        public static string GetWaterGateDischargeString(int dischargeType)
        {
            switch (dischargeType)
            {
                case 0: return "수문방류";
                case 1: return "자연월류";
                case 2: return "자연월류";
                case 3: return "유역외";
                case 4: return "유역본류";
                case 5: return "수문방류";
                case 6: return "자연월류";
            }

            return "수문방류";
        }
    }
}
