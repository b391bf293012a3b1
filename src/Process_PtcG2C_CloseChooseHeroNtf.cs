/*
 * Handles the close-choose-hero notice by calling SetUIDeathGoState(false) on the hero battle
 * document fetched from XDocuments.
 */
using XMainClient;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class Process_PtcG2C_CloseChooseHeroNtf
	{
        public static void Process(PtcG2C_CloseChooseHeroNtf roPtc)
        {
            XHeroBattleDocument doc = XDocuments.GetSpecificDocument<XHeroBattleDocument>(XHeroBattleDocument.uuID);
            doc.SetUIDeathGoState(false);
        }
	}
}
