// Stand-in for UnityEngine.Application (Unity 4.x API) on a desktop; the folders are set by Engine.Start.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Application
    {
        public static string persistentDataPath { get; internal set; }
        public static string dataPath { get; internal set; }
        public static bool isPlaying { get; internal set; }
        public static string loadedLevelName { get; internal set; }

        public static void LoadLevel(string name) { Engine.LoadScene(name); }

        /// <summary>Loads the scene on the next frame.</summary>
        public static AsyncOperation LoadLevelAsync(string name)
        {
            AsyncOperation op = new AsyncOperation(name);
            Engine.pendingLoads.Add(op);
            return op;
        }

        public static void Quit()
        {
            Console.WriteLine("[Application] Quit");
            Engine.QuitRequested = true;
        }
    }
}
