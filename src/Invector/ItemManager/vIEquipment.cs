/*
 * Contract for objects told when a vItem is equipped or unequipped.
 */
using UnityEngine;

namespace Invector.ItemManager
{
    public interface vIEquipment
    {
        void OnEquip(vItem item);
        void OnUnequip(vItem item);
    }
}
