using System.Collections.Generic;

namespace jalriNor.Legion.Routers
{
    /// <summary>
    /// Providers by name; a provider registered again under a name replaces the old one.
    /// </summary>
    public class Router : IRouter
    {
        private readonly Dictionary<string, object> providers = new Dictionary<string, object>();

        public void RegisterProvider(string name, object provider)
        {
            providers[name] = provider;
        }

        public T GetProvider<T>(string name)
        {
            return (T)providers[name];
        }
    }
}
