// Stand-in for KSP's ConfigNode.
using System.Collections.Generic;

public class ConfigNode
{
	public class Value
	{
		public string name;
		public string value;
	}

	public string name;
	public List<Value> values = new List<Value>();
	public List<ConfigNode> nodes = new List<ConfigNode>();

	public int CountValues => values.Count;

	public int CountNodes => nodes.Count;

	public void AddValue(string name, string value)
	{
		values.Add(new Value { name = name, value = value });
	}

	public ConfigNode AddNode(string name)
	{
		var node = new ConfigNode { name = name };
		nodes.Add(node);
		return node;
	}
}
