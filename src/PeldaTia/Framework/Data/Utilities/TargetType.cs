/*
 * Two kinds of target: Player at 0 and Enemy at 1.
 */
namespace PeldaTia.Framework.Data.Utilities
{
    public enum TargetType
    {
        Player,
        Enemy
    }
}
