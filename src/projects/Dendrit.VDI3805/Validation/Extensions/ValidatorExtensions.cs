/*
 * Decides whether a validator applies to a sheet by matching its attributes' sheet numbers; a null
 * sheet number matches none.
 */
using System.Reflection;
using Dendrit.VDI3805.Attributes;

namespace Dendrit.Vdi3805.Validation.Extensions
{
    public static class ValidatorExtensions
    {
        public static bool IsBlattspecificValidation(this IValidator validator, int? blattNummer) =>
            validator.GetType().GetCustomAttributes<Vdi3805VersionAttribute>().Any(a => a.SheetNumber == blattNummer);
    }
}
