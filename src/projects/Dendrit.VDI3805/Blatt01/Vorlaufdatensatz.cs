/*
 * Header record whose sheet number comes from field index 1, otherwise null.
 */
using Dendrit.VDI3805.Attributes;

namespace Dendrit.VDI3805.Blatt01
{
    [Vdi3805Version(1)]
    public class Vorlaufdatensatz : Vdi3805Record
    {
        /// <summary>
        /// '010' yields null, while '010;2' yields 2.
        /// </summary>
        public int? BlattNummer => int.TryParse(Fields.ElementAtOrDefault(1), out var n) ? n : null;
    }
}
