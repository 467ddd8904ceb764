/*
 * Loads a file written by DrawWriter into a DrawObjectCollection. The second top-level node
 * supplies name and size, and each element under members is created through DrawObjectFactory and
 * filled by ReadXml. Child links are resolved only after all objects exist. Any error apart from a
 * failed creation of a single object is rethrown as one Exception with the cause inside.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Draw.Core;

namespace DrawIO
{
	[CLSCompliant(true)]
	public class DrawReader
	{
		private XmlDocument doc;

		public DrawReader(string filePath)
		{
			this.doc = new XmlDocument();
			// With no resolver, external references in the file are not fetched while loading.
			doc.XmlResolver = null;
			doc.Load(filePath);
		}

		public DrawObjectCollection Read()
		{
			DrawObjectCollection col = new DrawObjectCollection();

			try
			{
			if (doc.HasChildNodes && doc.ChildNodes.Count> 1)
			{
				// Index 1 skips the XML declaration that DrawWriter writes first.
				XmlNode node = doc.ChildNodes[1];
				col.Name = node.Attributes["name"].Value;
				col.Size = new Size(int.Parse(node.Attributes["width"].Value), 
					int.Parse(node.Attributes["height"].Value) );

				XmlNodeList nodes = doc.LastChild["members"].ChildNodes;

				ArrayList childKeys = new ArrayList();

				Draw.Core.Counter.ObjectCounter.Init();
				
				DrawObject obj;
				string info;
				foreach(XmlNode node1 in nodes)
				{
					obj = null;
					try
					{
						// If creation fails, a message box names the member, which is then
						// skipped, and reading continues with the next element.
						obj = DrawObjectFactory.Create(node1.Attributes["assembly"].Value, node1.Attributes["type"].Value);
					}
					catch
					{
						info = string.Format("name : {0}, assembly:{1}, typeName:{2}", node1.Attributes["name"].Value, node1.Attributes["assembly"].Value, node1.Attributes["type"].Value);
						MessageBox.Show(
							string.Format("다음 객체를 생성하는 동안 문제가 발생 했습니다.\r\n{0}", info),
							"오류", 
							MessageBoxButtons.OK, 
							MessageBoxIcon.Error);
					}
					if (obj != null)
					{
						obj.ReadXml(node1.Attributes);
						obj.Index = int.Parse(node1.Attributes["index"].Value);
						col.Add(obj);
						// One entry is added per object added to col, which keeps childKeys[i]
						// aligned with col[i].
						childKeys.Add( node1.Attributes["childKey"] == null ? null : node1.Attributes["childKey"].Value);
					}
				}

				{
					object key;
					// This runs after the loop because a child may appear later in the file than
					// the object that links to it.
					for(int i=0; i<col.Count; i++)
					{
						key = childKeys[i];
						if ( (key != null) && (col[i] is Draw.Core.IConnectable) )
						{ 
							(col[i] as Draw.Core.IConnectable).Child = col.GetObjectByIndex(Convert.ToInt32(key));
						}
					}
					childKeys.Clear();

					// Indices 3, 7 and 5 pass 7 to the counter; an empty members list passes 0.
					int maxIndex = 0;
					foreach(DrawObject item in col)
					{
						if (maxIndex < item.Index)
						{
							maxIndex = item.Index;
						}
					}
					Draw.Core.Counter.ObjectCounter.SetStaticCount(maxIndex);
				}
			}
			}
			catch (Exception err)
			{
				throw new Exception("파일을 읽어 들이는데 예외가 발생 하였습니다.\r\n개발자와 상의 하십시오.", err);
			}
			return col;
		}
	}
}
