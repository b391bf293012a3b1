using System.Collections.Generic;
using System.IO;

namespace XMainClient
{
	/// <summary>
	/// A notification: sent to the server, or received and handled by the instance registered for its type id.
	/// </summary>
	internal abstract class Protocol
	{
		private static readonly Dictionary<uint, Protocol> _registered = new Dictionary<uint, Protocol>();

		public abstract uint GetProtoType();

		public abstract void Serialize(MemoryStream stream);

		public abstract void DeSerialize(MemoryStream stream);

		public abstract void Process();

		public static void RegistProtocol(Protocol protocol)
		{
			Protocol._registered[protocol.GetProtoType()] = protocol;
		}

		public static Protocol GetProtocol(uint type)
		{
			Protocol protocol;
			Protocol._registered.TryGetValue(type, out protocol);
			return protocol;
		}
	}
}
