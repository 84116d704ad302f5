/*
 * Delegate types for slot callbacks: one receives a completed list of slots, the others one
 * selected or submitted slot.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
namespace Invector.ItemManager
{
    public delegate void OnCompleteSlotList(List<vItemSlot> slots);

    public delegate void OnSelectSlot(vItemSlot slot);

    public delegate void OnSubmitSlot(vItemSlot slot);
}
