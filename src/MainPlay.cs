using UnityEngine;

public class MainPlay
{
    public bool IsDone { get; }
}
