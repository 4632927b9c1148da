using UnityEngine;
using jalriNor.Legion.Routers.Common;

namespace jalriNor.Legion.Routers.Common
{
    public class UIProvider
    {
        public UIProvider(NGUIManager nguiManager) { }
    }
}
