/*
 * Bit flags for a hitbox's role; Damage | Recoil is 3, meaning both.
 */
using System;

[Flags]
public enum vHitBoxType
{
    Damage = 1,
    Recoil = 2
}
