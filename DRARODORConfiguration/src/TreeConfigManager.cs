using System;
using DRARODOR;
using DRARODOR.IO;
using System.Text;

namespace DRARODOR.Configuration
{

	public class TreeConfigManager
	{
		private TreeNode node;
		
		public TreeConfigManager()
		{
			// Every tree starts from a TopNode root named "Header".
			this.node = new TreeNode(new TopNode());
		}

		/// <summary>
		/// Writes the configuration to file.
		/// </summary>
		/// <param name="filePath"></param>
		public void Write(string filePath)
		{
			TextStreamWriter writer = new DRARODOR.IO.StreamWriter(filePath);
			writer.Write(node.ToString());
		}

		/// <summary>
		/// Reads the configuration from file.
		/// </summary>
		/// <param name="filePath"></param>
		public void Read(string filePath)
		{
			TextStreamReader reader = new DRARODOR.IO.StreamReader(filePath);
			reader.ReadLines();
		}
		
		public TreeNode Node
		{
			get { return node; }
		}
	}

	/// <summary>
	/// Top node in tree configuration.
	/// </summary>
	class TopNode : INode
	{
		#region INode Members

		public override string ToString()
		{
			return "Header";
		}

		public string Name
		{
			get { return this.ToString(); }
		}

		public void Parse(string[] lines)
		{			
		}
		#endregion
	}

	/// <summary>
	/// Represents node in tree configuration.
	/// </summary>
	public class TreeNode
	{
		private TreeNode parent;
		private TreeNodeCollection child;
		private INode value;
        
		public TreeNode(INode item)
		{
			this.value = item;
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			// The root prints as "Name=HeaderValue=Header", with no separator between the parts.
			sb.Append("Name=");
			sb.Append(this.Name);		
			sb.Append("Value=");
			sb.Append(value);
			if(parent != null)
			{
				sb.Append("Parent");
				sb.Append(parent.Name);	
			}

			sb.Append(Environment.NewLine);
			// Reads the field rather than Child so printing does not create an empty collection.
			if(child != null)
			{				
				sb.Append(child);
			}

			return sb.ToString();
		}

		#region Properties
		public TreeNode this[int index]
		{
			get{ return child[index]; }
		}

		public TreeNode this[string name]
		{
			get{ return child[name]; }
		}

		/// <summary>
		/// Gets or sets the node parent.
		/// </summary>
		public TreeNode Parent
		{
			get{ return parent; }
			set { parent = value; }
		}

		/// <summary>
		/// Gets or sets the node children
		/// </summary>
		public TreeNodeCollection Child
		{
			get
			{
				if(child == null)
				{
					// Created on first access so that the new collection's owner is this node, and
					// nodes added through it get this node as Parent.
					child = new TreeNodeCollection(this);
				}

				return child; 
			}
			
			set{ child = value; }
		}

		/// <summary>
		/// Gets or sets the actual node value.
		/// </summary>
		public INode Value
		{
			get{ return value; }
		}

		public string Name
		{
			get{ return value.Name; }
		}
		#endregion
    }

	/// <summary>
	/// Represents a collection of <see cref="TreeNode"/>.
	/// </summary>
	public class TreeNodeCollection : System.Collections.CollectionBase
	{		
		private TreeNode parent;

		public TreeNodeCollection(TreeNode parent)
		{
			this.parent = parent;
		}			

		/// <summary>
		/// Adds <see cref="TreeNode"/> object to the collection.
		/// </summary>
		/// <param name="node"></param>
		public void Add(TreeNode node)
		{
			// Ownership is kept by the collection: every node added or assigned here gets this
			// collection's owner as its Parent.
			node.Parent = this.parent;
			this.List.Add(node);
		}

		/// <summary>
		/// Adds range of <see cref="TreeNode"/>s to collection.
		/// </summary>
		/// <param name="items"></param>
		public void AddRange(TreeNode[] items)
		{
			foreach(TreeNode n in items)
			{				
				n.Parent = this.parent;				
				this.List.Add(n);
			}
		}

