using System;
using UnityEngine;

/// <summary>
/// A bullet seen in slow motion: it flies along its rotation at velocity until it hits.
/// </summary>
public class Bullet : MonoBehaviour
{
    public Vector3 velocity;
    public BulletRecycle.RecycleItem recycleItem;

    public void Shoot(int damage)
    {
        enabled = true;
    }

    /// <summary>
    /// The bullet has reached its target: it stops and goes back to the pool.
    /// </summary>
    public void Hit()
    {
        enabled = false;
        recycleItem.goItem.Release();
    }

    void Update()
    {
        transform.position += transform.rotation * velocity * Time.deltaTime;
    }
}
