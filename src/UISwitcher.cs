using System;
using UnityEngine;

public class UISwitcher : MonoBehaviour
{
    public void Switch(int index) { throw new NotImplementedException(); }
}
