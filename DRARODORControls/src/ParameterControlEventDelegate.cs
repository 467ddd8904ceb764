/*
 * Event signature carrying ParameterControlEventArgs, used by each ParameterControl's
 * ValueChanged.
 */
namespace DRARODOR.Controls
{
    using DRARODOR.Controls;

    public delegate void ParameterControlEventHandler(object sender, ParameterControlEventArgs e);
}
