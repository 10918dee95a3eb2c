/*
 * Keeps a list of cross-fade lengths for pairs of animation clips. The list is loaded from the
 * "AnimationBlend" config registered with the base class and can be written back to an XML file
 * with the same Data/Line/from/to/length layout. The editing methods find entries by their from/to
 * pair. GetLength falls back to GlobalConst.CROSS_FADE_LENGTH when either name is empty or the
 * pair has no entry. Reading clears the list first, so edits not yet written out are lost on
 * reload.
 */
using System;
using System.Collections.Generic;
using System.Xml;

public class AnimationBlendConfig : ConfigBase
{
    public class Item
    {
        public string fromClip = string.Empty;
        public string toClip = string.Empty;
        public IM.Number length = GlobalConst.CROSS_FADE_LENGTH;
    }
    List<Item> m_configs = new List<Item>();

    public AnimationBlendConfig()
    {
        RegisterFile("AnimationBlend", new Action<string>(ReadConfig));
    }

    public void ReadConfig(string text)
    {
        // Clearing first makes a reload replace the list rather than append to it; if the document
        // fails to load, the list stays empty.
        m_configs.Clear();

        XmlDocument doc = CommonFunction.LoadXmlConfig("AnimationBlend", text);
        if (doc == null)
        {
            return;
        }

        XmlNodeList nodeList = doc.SelectSingleNode("Data").ChildNodes;
        foreach (XmlElement linkNode in nodeList)
        {
            // 如果节点被注释掉，则忽略
            if (CommonFunction.IsCommented(linkNode))
                continue;

            // Each element needs from, to and length children. Items are appended in file order
            // and duplicate pairs are kept, in which case every lookup finds the first one.
            Item item = new Item();
            item.fromClip = linkNode.SelectSingleNode("from").InnerText;
            item.toClip = linkNode.SelectSingleNode("to").InnerText;
            item.length = IM.Number.Parse(linkNode.SelectSingleNode("length").InnerText);

            m_configs.Add(item);
        }
    }

    public void WriteConfig(string path)
    {
        XmlDocument xmlDoc = new XmlDocument();

        XmlElement rootNode = xmlDoc.CreateElement("Data");
        xmlDoc.AppendChild(rootNode);

        // The Count attribute records the number of Line elements; ReadConfig does not read it
        // back.
        XmlAttribute cntAttr = xmlDoc.CreateAttribute("Count");
        cntAttr.InnerText = m_configs.Count.ToString();
        rootNode.Attributes.Append(cntAttr);

        for (int i = 0; i != m_configs.Count; i++)
        {
            Item item = m_configs[i];

            XmlElement lineNode = xmlDoc.CreateElement("Line");
            rootNode.AppendChild(lineNode);

            XmlElement keyNode = xmlDoc.CreateElement("from");
            keyNode.InnerText = item.fromClip;
            lineNode.AppendChild(keyNode);

            XmlElement keyNode2 = xmlDoc.CreateElement("to");
            keyNode2.InnerText = item.toClip;
            lineNode.AppendChild(keyNode2);

            XmlElement keyNode3 = xmlDoc.CreateElement("length");
            keyNode3.InnerText = item.length.ToString();
            lineNode.AppendChild(keyNode3);
        }

        xmlDoc.Save(path);
    }

    private void ReadConfig_txt(string text)
    {
    }
    public void SetBlendLength(string fromClip, string toClip, IM.Number length)
    {
        // Updates the first item that matches the pair or appends a new one, so after the call
        // GetLength for this pair returns the given length.
        Item config = m_configs.Find(item =>
        {
            return fromClip == item.fromClip && toClip == item.toClip;
        });

        if (config == null)
        {
            config = new Item();
            config.fromClip = fromClip;
            config.toClip = toClip;
            m_configs.Add(config);
        }

        config.length = length;
    }
    public IM.Number GetLength(string fromClip, string toClip)
    {
        // For example, GetLength("", "run") returns the default without searching the list.
        if (fromClip.Length == 0 || toClip.Length == 0)
        {
            return GlobalConst.CROSS_FADE_LENGTH;
        }

        Item config = m_configs.Find(item =>
        {
            return fromClip == item.fromClip && toClip == item.toClip;
        });

        if (config == null)
        {
            return GlobalConst.CROSS_FADE_LENGTH;
        }

        return config.length;
    }

    public int GetCount()
    {
        return m_configs.Count;
    }
    public Item GetAnimBlendItemByIdx(int idx)
    {
        // An index at or past the count returns null instead of throwing.
        if (idx >= m_configs.Count)
            return null;
        return m_configs[idx];
    }
    public bool AddNewItem(Item inItem)
    {
        Item config = m_configs.Find(item =>
        {
            return (inItem.fromClip == item.fromClip && inItem.toClip == item.toClip);
        });
        // Returns false and leaves the list unchanged when the pair already exists; otherwise it
        // stores the passed object itself, so later changes to it show in the list.
        if (config != null)
            return false;
        
        m_configs.Add(inItem);
        return true;
    }
    public void RemoveItem(Item inItem)
    {
        // Matching is by clip names rather than by reference, so a different Item with the same
        // pair removes the stored one; only the first match is removed.
        Item config = m_configs.Find(item =>
        {
            return (inItem.fromClip == item.fromClip && inItem.toClip == item.toClip);
        });

        if (config != null)
            m_configs.Remove(config);
    }
    public void RemoveAllItem()
    {
        m_configs.Clear();
    }
}
