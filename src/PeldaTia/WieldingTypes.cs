/*
 * Ways of wielding a weapon; the only member is OneHanded, at 0.
 */
namespace PeldaTia
{
    public enum WieldingTypes
    {
        OneHanded
    }
}
