/*
 * Writes a DrawObjectCollection as an indented XML document: a doc element carrying name, width
 * and height, then a members element holding each object's WriteXml output, in the layout that
 * DrawReader reads back.
 */
using System;
using System.Xml;
using Draw.Core;

namespace DrawIO
{
	[CLSCompliant(true)]
	public class DrawWriter : IDisposable
	{
		private System.Xml.XmlTextWriter writer;

		public DrawWriter(string filePath)
		{
			writer = new System.Xml.XmlTextWriter(filePath, System.Text.Encoding.Default);
			writer.Formatting = System.Xml.Formatting.Indented; //들여쓰기 설정
		}

		public void Write(DrawObjectCollection list)
		{
			writer.WriteStartDocument();
			
			//Size
			writer.WriteStartElement("doc");
			writer.WriteAttributeString("name", list.Name );
			writer.WriteAttributeString("width", list.Size.Width.ToString());
			writer.WriteAttributeString("height", list.Size.Height.ToString());

			//item
			writer.WriteStartElement("members");
			foreach(DrawObject obj in list)
			{
				obj.WriteXml(writer);
			}

			// The first end element closes members and the second closes doc; WriteEndDocument
			// then closes any element still open.
			writer.WriteEndElement();

			writer.WriteEndElement();
			writer.WriteEndDocument();
			writer.Flush();
		}

		public void Dispose()
		{
			// Closing the writer flushes it and releases the file.
			this.writer.Close();
		}
	}
}
