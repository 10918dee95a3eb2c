using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Xml;

public static class XMLUtility
{
    /// <summary>
    /// Rows of an XML table (every child of &lt;Data&gt; that is not switched off) as items keyed
    /// by ID: each child element fills the public field of its name, converted to the field's
    /// type; elements without a field are ignored.
    /// </summary>
    public static Dictionary<uint, T> LoadXml<T>(string name, string text) where T : ItemBase, new()
    {
        Dictionary<uint, T> items = new Dictionary<uint, T>();
        XmlDocument doc = CommonFunction.LoadXmlConfig(name, text);
        XmlNode data = doc.SelectSingleNode("Data");
        if (data == null)
        {
            return items;
        }

        foreach (XmlNode row in data.ChildNodes)
        {
            if (row.NodeType != XmlNodeType.Element || CommonFunction.IsCommented(row))
            {
                continue;
            }

            T item = new T();
            foreach (XmlNode cell in row.ChildNodes)
            {
                FieldInfo field = typeof(T).GetField(cell.Name, BindingFlags.Public | BindingFlags.Instance);
                if (field == null || cell.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
                string value = cell.InnerText;
                if (field.FieldType == typeof(string))
                {
                    field.SetValue(item, value);
                }
                else if (field.FieldType.IsEnum)
                {
                    field.SetValue(item, Enum.Parse(field.FieldType, value));
                }
                else if (value != string.Empty)
                {
                    field.SetValue(item, Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture));
                }
            }
            items[(uint)item.ID] = item;
        }
        return items;
    }
}
