using UnityEngine;
using jalriNor.UI;

/// <summary>
/// The hook that UI actions are offered to.
/// </summary>
public class UIActionHandler
{
    private static readonly UIActionHandler sInstance = new UIActionHandler();

    public static UIActionHandler Instance
    {
        get { return sInstance; }
    }

    public HandleAction onHandleAction;
    public delegate bool HandleAction(UIAction uiAction, string actionValue, UIEvent uiEvent);
}
