using UnityEngine;
using jalriNor.Legion.UI;

namespace jalriNor.Legion.UI
{
    public abstract class AbsNGUIDialogState : AbsNGUIState
    {
    }
}
