/*
 * Writes a list of files to an NZB-style XML file. A declaration, a document type and a comment
 * come first, then one root element with a file element for each selected file. Each file element
 * has three attributes taken from its date, poster and file name, a groups element with one
 * child per group, and a segments element with one child per segment. The whole document is built
 * in memory and saved in one step at the end.
 */
using System.Collections.Generic;
using System.Xml;

internal sealed class NzbWriter {
	public NzbWriter() {
	}

	public void ExportQueueToXml(List<NzbFileInfo> files, bool withRecoveryFiles, string path) {
		XmlDocument document = new XmlDocument();
		XmlDeclaration declaration = document.CreateXmlDeclaration(StringResolver.ResolveString(838241801), StringResolver.ResolveString(838241815), null);
		XmlDocumentType documentType = document.CreateDocumentType(StringResolver.ResolveString(838241830), StringResolver.ResolveString(838241836), StringResolver.ResolveString(838242002), null);
		XmlComment comment = document.CreateComment(StringResolver.ResolveString(838241921));
		document.AppendChild(declaration);
		document.AppendChild(documentType);
		document.AppendChild(comment);

		XmlNode root = document.CreateNode(XmlNodeType.Element, StringResolver.ResolveString(838241830), StringResolver.ResolveString(838242139));
		foreach (NzbFileInfo file in files) {
			// Only files whose HasRecoveryFiles equals withRecoveryFiles are written, so one call
			// covers either the files with recovery files or those without. An empty selection
			// still saves the root element.
			if (file.HasRecoveryFiles == withRecoveryFiles) {
				XmlNode fileNode = document.CreateNode(XmlNodeType.Element, StringResolver.ResolveString(838242049), root.NamespaceURI);
				XmlAttribute attribute = document.CreateAttribute(StringResolver.ResolveString(838242062));
				attribute.InnerText = file.Date;
				fileNode.Attributes.Append(attribute);
				attribute = document.CreateAttribute(StringResolver.ResolveString(838242073));
				attribute.InnerText = file.Poster;
				fileNode.Attributes.Append(attribute);
				attribute = document.CreateAttribute(StringResolver.ResolveString(838242086));
				attribute.InnerText = file.FileName;
				fileNode.Attributes.Append(attribute);

				XmlNode groupsNode = document.CreateNode(XmlNodeType.Element, StringResolver.ResolveString(838242096), string.Empty);
				foreach (string group in file.Groups) {
					XmlNode groupNode = document.CreateNode(XmlNodeType.Element, StringResolver.ResolveString(838242243), string.Empty);
					groupNode.InnerText = group;
					groupsNode.AppendChild(groupNode);
				}

				XmlNode segmentsNode = document.CreateNode(XmlNodeType.Element, StringResolver.ResolveString(838242255), string.Empty);
				foreach (SyncNodeState segment in file.Segments) {
					XmlNode segmentNode = document.CreateNode(XmlNodeType.Element, StringResolver.ResolveString(838242264), string.Empty);
					// The segment's MessageId becomes the element text, and its NumberText and ByteCount
					// are stored as attributes. Example: a segment of 500000 bytes gets the attribute
					// text 500000.
					segmentNode.InnerText = segment.MessageId;
					attribute = document.CreateAttribute(StringResolver.ResolveString(838242282));
					attribute.InnerText = segment.NumberText;
					segmentNode.Attributes.Append(attribute);
					attribute = document.CreateAttribute(StringResolver.ResolveString(838242293));
					attribute.InnerText = segment.ByteCount.ToString();
					segmentNode.Attributes.Append(attribute);
					segmentsNode.AppendChild(segmentNode);
				}

				// Groups are appended before segments, which fixes that order in the output.
				fileNode.AppendChild(groupsNode);
				fileNode.AppendChild(segmentsNode);
				root.AppendChild(fileNode);
			}
		}
		document.AppendChild(root);

		// Save replaces any existing file at path.
		document.Save(path);
	}
}
