/*
 * A delegate type for events that carry a single vItemSlot.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Invector.ItemManager
{
    public delegate void ItemSlotEvent(vItemSlot item);
}
