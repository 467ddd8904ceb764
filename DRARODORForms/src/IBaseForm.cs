/*
 * Forms that can be shown, hidden, activated and indexed for data objects.
 */
using DRARODOR.Data;

namespace DRARODOR.Forms
{
    public interface IBaseForm
    {
        void Activate();

        void Show();

        void Hide();
      IDataObject this[int index] { get; set; }

    }
}
