/*
 * A protobuf-net wrapper for an ExchangePromoCodeData notification. It converts Data to and from a
 * stream, reports a fixed type number, and its Process passes the object to
 * Process_PtcM2C_ExchangePromoCodeResultNtf.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using System.Xml.Serialization;

namespace XMainClient
{
	// Server -> Client
	class PtcM2C_ExchangePromoCodeResultNtf : Protocol
	{
		/// <summary>
		/// Starts empty; DeSerialize replaces it with the decoded error and product ID.
		/// </summary>
		public ExchangePromoCodeData Data = new ExchangePromoCodeData();
		public override uint GetProtoType()
		{		
			return 53509;
		}
		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<ExchangePromoCodeData>(stream, this.Data); 	
		}
		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = ProtoBuf.Serializer.Deserialize<ExchangePromoCodeData>(stream);
		}
		public override void Process()
		{
			Process_PtcM2C_ExchangePromoCodeResultNtf.Process( this );
		}
	}
}
