/*
 * Validates the header record of sheet 1: field index 11, the twelfth field, must be an exact
 * yyyyMMdd date, or one message quoting the value is yielded.
 */
using System.Globalization;
using Dendrit.VDI3805.Attributes;
using Dendrit.Vdi3805.Validation;

namespace Dendrit.VDI3805.Validation.Blatt01
{
    [Vdi3805Version(1)]
    public class VorlaufdatensatzValidator : IValidator
    {
        public string Name => "Vorlaufdatensatz";

        public bool Active => true;

        public IEnumerable<Vdi3805Message> Validate(Vdi3805Record record)
        {
            // This runs lazily on enumeration; fewer than 12 fields throws
            // IndexOutOfRangeException here. For example, '20261310' fails on month 13.
            var value = record.Fields[11];
            if (!DateTime.TryParseExact(value, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out _))
            {
                yield return new Vdi3805Message($"Feld 12 'Stand des Hersteller-Katalogs' (JJJJMMTT) ist kein Datum: '{value}'");
            }
        }
    }
}