		/// <summary>
		/// Returns the index of <see cref="TreeNode"/> in the collection.
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		public int IndexOf(TreeNode item)
		{
			return this.List.IndexOf(item);
		}

		public void Remove(TreeNode value)
		{
			this.List.Remove(value);
		}

		public bool Contains(TreeNode value)
		{
			return this.List.Contains(value);
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			foreach(TreeNode n in this.List)
			{
				sb.Append(n);
				sb.Append(Environment.NewLine);
			}

			return sb.ToString();
		}

		# region Properties
		public TreeNode this[int index]
		{
			get{ return this.List[index] as TreeNode; }
			set 
			{ 
				value.Parent = this.parent; 
				this.List[index] = value; 
			}
		}

		public TreeNode this[string key]
		{
			get
			{
				// Returns the first node whose Name matches, or null when none does.
				foreach(TreeNode n in this.List)
				{
					if(n.Name == key)
					{
						return n;
					}
				}
				return null;
			}
            set
			{
				// Replaces every node with a matching Name; when none matches, nothing is added.
				for(int i=0; i < this.List.Count; i++)
				{
					if(this[i].Name == key)
					{
						value.Parent = this.parent;
						this[i] = value;
					}							
				}
			}
		}
		#endregion
	}

	/// <summary>
	/// Represents a simple properties file parser.
	/// </summary>
	public class TextConfigManager : System.Collections.Generic.Dictionary<string, string>
	{	
		public new string this[string key]
		{
			get 
			{
				// Throws KeyNotFoundException when the key is absent; use ContainsKey first.
				return base[key].ToString();
			}
			set
			{
				// Adds a missing key and overwrites an existing one, so assigning never throws for
				// duplicates.
				if(this.ContainsKey(key) == false)
				{
					this.Add(key, value);
				}
				else
				{
					base[key] = value;
				}
			}
		}

		/// <summary>
		/// Writes the configuration to file.
		/// </summary>
		/// <param name="filePath"></param>
		public void Write(string filePath)
		{
			StringBuilder sb = new StringBuilder();
			// Merges into an existing file: its keys are kept and only cached keys are overwritten
			// or added, so values this instance never loaded survive the rewrite.
			if(System.IO.File.Exists(filePath))
			{
				TextConfigManager file = new TextConfigManager();
				file.Read(filePath);

				//copy over cached values
				foreach(System.Collections.Generic.KeyValuePair<string,string> pair in this)
				{
					// Cached values win over values already in the file.
					file[pair.Key] = pair.Value;
				}				
				
				foreach(System.Collections.Generic.KeyValuePair<string,string> pair in file)
				{
					sb.Append(pair.Key);
					sb.Append("=");
					sb.AppendLine(pair.Value);
				}
			}
			else
			{
				foreach(System.Collections.Generic.KeyValuePair<string,string> pair in this)
				{
					sb.Append(pair.Key);
					sb.Append("=");
					sb.AppendLine(pair.Value);
				}
			}

            TextStreamWriter writer = new DRARODOR.IO.StreamWriter(filePath);
			writer.Write(sb.ToString());
		}

		/// <summary>
		/// Reads the configuration from file.
		/// </summary>
		/// <param name="filePath"></param>
		public void Read(string filePath)
		{
			// Clearing first makes Read replace the contents; without it a repeated key would make
			// Add throw.
			this.Clear();			

            TextStreamReader reader = new DRARODOR.IO.StreamReader(filePath);
			string[] lines = reader.ReadLines(); 
			
			//parse the properties file
			foreach(string line in lines)
			{
				if(line.Trim() == string.Empty)
				{
					continue;
				}

				// Splits at the first '=' only, so "path=a=b" gives key "path" and value "a=b".
				// Keys and values are not trimmed: "a = b" gives key "a " and value " b".
				int index = line.IndexOf('=');
				// Lines without '=' are skipped silently.
				if(index != -1)
				{
					string key = line.Substring(0, index);
					string value = line.Substring(index + 1, line.Length - (index + 1));					
					// A key repeated in the file throws ArgumentException from Add.
					this.Add(key, value);
				}
			}		
		}
	}
}
