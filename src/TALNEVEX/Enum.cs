/*
 * Declares two more enum types with explicit values, one with a numbering gap and one where zero
 * is named.
 */
namespace TALNEVEX
{
    /// <summary>
    /// Value 4 is skipped, so casting 0 or 4 to EntitySpecies yields an unnamed value.
    /// </summary>
    public enum EntitySpecies
    {
        Species_Boss = 1,
        Species_Opposer = 2,
        Species_Puppet = 3,
        Species_Substance = 5,
        Species_Elite = 6,
        Species_Npc    = 7,
        Species_Empty = 8,
        Species_Dummy = 9,
        Species_Role  = 10,
        Species_Affiliate = 11,
    }

    /// <summary>
    /// ServerState_Maintain is 0, so an unset EnumServerState reads as maintenance.
    /// </summary>
    public enum EnumServerState // 服务器状态
    {
        ServerState_Maintain = 0,  // 维护中
        ServerState_Smooth = 1, // 流畅
        ServerState_Hot = 2, // 拥挤
        ServerState_Full = 3,  // 爆满
        ServerState_Recommend = 4,  // 推荐
        ServerState_Auto = 5,  // 自动
    }
}
