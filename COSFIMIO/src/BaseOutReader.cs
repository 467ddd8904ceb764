/*
 * Base for output readers whose parsing step only loads the file's lines through ValiDateLines.
 */
using DRARODOR.COSFIM;

namespace COSFIM.IO
{
    public abstract class BaseOutReader : BaseReader
    {
        protected BaseOutReader(string filePath) : base(filePath) { }

        protected override void Parse()
        {
            ValiDateLines();
        }
    }
}
