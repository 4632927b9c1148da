using UnityEngine;

/// <summary>
/// The car of a convoy: it drives where its triggers say and explodes when its driver dies.
/// </summary>
public class CarController : AbsCarController
{
}
