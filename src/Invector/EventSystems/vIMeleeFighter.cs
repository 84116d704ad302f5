/*
 * Contract for a melee combatant: toggling its attack window, resetting triggers, breaking
 * attacks, recoil, receiving attacks with their attacker, and returning its character.
 */
using UnityEngine;

namespace Invector.EventSystems
{
    public interface vIMeleeFighter
    {
        void OnEnableAttack();
        void OnDisableAttack();
        void ResetAttackTriggers();
        void BreakAttack(int breakAtkID);
        void OnRecoil(int recoilID);
        void OnReceiveAttack(Damage damage, vIMeleeFighter attacker);
        vCharacter Character();
    }
}
