/*
 * Contract for forms given a write-only file code, as DiagramForm is.
 */
namespace COSFIM.Forms.Sub
{
    interface IFileCode
    {
        string FileCode{ set;}
    }
}
