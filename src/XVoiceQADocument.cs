/*
 * Collects voice quiz state as it arrives: room entries and answers accumulate in lists, a name
 * index maps role ids to names, and the quiz data, statement, current question and rank list are
 * replaced on each call. IDIPClearRoleMsg prunes AnswerList, a list separate from Answers, which
 * AddAnswer2List fills.
 */
using System.Collections.Generic;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XVoiceQADocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XVoiceQADocument");

		public override uint ID
		{
			get
			{
				return XVoiceQADocument.uuID;
			}
		}

		/// <summary>
		/// Getter-only with an initializer, so the list instance never changes and entries are
		/// added to it in place.
		/// </summary>
		public List<QAEnterRoomNtf> EnterRoomInfos { get; } = new List<QAEnterRoomNtf>();

		public void AddEnterRoomInfo2List(QAEnterRoomNtf data)
		{
			this.EnterRoomInfos.Add(data);
		}

		public List<AnswerAckNtf> AnswerList { get; } = new List<AnswerAckNtf>();

		// An admin order clears the role's answers from the room.
		public void IDIPClearRoleMsg(ulong roleid)
		{
			// Removes every answer carrying that role id, not just the first; no match leaves the
			// list unchanged.
			this.AnswerList.RemoveAll((AnswerAckNtf answer) => answer.roleid == roleid);
		}
		public bool IsVoiceQAIng { get; set; }

		// Whether the quiz button shows on the main interface.
		public bool MainInterFaceBtnState { get; set; }

		public GetQADataRes QAInfo { get; private set; }

		public uint Total { get; private set; }

		public uint Correct { get; private set; }

		/// <summary>
		/// Starts empty so Results isn't null before VoiceQAStatement runs.
		/// </summary>
		public List<ItemBrief> Results { get; private set; } = new List<ItemBrief>();

		public List<AnswerAckNtf> Answers { get; } = new List<AnswerAckNtf>();

		public Dictionary<ulong, string> NameIndex { get; } = new Dictionary<ulong, string>();

		public int SerialNum { get; private set; }

		public uint QuestionID { get; private set; }

		public uint RandomPos { get; private set; }

		public List<RankData> RankList { get; private set; } = new List<RankData>();

		public uint MyScore { get; private set; }

		public void SetVoiceQAInfo(GetQADataRes oRes)
		{
			this.QAInfo = oRes;
		}

		public void VoiceQAStatement(uint total, uint correct, List<ItemBrief> dataList)
		{
			this.Total = total;
			this.Correct = correct;
			// Copies dataList so the caller's later edits don't alter Results.
			this.Results = new List<ItemBrief>(dataList);
		}

		public void AddAnswer2List(AnswerAckNtf data)
		{
			this.Answers.Add(data);
		}

		public void DealWithNameIndex(List<QAIDName> idname)
		{
			foreach (QAIDName item in idname)
			{
				// Indexer assignment lets a repeated id overwrite its earlier name instead of
				// throwing, so for 5 = "a" then 5 = "b" the index keeps "b". Ids already present
				// but absent from idname keep their names.
				this.NameIndex[item.id] = item.name;
			}
		}

		public void SetQuestion(int serialNum, uint qid, uint randompos)
		{
			// All three are set together, so they always describe the same question.
			this.SerialNum = serialNum;
			this.QuestionID = qid;
			this.RandomPos = randompos;
		}

		public void SetRankList(List<RankData> dataList, uint myscore)
		{
			// Copies dataList, and MyScore is set in the same call so both come from one update.
			this.RankList = new List<RankData>(dataList);
			this.MyScore = myscore;
		}
	}
}
