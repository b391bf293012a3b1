/*
 * Server notice for extra reforge attack attributes. Data is decoded with protobuf-net by
 * DeSerialize and can be re-encoded by Serialize. Process passes the whole message to
 * Process_PtcG2C_EquipReforgeMoreAttackAttr. Data starts as an empty instance until a payload
 * replaces it.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class PtcG2C_EquipReforgeMoreAttackAttr : Protocol
    {
        public TALNEVEX.EquipReforgeMoreAttackAttr Data = new TALNEVEX.EquipReforgeMoreAttackAttr();
        public override uint GetProtoType()
        {
            return (uint)(32568);
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.EquipReforgeMoreAttackAttr>(stream, Data);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            this.Data = Serializer.Deserialize<TALNEVEX.EquipReforgeMoreAttackAttr>(stream);
        }

        public override void Process()
        {
            Process_PtcG2C_EquipReforgeMoreAttackAttr.Process(this);
        }
    }
}
