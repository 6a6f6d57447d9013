/*
 * Holds the raw fields of one record line; index 0 is the record type code.
 */
namespace Dendrit.VDI3805
{
    public class Vdi3805Record
    {
        public string[] Fields { get; set; }
    }
}
