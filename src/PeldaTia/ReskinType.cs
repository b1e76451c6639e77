/*
 * Reskin kinds, numbered 0 to 2: shield pattern, cloth colour, character colour.
 */
namespace PeldaTia
{
    public enum ReskinType
    {
        ShieldPattern,
        ClothColor,
        CharacterColor
    }
}
