/*
 * Hands the framework's UI stack and loading-screen calls, which DoodleLegion looks up as
 * "PROVIDER_UI", on to the NGUI manager given at construction.
 */
using UnityEngine;
using jalriNor.Legion.Routers.Common;
using jalriNor.UI;

namespace jalriNor.Legion.Routers.Common
{
    /// <summary>
    /// The UI stack and loading screen as the framework sees them, served by the NGUI manager.
    /// </summary>
    public class UIProvider
    {
        private readonly NGUIManager nguiManager;

        public UIProvider(NGUIManager nguiManager)
        {
            this.nguiManager = nguiManager;
        }

        /// <summary>
        /// stateName is the state type's Name, as DoodleLegion.UINext passes it.
        /// </summary>
        public void Next(string stateName, object[] messages)
        {
            nguiManager.Next(stateName, messages);
        }

        public void Last()
        {
            nguiManager.Last();
        }

        public IUIState Current()
        {
            return nguiManager.CurrentState;
        }

        /// <summary>
        /// Called every frame of a scene load, then once with 1 just before OnLoadingFinish.
        /// </summary>
        public void OnLoadingProgress(float progress)
        {
            nguiManager.OnLoadingProgress(progress);
        }

        public void OnLoadingFinish()
        {
            nguiManager.OnLoadingFinish();
        }
    }
}
