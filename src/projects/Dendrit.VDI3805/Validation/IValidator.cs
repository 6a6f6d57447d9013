/*
 * Contract for named, switchable checks that yield messages for one record.
 */
using Dendrit.VDI3805;

namespace Dendrit.Vdi3805.Validation
{
    public interface IValidator
    {
        string Name { get; }

        bool Active { get; }

        IEnumerable<Vdi3805Message> Validate(Vdi3805Record record);
    }
}
