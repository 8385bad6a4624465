/*
 * Tests that NetConfigNode round-trips a ConfigNode tree through NetworkWriter and NetworkReader,
 * and how WriteString2 and ReadString2 frame strings, with null read back as empty.
 */
using System.Linq;
using UnityEngine.Networking;
using Xunit;

public class NetConfigNodeTests
{
	[Fact]
	public void NodeTreeComesBackWithSameNamesValuesOrderAndShape()
	{
		var node = new ConfigNode { name = "VESSEL" };
		node.AddValue("name", "Kerbal X");
		node.AddNode("PART").AddNode("MODULE").AddValue("name", "ModuleCommand");
		node.AddNode("ORBIT");
		var writer = new NetworkWriter();
		NetConfigNode.SerializeNode(node, writer);

		var read = new ConfigNode();
		NetConfigNode.DeserializeNode(read, new NetworkReader(writer.ToArray()));

		Assert.Equal(Describe(node), Describe(read));
	}

	[Fact]
	public void StringGoesAsPackedLengthAndUtf8Bytes()
	{
		var text = new string('Ω', 70);
		var writer = new NetworkWriter();
		writer.WriteString2(null);
		writer.WriteString2(text);
		writer.WritePackedUInt32(uint.MaxValue);

		var reader = new NetworkReader(writer.ToArray());
		Assert.Equal("", reader.ReadString2());
		Assert.Equal(text, reader.ReadString2());
		// The packed uint.MaxValue is read as a string length far beyond the bytes left, so
		// reading fails at end of stream.
		Assert.Throws<System.IO.EndOfStreamException>(reader.ReadString2);
	}

	static string Describe(ConfigNode node)
	{
		// Flattens names, values in order, and child nodes recursively, so the equality check
		// covers order and nesting.
		return node.name + "{" + string.Concat(node.values.Select(v => v.name + "=" + v.value + ";")) + string.Concat(node.nodes.Select(Describe)) + "}";
	}
}
