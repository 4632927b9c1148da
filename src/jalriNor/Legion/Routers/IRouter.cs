using UnityEngine;
using jalriNor.Legion.Routers;

namespace jalriNor.Legion.Routers
{
    public interface IRouter
    {
        void RegisterProvider(string name, object provider);
    }
}
