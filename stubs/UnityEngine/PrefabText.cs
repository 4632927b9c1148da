// Not part of Unity: reads the plain-text prefabs and scene lists of the resources folder into asset objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// One line per object: "root/child : Type field=value ... | Type ...". Values: numbers, true/false,
    /// "strings", (x,y[,z[,w]]) for vectors, colours and rects, enum names, @path for an object of the
    /// same file (or the component of the field's type on it), [a,b] for arrays and lists, null.
    /// </summary>
    internal static class PrefabText
    {
        private static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

        internal static GameObject NewAsset(string name)
        {
            bool was = Engine.building;
            Engine.building = true;
            try { return new GameObject(name); }
            finally { Engine.building = was; }
        }

        /// <summary>Builds the file's objects out of the scene; returns the roots and all objects in file order.</summary>
        internal static List<GameObject> Parse(string file, out List<GameObject> order)
        {
            Dictionary<string, GameObject> byPath = new Dictionary<string, GameObject>();
            List<GameObject> roots = new List<GameObject>();
            List<GameObject> objs = new List<GameObject>();
            List<Action> assignments = new List<Action>();
            string[] lines = File.ReadAllLines(file);
            for (int n = 0; n < lines.Length; n++)
            {
                string line = lines[n].Trim();
                if (line.Length == 0 || line.StartsWith("#")) { continue; }
                string where = Path.GetFileName(file) + ":" + (n + 1);
                int colon = line.IndexOf(':');
                string path = (colon < 0 ? line : line.Substring(0, colon)).Trim().Trim('/');
                GameObject go = GetOrCreate(path, byPath, roots, objs);
                if (colon < 0) { continue; }
                foreach (string part in Split(line.Substring(colon + 1), '|'))
                {
                    List<string> tokens = Split(part, ' ');
                    if (tokens.Count == 0) { continue; }
                    object target = tokens[0] == "GameObject" ? go : tokens[0] == "Transform" ? go.transform : (object)AddComponent(go, tokens[0], where);
                    for (int i = 1; i < tokens.Count; i++)
                    {
                        int eq = tokens[i].IndexOf('=');
                        if (eq < 0) { throw new FormatException(where + ": expected field=value, got " + tokens[i]); }
                        string member = tokens[i].Substring(0, eq), text = tokens[i].Substring(eq + 1);
                        assignments.Add(() => Assign(target, member, text, byPath, where));
                    }
                }
            }
            foreach (Action assign in assignments) { assign(); }
            order = objs;
            return roots;
        }

        private static GameObject GetOrCreate(string path, Dictionary<string, GameObject> byPath, List<GameObject> roots, List<GameObject> objs)
        {
            GameObject go;
            if (byPath.TryGetValue(path, out go)) { return go; }
            int slash = path.LastIndexOf('/');
            GameObject parent = slash < 0 ? null : GetOrCreate(path.Substring(0, slash), byPath, roots, objs);
            go = NewAsset(slash < 0 ? path : path.Substring(slash + 1));
            if (parent == null) { roots.Add(go); } else { go.transform.SetParentRaw(parent.transform); }
            byPath[path] = go;
            objs.Add(go);
            return go;
        }

        private static Component AddComponent(GameObject go, string typeName, string where)
        {
            Type type = FindType(typeName);
            if (type == null) { throw new FormatException(where + ": no component type " + typeName); }
            foreach (Component c in go.components) { if (c.GetType() == type) { return c; } }
            return go.AddComponent(type);
        }

        /// <summary>A Component type by simple (or full) name in UnityEngine or Assembly-CSharp.</summary>
        private static Type FindType(string name)
        {
            lock (types)
            {
                Type found;
                if (types.TryGetValue(name, out found)) { return found; }
                List<Assembly> assemblies = new List<Assembly> { typeof(Component).Assembly };
                try { assemblies.Add(Assembly.Load("Assembly-CSharp")); } catch (FileNotFoundException) { }
                foreach (Assembly a in assemblies)
                {
                    foreach (Type t in a.GetTypes())
                    {
                        if ((t.Name == name || t.FullName == name) && !t.IsGenericTypeDefinition && typeof(Component).IsAssignableFrom(t)) { found = t; }
                    }
                }
                types[name] = found;
                return found;
            }
        }

        private static void Assign(object target, string member, string text, Dictionary<string, GameObject> byPath, string where)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
                FieldInfo f = t.GetField(member, flags);
                if (f != null) { f.SetValue(target, Convert(text, f.FieldType, byPath, where)); return; }
                PropertyInfo p = t.GetProperty(member, flags);
                if (p != null && p.GetSetMethod(true) != null) { p.SetValue(target, Convert(text, p.PropertyType, byPath, where)); return; }
            }
            throw new FormatException(where + ": no field or property " + member + " on " + target.GetType().Name);
        }

        private static object Convert(string text, Type type, Dictionary<string, GameObject> byPath, string where)
        {
            if (text == "null") { return null; }
            if (text.StartsWith("@"))
            {
                GameObject go;
                if (!byPath.TryGetValue(text.Substring(1).Trim('/'), out go)) { throw new FormatException(where + ": no object at " + text); }
                return type.IsAssignableFrom(typeof(GameObject)) ? go : (object)go.GetComponent(type);
            }
            if (type.IsArray || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)))
            {
                Type element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                List<string> items = Split(text.Substring(1, text.Length - 2), ',');
                IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element));
                foreach (string item in items) { list.Add(Convert(item, element, byPath, where)); }
                if (!type.IsArray) { return list; }
                Array array = Array.CreateInstance(element, list.Count);
                list.CopyTo(array, 0);
                return array;
            }
            if (text.StartsWith("\"")) { return Unquote(text); }
            if (type.IsEnum) { return Enum.Parse(type, text, true); }
            if (type == typeof(Vector2) || type == typeof(Vector3) || type == typeof(Color) || type == typeof(Rect))
            {
                List<string> parts = Split(text.Trim('(', ')'), ',');
                float[] v = new float[4];
                for (int i = 0; i < parts.Count && i < 4; i++) { v[i] = float.Parse(parts[i], CultureInfo.InvariantCulture); }
                if (type == typeof(Vector2)) { return new Vector2(v[0], v[1]); }
                if (type == typeof(Vector3)) { return new Vector3(v[0], v[1], v[2]); }
                if (type == typeof(Rect)) { return new Rect(v[0], v[1], v[2], v[3]); }
                return new Color(v[0], v[1], v[2], parts.Count > 3 ? v[3] : 1f);
            }
            return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        private static string Unquote(string text)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 1; i < text.Length - 1; i++)
            {
                char c = text[i];
                if (c == '\\' && i + 1 < text.Length - 1) { c = text[++i] == 'n' ? '\n' : text[i]; }
                sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>Splits at the separator outside "quotes", (parentheses) and [brackets]; drops empty pieces.</summary>
        private static List<string> Split(string text, char separator)
        {
            List<string> parts = new List<string>();
            StringBuilder sb = new StringBuilder();
            int depth = 0;
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quoted && c == '\\' && i + 1 < text.Length) { sb.Append(c).Append(text[++i]); continue; }
                if (c == '"') { quoted = !quoted; }
                else if (!quoted && (c == '(' || c == '[')) { depth++; }
                else if (!quoted && (c == ')' || c == ']')) { depth--; }
                bool split = !quoted && depth == 0 && (separator == ' ' ? char.IsWhiteSpace(c) : c == separator);
                if (split)
                {
                    if (sb.ToString().Trim().Length > 0) { parts.Add(sb.ToString().Trim()); }
                    sb.Clear();
                }
                else { sb.Append(c); }
            }
            if (sb.ToString().Trim().Length > 0) { parts.Add(sb.ToString().Trim()); }
            return parts;
        }
    }
}
