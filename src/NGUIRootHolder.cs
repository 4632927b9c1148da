using UnityEngine;

/// <summary>
/// The NGUI root that the states' panels are put under.
/// </summary>
public class NGUIRootHolder
{
    private readonly Transform root;

    public NGUIRootHolder(Transform root)
    {
        this.root = root;
    }

    public Transform GetRootTransform()
    {
        return root;
    }
}
