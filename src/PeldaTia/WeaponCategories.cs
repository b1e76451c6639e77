/*
 * Weapon categories; the only member is Swords, at 0.
 */
namespace PeldaTia
{
    public enum WeaponCategories
    {
        Swords
    }
}
