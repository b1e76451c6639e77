/*
 * Reward sources; the only member is None, at 0.
 */
namespace PeldaTia
{
    public enum RewardSource
    {
        None
    }
}
