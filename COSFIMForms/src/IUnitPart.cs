/*
 * Contract for objects that accept a write-only unit-part flag.
 */
namespace COSFIM.Forms
{
    interface IUnitPart
    {
        bool IsUnitPart{ set;}
    }
}
