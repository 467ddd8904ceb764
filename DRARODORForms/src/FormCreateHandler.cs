/*
 * Handler signature for the event FormManager raises when it creates a form.
 */
namespace DRARODOR.Forms
{
    public delegate void FormCreateHandler(object sender, FormCreateEventArgs e);
}
