using System;
using UnityEngine;
using jalriNor.Legion.UI;

namespace jalriNor.Legion.UI
{
    /// <summary>
    /// One panel of a state: an instance of UIPrefab/NAME under the NGUI root, named NAME. Taps on
    /// its collider objects come to its OnClick and then to its state's.
    /// </summary>
    public class NGUICompHolder
    {
        public GameObject go;
        /// <summary>
        /// The state the holder was added to.
        /// </summary>
        public AbsNGUIState state;

        public NGUICompHolder(string prefabName)
        {
            go = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("UIPrefab/" + prefabName, typeof(GameObject)));
            go.name = prefabName;
            go.transform.parent = NGUIManager.Instance.nguiRootHolder.GetRootTransform();
        }

        public NGUICompHolder(string prefabName, Vector2 relativeOffset, Vector2 relativeSize) : this(prefabName)
        {
            UIAnchor anchor = go.GetComponent<UIAnchor>();
            if (anchor != null) { anchor.relativeOffset = relativeOffset; }
            UIStretch stretch = go.GetComponent<UIStretch>();
            if (stretch != null) { stretch.relativeSize = relativeSize; }
        }

        /// <summary>
        /// The component on the object at path below the panel's root ("" is the root).
        /// </summary>
        public T GetComponent<T>(string path) where T : Component
        {
            return GetChild(path).GetComponent<T>();
        }

        public GameObject GetChild(string path)
        {
            return path.Length == 0 ? go : go.transform.Find(path).gameObject;
        }

        /// <summary>
        /// Routes the taps of every collider object of the panel, inactive ones too, to this holder.
        /// </summary>
        public virtual void Init()
        {
            foreach (Collider collider in go.GetComponentsInChildren<Collider>(true))
            {
                NGUIClick click = collider.GetComponent<NGUIClick>() ?? collider.gameObject.AddComponent<NGUIClick>();
                click.holder = this;
            }
        }

        public virtual void Reset(params object[] messages)
        {
        }

        public virtual void Destroy()
        {
            UnityEngine.Object.Destroy(go);
        }

        public virtual void OnClick(GameObject go)
        {
        }
    }
}
