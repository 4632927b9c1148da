/*
 * Makes a deep copy by reflection: Clone copies arrays element by element and other objects field
 * by field up through their base types. One reference-keyed map of originals to copies is passed
 * through the whole walk, so shared and cyclic references resolve to a single copy.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace jalriNor.Cs
{
    public static class ClassHelper
    {
        /// <summary>
        /// Copies obj and, field by field, every object and array it reaches; strings, delegates
        /// and engine objects are shared. An object reached twice is copied once.
        /// </summary>
        public static T DeepClone<T>(T obj)
        {
            return (T)Clone(obj, new Dictionary<object, object>(ReferenceEqualityComparer.Instance));
        }

        private static object Clone(object obj, Dictionary<object, object> clones)
        {
            if (obj == null || obj is string || obj is Delegate || obj is UnityEngine.Object || obj.GetType().IsPrimitive || obj.GetType().IsEnum)
            {
                return obj;
            }
            object clone;
            if (clones.TryGetValue(obj, out clone))
            {
                return clone;
            }
            Array array = obj as Array;
            if (array != null)
            {
                Array arrayClone = (Array)array.Clone();
                // The copy is recorded before its elements are cloned, so an array that holds
                // itself gets its own copy back instead of recursing without end.
                clones[obj] = arrayClone;
                for (int i = 0; i < array.Length; i++)
                {
                    arrayClone.SetValue(Clone(array.GetValue(i), clones), i);
                }
                return arrayClone;
            }
            // MemberwiseClone is protected, so it is reached through reflection; its shallow copy
            // then has each field overwritten with a cloned value.
            clone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(obj, null);
            clones[obj] = clone;
            for (Type type = obj.GetType(); type != null; type = type.BaseType)
            {
                // DeclaredOnly together with the BaseType loop also reaches the private fields of
                // base classes, which GetFields on the derived type alone would not return.
                foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    field.SetValue(clone, Clone(field.GetValue(obj), clones));
                }
            }
            return clone;
        }
    }
}
