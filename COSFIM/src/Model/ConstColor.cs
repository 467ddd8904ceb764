/*
 * Shared chart colors; the first two are opaque RGB, while the last three pass 254 as alpha,
 * making them almost opaque.
 */
using System.Drawing;

namespace COSFIM.Model
{
    public class ConstColor
    {
        public static readonly Color WaterLevel = Color.FromArgb(0, 128, 128);
        public static readonly Color Flux = Color.FromArgb(150, 111, 111);
        public static readonly Color WarningElevation = Color.FromArgb(254, 192, 192, 0);
        public static readonly Color AlramElevation = Color.FromArgb(254, 255, 128, 0);
        public static readonly Color PlanElevation = Color.FromArgb(254, 255, 0, 0);
    }
}
