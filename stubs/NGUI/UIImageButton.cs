using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public class UIImageButton : MonoBehaviour
{
    public string normalSprite;
    public string pressedSprite;
    public string hoverSprite;
}
