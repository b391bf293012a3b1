using System.Collections.Generic;
using TALNEVEX;
using UnityEngine;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XOperatingActivityDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XOperatingActivityDocument");

		public override uint ID
		{
			get { return XOperatingActivityDocument.uuID; }
		}

		public static XOperatingActivityDocument Doc
		{
			get { return XSingleton<XGame>.singleton.Doc.GetXComponent(XOperatingActivityDocument.uuID) as XOperatingActivityDocument; }
		}

		public class WeeklyLoginData
		{
			public uint TaskId;
			public int State;
			public string Title;
			public string Pic;
			public uint BeginDate;
			public uint EndDate;
			public List<ItemRecord> Items = new List<ItemRecord>();
		}

		// The week login panel that shows this document; the panel sets it when it is made.
		public WeeklyLoginRewardHandler WeekLoginHandler;

		private List<WeeklyLoginData> _weeklyLogin;

		// The banner picture of each activity system, fetched from its address.
		private readonly Dictionary<uint, Texture2D> _textures = new Dictionary<uint, Texture2D>();

		public void RequestWeekLoginInfo()
		{
			XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_GetSpWeekLoginInfo());
		}

		public List<WeeklyLoginData> GetWeeklyLoginData()
		{
			return this._weeklyLogin;
		}

		public void SetWeekLoginData(List<WeekLoginTask> weeklogin)
		{
			this._weeklyLogin = new List<WeeklyLoginData>();
			foreach (WeekLoginTask task in weeklogin)
			{
				WeeklyLoginData data = new WeeklyLoginData();
				data.TaskId = task.taskid;
				data.State = (int)task.state;
				data.Title = task.title;
				data.Pic = task.pic;
				data.BeginDate = task.begindate;
				data.EndDate = task.enddate;
				data.Items.AddRange(task.items);
				this._weeklyLogin.Add(data);
			}
			this.RefreshWeekLogin();
		}

		public void SetState(SpActivityWeekLoginState state)
		{
			if (this._weeklyLogin == null)
			{
				return;
			}
			foreach (WeeklyLoginData data in this._weeklyLogin)
			{
				if (data.TaskId == state.taskid)
				{
					data.State = (int)state.state;
				}
			}
			this.RefreshWeekLogin();
		}

		public void SendReceiveReward(uint taskid)
		{
			RpcC2G_GetSpWeekLoginReward rpc = new RpcC2G_GetSpWeekLoginReward();
			rpc.oArg.taskid = taskid;
			XSingleton<XClientNetwork>.singleton.Send(rpc);
		}

		private void RefreshWeekLogin()
		{
			if (this.WeekLoginHandler != null && this.WeekLoginHandler.IsVisible())
			{
				this.WeekLoginHandler.Refresh();
			}
		}

		public void AddTextureBysysid(string path, uint sysid)
		{
			IXImageDownLoadMgr imagemgr = XUpdater.XUpdater.XGameRoot.GetComponent("XImageDownLoadMgr") as IXImageDownLoadMgr;
			imagemgr.XDownloadImage(path, delegate(Texture2D texture)
			{
				this._textures[sysid] = texture;
			});
		}

		public Texture2D GetTextureBysysid(uint sysid)
		{
			Texture2D texture;
			return this._textures.TryGetValue(sysid, out texture) ? texture : null;
		}

		/// <summary>The last star dragon info reply, kept as received.</summary>
		public StarDragonInfoRes StarDragonInfo;

		public void ResStarDragonRoll(StarDragonInfoRes oRes)
		{
			this.StarDragonInfo = oRes;
		}

		/// <summary>The lucky turntable, as the last reply carried it.</summary>
		public GetLuckyActivityInfoRes LuckyTurntableData;

		public void OnReceiveGetLuckyTurntableData(GetLuckyActivityInfoRes oRes)
		{
			this.LuckyTurntableData = oRes;
		}

		/// <summary>The operating activities the server configures, in the order they came.</summary>
		public List<OperaActInfo> OperatingActivities = new List<OperaActInfo>();

		public void AddOperatingTable(OperaActInfo operaInfo)
		{
			this.OperatingActivities.Add(operaInfo);
		}

		/// <summary>The rewards the star dragon roll count has earned, with that count.</summary>
		public List<ItemBrief> StarDragonCountRewards { get; private set; } = new List<ItemBrief>();

		public int StarDragonRollCount { get; private set; }

		public void ResnowReward(List<ItemBrief> items, int count)
		{
			this.StarDragonCountRewards = items;
			this.StarDragonRollCount = count;
		}

		/// <summary>The last star dragon roll: its items, result, luck, total rolls and luck index.</summary>
		public List<ItemBrief> StarDragonLotteryItems { get; private set; } = new List<ItemBrief>();

		public int StarDragonLotteryResult { get; private set; }

		public int StarDragonLuck { get; private set; }

		public int StarDragonTotalCount { get; private set; }

		public uint StarDragonLuckIndex { get; private set; }

		public void ResnowLottery(List<ItemBrief> items, int result, int luck, int totalCount, uint luckIndex)
		{
			this.StarDragonLotteryItems = items;
			this.StarDragonLotteryResult = result;
			this.StarDragonLuck = luck;
			this.StarDragonTotalCount = totalCount;
			this.StarDragonLuckIndex = luckIndex;
		}

		// The lucky turntable's last draw, as the draw reply carried it.
		public LotteryDrawRes LuckyTurntableResult { get; private set; }

		public void OnReceiveUseLuckyTurntable(LotteryDrawRes oRes)
		{
			this.LuckyTurntableResult = oRes;
		}


		// The lucky turntable draws bought since the start; the reply carries nothing else.
		public int LuckyTurntableBuys { get; private set; }

		public void OnReceiveBuyLuckyTurntable()
		{
			this.LuckyTurntableBuys++;
		}
	}
}
