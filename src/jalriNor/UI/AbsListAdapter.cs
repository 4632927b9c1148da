using System;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.UI;

namespace jalriNor.UI
{
    /// <summary>
    /// A list shown as rows under GetTransform(): its first child is the row template, kept
    /// inactive; Reset makes a row per item from it and fills each through ResetView.
    /// </summary>
    public abstract class AbsListAdapter<T> : MonoBehaviour
    {
        private readonly List<GameObject> views = new List<GameObject>();

        public List<T> Items { get; set; }

        public List<GameObject> Views
        {
            get { return views; }
        }

        public T GetItem(int index)
        {
            return Items[index];
        }

        public int GetItemCount()
        {
            return Items.Count;
        }

        public GameObject GetView(int index)
        {
            return views[index];
        }

        /// <summary>
        /// The component on the object at path below the row ("" is the row).
        /// </summary>
        public TComp GetChild<TComp>(GameObject view, string path) where TComp : Component
        {
            return (path.Length == 0 ? view.transform : view.transform.Find(path)).GetComponent<TComp>();
        }

        /// <summary>
        /// Rows are kept and reused; one is added per item beyond them, named after the template
        /// with its index, and the rows beyond the items are hidden.
        /// </summary>
        public virtual void Reset()
        {
            Transform root = GetTransform();
            GameObject template = root.GetChild(0).gameObject;
            template.active = false;
            for (int i = 0; i < Items.Count; i++)
            {
                if (i == views.Count)
                {
                    GameObject view = (GameObject)Instantiate(template);
                    view.name = template.name + i;
                    view.transform.parent = root;
                    views.Add(view);
                }
                views[i].active = true;
                ResetView(i, views[i]);
            }
            for (int i = Items.Count; i < views.Count; i++) { views[i].active = false; }
            UITable table = root.GetComponent<UITable>();
            if (table != null) { table.repositionNow = true; }
        }

        public abstract void ResetView(int index, GameObject view);

        public virtual Transform GetTransform()
        {
            return transform;
        }
    }
}
