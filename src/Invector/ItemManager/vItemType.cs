/*
 * Item categories: consumable, melee weapon and shooter, numbered 0, 1 and 2.
 */
namespace Invector.ItemManager
{
    public enum vItemType
    {
        Consumable, MeleeWeapon,Shooter
    }
}
