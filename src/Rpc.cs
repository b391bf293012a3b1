using System.IO;

namespace XMainClient
{
	/// <summary>
	/// A request that waits for its reply: Process runs with the reply, OnTimeout when none comes in time.
	/// </summary>
	internal abstract class Rpc
	{
		public abstract uint GetRpcType();

		public abstract void Serialize(MemoryStream stream);

		public abstract void DeSerialize(MemoryStream stream);

		public virtual void Process()
		{
		}

		public virtual void OnTimeout(object args)
		{
		}
	}
}
