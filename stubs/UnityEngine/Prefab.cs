// Stand-in for the Unity editor's prefab data: Resources/<path>.prefab lists, one object a line, the components a
// prefab's objects carry and their set values ("child/path<TAB>Component<TAB>Component:field=value,field=value";
// "." is the root; a Vector3 value is "x y z"; a value that refers to an object of the prefab, or to one of its
// components, is the object's path, a list of them the paths apart by spaces; a "tag=Name" cell tags the object).
// The rest of the prefab is blank, made when first asked for, as for art with no file.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    internal static class Prefab
    {
        // The prefab asset at path, or null when it has no file.
        internal static GameObject Load(string path)
        {
            string file = Path.Combine(Resources.Root, path + ".prefab");
            if (!File.Exists(file)) return null;
            GameObject root = Resources.Placeholder(Path.GetFileName(path));
            // Built under an inactive holder, so the asset's components are not woken: only its instances are.
            GameObject holder = new GameObject("prefab");
            holder.SetActive(false);
            root.transform.SetParent(holder.transform, false);
            foreach (string line in File.ReadAllLines(file))
            {
                if (line.Trim().Length == 0 || line.StartsWith("#")) continue;
                string[] cells = line.Split('\t');
                Transform t = cells[0] == "." ? root.transform : root.transform.Find(cells[0]);
                for (int i = 1; i < cells.Length; i++)
                {
                    string cell = cells[i].Trim();
                    if (cell.StartsWith("tag=")) t.gameObject.tag = cell.Substring(4);
                    else AddComponent(t.gameObject, cell, root.transform);
                }
            }
            root.transform.SetParent(null, false);
            Object.DestroyImmediate(holder);
            Unregister(root.transform);
            return root;
        }

        // An asset is not in the scene: its objects are found only on its copies.
        static void Unregister(Transform t)
        {
            UnityPlayer.Unregister(t.gameObject);
            foreach (Transform child in t) Unregister(child);
        }

        static void AddComponent(GameObject go, string spec, Transform root)
        {
            int colon = spec.IndexOf(':');
            string typeName = colon < 0 ? spec : spec.Substring(0, colon);
            Type type = null;
            foreach (Type t in typeof(Prefab).Assembly.GetTypes()) if (t.Name == typeName) { type = t; break; }
            if (type == null) throw new ArgumentException("no component named " + typeName);
            Component c = go.GetComponent(type) ?? go.AddComponent(type);
            if (colon < 0) return;
            foreach (string pair in spec.Substring(colon + 1).Split(','))
            {
                int eq = pair.IndexOf('=');
                string member = pair.Substring(0, eq).Trim(), text = pair.Substring(eq + 1);
                FieldInfo f = type.GetField(member, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (f != null) { f.SetValue(c, Convert(text, f.FieldType, root)); continue; }
                PropertyInfo p = type.GetProperty(member, BindingFlags.Public | BindingFlags.Instance);
                if (p == null) throw new ArgumentException(typeName + " has no member " + member);
                p.SetValue(c, Convert(text, p.PropertyType, root), null);
            }
        }

        static object Convert(string text, Type type, Transform root)
        {
            if (type.IsEnum) return Enum.Parse(type, text);
            if (type == typeof(GameObject))
            {
                return root.Find(text).gameObject;
            }
            if (typeof(Component).IsAssignableFrom(type))
            {
                return root.Find(text).GetComponent(type);
            }
            if (typeof(IList).IsAssignableFrom(type) && type.IsGenericType)
            {
                IList list = (IList)Activator.CreateInstance(type);
                foreach (string item in text.Split(' '))
                {
                    list.Add(Convert(item, type.GetGenericArguments()[0], root));
                }
                return list;
            }
            if (type == typeof(Vector3))
            {
                string[] xyz = text.Split(' ');
                return new Vector3(float.Parse(xyz[0], CultureInfo.InvariantCulture), float.Parse(xyz[1], CultureInfo.InvariantCulture), float.Parse(xyz[2], CultureInfo.InvariantCulture));
            }
            return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }
}
