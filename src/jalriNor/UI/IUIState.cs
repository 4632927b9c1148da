/*
 * Declares the contract for UI states: each supplies one string via Key.
 */
using UnityEngine;
using jalriNor.UI;

namespace jalriNor.UI
{
    public interface IUIState
    {
        string Key();
    }
}
