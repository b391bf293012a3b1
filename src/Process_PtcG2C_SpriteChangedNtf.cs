/*
 * Forwards the whole sprite-change message object, not just its Data, to the sprite system
 * document's OnSpriteChange.
 */
using TALNEVEX;

namespace XMainClient
{
    // PtcG2C_SpriteChangedNtf
    internal class Process_PtcG2C_SpriteChangedNtf
    {
        public static void Process(PtcG2C_SpriteChangedNtf roPtc)
        {
            XDocuments.GetSpecificDocument<XSpriteSystemDocument>(XSpriteSystemDocument.uuID).OnSpriteChange(roPtc);
        }
    }
}
