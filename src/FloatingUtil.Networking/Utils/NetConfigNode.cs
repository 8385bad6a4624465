/*
 * Turns a ConfigNode tree into a byte stream and back, depth first: name, value count, name/value
 * pairs, child count, then each child in the same layout. Reading must follow exactly the order
 * that writing uses.
 */
using UnityEngine.Networking;

public class NetConfigNode
{
	public static void SerializeNode(ConfigNode node, NetworkWriter writer)
	{
		writer.WriteString2(node.name);
		writer.WritePackedUInt32((uint)node.CountValues);
		foreach (var value in node.values)
		{
			SerializeConfigValue(value, writer);
		}

		writer.WritePackedUInt32((uint)node.CountNodes);
		foreach (var subnode in node.nodes)
		{
			SerializeNode(subnode, writer);
		}
	}

	protected static void SerializeConfigValue(ConfigNode.Value value, NetworkWriter writer)
	{
		writer.WriteString2(value.name);
		writer.WriteString2(value.value);
	}

	protected static void DeserializeConfigValue(ConfigNode node, NetworkReader reader)
	{
		// Arguments are evaluated left to right, so the name is read before the value.
		node.AddValue(reader.ReadString2(), reader.ReadString2());
	}

	public static void DeserializeNode(ConfigNode node, NetworkReader reader)
	{
		node.name = reader.ReadString2();

		uint valueCount = reader.ReadPackedUInt32();
		for (int i = 0; i < valueCount; i++)
		{
			DeserializeConfigValue(node, reader);
		}

		uint nodeCount = reader.ReadPackedUInt32();
		for (int i = 0; i < nodeCount; i++)
		{
			// The name given here is a placeholder; the recursive call replaces it with the name
			// read from the stream.
			DeserializeNode(node.AddNode("NewNode"), reader);
		}
	}
}
