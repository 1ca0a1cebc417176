/*
 * Loads an NZB XML document and returns one NzbFileInfo per file element, in document order with
 * Index counting from 0. Each entry's subject, date, poster, groups and segments are copied, then
 * every file's segments are sorted by number. Any load or parse failure reaches the caller as an
 * exception.
 */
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
            // With no resolver, external DTDs and entities referenced by the document are not
            // fetched.
            document.XmlResolver = null;
            document.Load(fileName);
            System.Collections.Generic.List<NzbFileInfo> list = new System.Collections.Generic.List<NzbFileInfo>(200);
            System.Xml.XmlNodeList fileNodes = document.GetElementsByTagName("file");
            NzbFileInfo item = new NzbFileInfo();
            item.Index = index++;
            foreach (System.Xml.XmlNode fileNode in fileNodes)
            {
                // A missing subject, date or poster attribute makes the indexer return null, so
                // reading InnerText throws.
                item.FileName = fileNode.Attributes["subject"].InnerText;
                item.Date = fileNode.Attributes["date"].InnerText;
                item.Poster = fileNode.Attributes["poster"].InnerText;
                Match match = Regex.Match(item.FileName, "\"([a-zA-Z\\.]+@[a-zA-Z\\.]+)\"");
                if (match.Success)
                {
                    item.FileName = match.Groups[1].Value;
                }
                // The lower-cased name must contain the fixed marker after its first character,
                // since a match at position 0 returns 0 and fails this test.
                if (item.FileName.ToLower().IndexOf("<yencbb@cyberdude.com>") > 0)
                {
                    item.HasRecoveryFiles = true;
                }
                foreach (System.Xml.XmlNode childNode in fileNode.ChildNodes)
                {
                    if (childNode.Name == "groups")
                    {
                        foreach (System.Xml.XmlNode groupNode in childNode.ChildNodes)
                        {
                            item.Groups.Add(groupNode.InnerText);
                        }
                    }
                    if (childNode.Name == "segments")
                    {
                        foreach (System.Xml.XmlNode segmentNode in childNode.ChildNodes)
                        {
                            int number = 0;
                            // An unparseable number leaves 0, so such segments sort first. The
                            // bytes attribute, by contrast, is parsed strictly and throws on bad
                            // text.
                            int.TryParse(segmentNode.Attributes["number"].InnerText, out number);
                            item.Segments.Add(new SyncNodeState { MessageId = segmentNode.InnerText, IsFound = false, ByteCount = int.Parse(segmentNode.Attributes["bytes"].InnerText), NumberText = segmentNode.Attributes["number"].InnerText, Number = number });
                        }
                    }
                }
                list.Add(item);
                // A fresh object after each add keeps every entry separate; the object prepared
                // after the last file is never added.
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
