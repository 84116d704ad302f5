/*
 * Contract for anything that takes a Damage, with hitReaction defaulting to true.
 */
using UnityEngine;

namespace Invector.EventSystems
{
    public interface vIDamageReceiver
    {
        void TakeDamage(Damage damage, bool hitReaction = true);
    }

}
