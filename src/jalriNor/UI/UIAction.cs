/*
 * Enumerates UI actions; Click is currently its only member.
 */
using UnityEngine;
using jalriNor.UI;

namespace jalriNor.UI
{
    public enum UIAction
    {
        Click
    }
}
