/*
 * Carries one GameObject as the data of a UI event.
 */
using UnityEngine;
using jalriNor.UI;

namespace jalriNor.UI
{
    public class UIEvent
    {
        public GameObject gameObject;
    }
}
