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

    /// <summary>
    /// Offers the action to each listener in turn until one handles it (returns true).
    /// </summary>
    public bool Handle(UIAction uiAction, string actionValue, UIEvent uiEvent)
    {
        if (onHandleAction == null) { return false; }
        foreach (HandleAction handleAction in onHandleAction.GetInvocationList())
        {
            if (handleAction(uiAction, actionValue, uiEvent)) { return true; }
        }
        return false;
    }
}
