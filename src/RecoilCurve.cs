using System;
using UnityEngine;

public class RecoilCurve : MonoBehaviour
{
    public void Fire() { throw new NotImplementedException(); }
}
