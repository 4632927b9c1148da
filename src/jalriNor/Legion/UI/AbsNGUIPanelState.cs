using UnityEngine;
using jalriNor.Legion.UI;

namespace jalriNor.Legion.UI
{
    /// <summary>
    /// A full-screen panel: it replaces the panel beneath it, while dialogs open over it.
    /// </summary>
    public abstract class AbsNGUIPanelState : AbsNGUIState
    {
    }
}
