using UnityEngine;

public class WeaponPartClick
{
}
