/*
 * Incoming goal-awards red-point message. DeSerialize reads a GoalAwardsRedPointNtf into Data with
 * protobuf-net, and Process passes the object to Process_PtcM2C_GoalAwardsRedPoint, which uses
 * only the typelist field of Data.
 */
using ProtoBuf;
using System.IO;

/* GEN BEGIN */
namespace XMainClient
{
	class PtcM2C_GoalAwardsRedPoint:Protocol
	{
		/*Auto Generate By MakeFile, Don't Modify! */

		public PtcM2C_GoalAwardsRedPoint()
		{
		}

		/// <summary>
		/// Starts as an empty payload and is reassigned, not merged, by DeSerialize.
		/// </summary>
		public TALNEVEX.GoalAwardsRedPointNtf Data = new TALNEVEX.GoalAwardsRedPointNtf();
        
        /*{{AUTO*/
		public override uint GetProtoType()
		{
			return (uint)0x2d32;
		}
		/*}}*/

		public override void Serialize(System.IO.MemoryStream _stream_)
		{
			/*{{AUTO*/
			Serializer.Serialize(_stream_, Data);
			/*}}*/
		}
		public override void DeSerialize(System.IO.MemoryStream _stream_)
		{
			/*{{AUTO*/
			Data = Serializer.Deserialize<TALNEVEX.GoalAwardsRedPointNtf>(_stream_);
			/*}}*/
		}
		
		public override void Process()
		{
			Process_PtcM2C_GoalAwardsRedPoint.Process(this);
		}
	}
}
/* GEN END */
