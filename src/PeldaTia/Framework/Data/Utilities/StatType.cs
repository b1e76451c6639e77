/*
 * Stat kinds, numbered from None at 0 to Endurance at 4.
 */
namespace PeldaTia.Framework.Data.Utilities
{
    public enum StatType
    {
        None,
        Strength,
        Health,
        Defense,
        Endurance
    }
}
