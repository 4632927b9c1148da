using System.Collections;
using UnityEngine;
using jalriNor.Legion.UI;
using jalriNor.UI;

namespace jalriNor.Legion.UI
{
    /// <summary>
    /// A dialog: shown over the state beneath it, which stays as it is. Another dialog opens over
    /// it in the same way; a panel opened from it hides it.
    /// </summary>
    public abstract class AbsNGUIDialogState : AbsNGUIState
    {
        public override IEnumerator PushOut(IUIState state, params object[] messages)
        {
            if (state is AbsNGUIPanelState) { Active(false); }
            yield break;
        }
    }
}
