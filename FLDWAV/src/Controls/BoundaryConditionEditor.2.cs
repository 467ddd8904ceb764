using System.Windows.Forms;
using DRARODOR.Data;

namespace FLDWAV.Controls
{
    internal partial class BoundaryConditionEditor : DRARODOR.Controls.BaseControl
    {
    }
}
