using System;
using UnityEngine;

public class Bullet : MonoBehaviour
{
    public Vector3 velocity;
    public BulletRecycle.RecycleItem recycleItem;
    public void Shoot(int damage) { throw new NotImplementedException(); }
    public void Hit() { throw new NotImplementedException(); }
}
