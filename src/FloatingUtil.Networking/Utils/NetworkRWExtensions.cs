/*
 * Writes strings as a packed byte length followed by the raw UTF-8 bytes, and reads them back in
 * the same form.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine.Networking;

public static class NetworkRWExtensions
{
	public static void WriteString2(this NetworkWriter writer, string str)
	{
		// Null and empty strings both write length 0, so both read back as an empty string.
		if (string.IsNullOrEmpty(str))
		{
			writer.WritePackedUInt32(0);
		}
		else
		{
			var bytes = Encoding.UTF8.GetBytes(str);
			writer.WritePackedUInt32((uint)bytes.Length);
			for (int i = 0; i < bytes.Length; i++)
			{
				writer.Write(bytes[i]);
			}
		}
	}

	public static string ReadString2(this NetworkReader reader)
	{
		uint length = reader.ReadPackedUInt32();

		if (length == 0)
		{
			return string.Empty;
		}
		else
		{
			var bytes = new List<byte>();
			for (int i = 0; i < length; i++)
			{
				bytes.Add(reader.ReadByte());
			}

			return Encoding.UTF8.GetString(bytes.ToArray());
		}
	}

}
