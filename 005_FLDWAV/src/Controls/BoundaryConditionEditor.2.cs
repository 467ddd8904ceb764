using System.Windows.Forms;
using DRARODOR.Data;
using DRARODOR.Enums;

namespace FLDWAV.Controls
{
    internal partial class BoundaryConditionEditor : DRARODOR.Controls.BaseControl
    {
    }
}
