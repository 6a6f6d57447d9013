/*
 * Tags a class with the VDI 3805 sheet number it belongs to.
 */
namespace Dendrit.VDI3805.Attributes
{
    public class Vdi3805VersionAttribute(int sheetNumber) : Attribute
    {
        public int SheetNumber { get; } = sheetNumber;
    }
}
