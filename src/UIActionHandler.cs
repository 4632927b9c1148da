using UnityEngine;
using jalriNor.UI;

public class UIActionHandler
{
    public static UIActionHandler Instance { get; }
    public HandleAction onHandleAction;
    public delegate bool HandleAction(UIAction uiAction, string actionValue, UIEvent uiEvent);
}
