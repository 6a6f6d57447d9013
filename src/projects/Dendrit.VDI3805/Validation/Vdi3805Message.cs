/*
 * Carries a validation message's text, which ToString returns unchanged.
 */
namespace Dendrit.Vdi3805.Validation
{
    public class Vdi3805Message(string text)
    {
        public override string ToString() => text;
    }
}
