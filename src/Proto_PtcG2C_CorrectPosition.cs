using System;
using System.IO;
using XMainClient;
using UnityEngine;
using ProtoBuf;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;
namespace XMainClient
{
    class PtcG2C_CorrectPosition : Protocol
    {
        public TALNEVEX.Position Data = new TALNEVEX.Position();


        public PtcG2C_CorrectPosition()
        {
        }

        public override UInt32 GetProtoType()
        {
            return 0xD1A1;
        }

        public override void Serialize( System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize<TALNEVEX.Position>(stream, Data);
        }

        public override void DeSerialize( System.IO.MemoryStream stream)
        {
            Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.Position>(stream);
        }

        public override void Process()
        {
            Process_PtcG2C_CorrectPosition.Process(this);
        }
    }

    class Process_PtcG2C_CorrectPosition
    {
        public static void Process(PtcG2C_CorrectPosition roPtc)
        {
            // Dead entities are still looked up, so their position can be corrected too; an
            // unknown uid is skipped.
            XEntity Entity = XSingleton<XEntityMgr>.singleton.GetEntityConsiderDeath(roPtc.Data.uid);
            if (Entity != null)
            {
                // Coordinates arrive as integers in hundredths, so pos_x 1234 gives 12.34 units.
                Vector3 Pos = new Vector3((float)roPtc.Data.pos_x / 100.0f, (float)roPtc.Data.pos_y / 100.0f, (float)roPtc.Data.pos_z / 100.0f);
                // Facing arrives in tenths, so face 900 gives 90.0 before conversion to a
                // direction.
                Vector3 Face = XSingleton<XCommon>.singleton.FloatToAngle((float)roPtc.Data.face / 10.0f);
                // bTransfer is passed through so the entity can be moved as a transfer rather than
                // a plain correction.
                Entity.CorrectMe(Pos, Face, false, roPtc.Data.bTransfer);
            }
        }
    }
}
