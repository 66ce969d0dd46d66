// Stand-in for the Melee Weapon Trail asset (not on this machine): Emit says whether the weapon leaves a trail;
// no trail mesh is built.
using UnityEngine;

public class MeleeWeaponTrail : MonoBehaviour
{
    public bool Emit { get; set; }
}
