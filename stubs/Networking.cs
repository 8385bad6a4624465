// Stand-in for Unity's UNET NetworkWriter and NetworkReader.
using System.IO;

namespace UnityEngine.Networking
{
	public class NetworkWriter : BinaryWriter
	{
		public NetworkWriter() : base(new MemoryStream())
		{
		}

		/// <summary>
		/// UNET's own packed format differs from this 7-bit varint.
		/// </summary>
		public void WritePackedUInt32(uint value)
		{
			Write7BitEncodedInt((int)value);
		}

		public byte[] ToArray()
		{
			return ((MemoryStream)BaseStream).ToArray();
		}
	}

	public class NetworkReader : BinaryReader
	{
		public NetworkReader(byte[] buffer) : base(new MemoryStream(buffer))
		{
		}

		public uint ReadPackedUInt32()
		{
			return (uint)Read7BitEncodedInt();
		}
	}
}
