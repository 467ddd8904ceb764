/*
 * Signature of ParameterStrip.ValueChanged, carrying the wrapped item args and index.
 */
namespace DRARODOR.Controls
{
    using DRARODOR.Controls;

    public delegate void ParameterStripEventHandler(object sender, ParameterStripEventArgs e);
}
