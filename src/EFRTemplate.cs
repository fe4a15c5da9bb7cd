/*
 * Gives the partial EFRTemplate class an explicit parameterless constructor that does nothing.
 */
namespace FX_Generator
{
    public partial class EFRTemplate
    {
        public EFRTemplate()
        {
        }
    }
}
