using System;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text.RegularExpressions;

internal sealed class NzbParser
{
    internal static System.Collections.Generic.List<NzbFileInfo> ParseNzb(string fileName)
    {
        try
        {
            int index = 0;
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            document.XmlResolver = null;
            document.Load(fileName);
            System.Collections.Generic.List<NzbFileInfo> list = new System.Collections.Generic.List<NzbFileInfo>(200);
            System.Xml.XmlNodeList elementsByTagName = document.GetElementsByTagName("file");
            NzbFileInfo item = new NzbFileInfo();
            item.Index = index++;
            foreach (System.Xml.XmlNode node in elementsByTagName)
            {
                item.FileName = node.Attributes["subject"].InnerText;
                item.Date = node.Attributes["date"].InnerText;
                item.Poster = node.Attributes["poster"].InnerText;
                Match match = Regex.Match(item.FileName, "\"([a-zA-Z\\.]+@[a-zA-Z\\.]+)\"");
                if (match.Success)
                {
                    item.FileName = match.Groups[1].Value;
                }
                if (item.FileName.ToLower().IndexOf("<yencbb@cyberdude.com>") > 0)
                {
                    item.HasRecoveryFiles = true;
                }
                foreach (System.Xml.XmlNode node2 in node.ChildNodes)
                {
                    if (node2.Name == "groups")
                    {
                        foreach (System.Xml.XmlNode node3 in node2.ChildNodes)
                        {
                            item.Groups.Add(node3.InnerText);
                        }
                    }
                    if (node2.Name == "segments")
                    {
                        foreach (System.Xml.XmlNode node4 in node2.ChildNodes)
                        {
                            int result = 0;
                            int.TryParse(node4.Attributes["number"].InnerText, out result);
                            item.Segments.Add(new SyncNodeState { MessageId = node4.InnerText, IsFound = false, ByteCount = int.Parse(node4.Attributes["bytes"].InnerText), NumberText = node4.Attributes["number"].InnerText, Number = result });
                        }
                    }
                }
                list.Add(item);
                item = new NzbFileInfo();
                item.Index = index++;
            }
            EntryOrderComparer comparer = new EntryOrderComparer();
            foreach (NzbFileInfo file in list)
            {
                file.Segments.Sort(comparer);
            }
            return list;
        }
        catch (System.Exception)
        {
            throw;
        }
    }

    internal static string LastError = string.Empty;
}
