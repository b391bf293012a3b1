using System.Collections.Generic;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XPetDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XPetDocument");

		public override uint ID
		{
			get { return XPetDocument.uuID; }
		}

		public static XTableAsyncLoader AsyncLoader = new XTableAsyncLoader();

		private static PetInfoTable m_petInfoTable = new PetInfoTable();

		public static void Execute(OnLoadedCallback callback = null)
		{
			XPetDocument.AsyncLoader.AddTask("Table/PetInfo", XPetDocument.m_petInfoTable, false);
			XPetDocument.AsyncLoader.Execute(callback);
		}

		public List<PetSingle> Pets { get; private set; } = new List<PetSingle>();

		// The pet that follows the player, 0 for none.
		public ulong FollowPetUID { get; private set; }

		public ulong FightPetUID { get; private set; }

		public uint Seats { get; private set; }

		public bool IsPairRide { get; private set; }

		public List<ulong> InviteList { get; private set; } = new List<ulong>();

		public Dictionary<uint, double> PetTotalAttr { get; private set; } = new Dictionary<uint, double>();

		// 0 when the pet has no row.
		public static uint GetPresentID(uint petID)
		{
			PetInfoTable.RowData row = XPetDocument.m_petInfoTable.GetByID(petID);
			return row == null ? 0u : row.PresentID;
		}

		// Each pet of the notice replaces the one with its uid or joins the list.
		public void OnPetChange(PetChangeNotfiy data)
		{
			foreach (PetSingle pet in data.pets)
			{
				this.SetPet(pet);
			}
		}

		public void OnPetInfo(SynPetInfoArg oArg, SynPetInfoRes oRes)
		{
			if (this.ShowFailure(oRes.errorcode) || oRes.pet == null)
			{
				return;
			}
			this.SetPet(oRes.pet);
		}

		public void OnReqPetTotalAttr(QueryRolePetAttrRes oRes)
		{
			this.PetTotalAttr.Clear();
			for (int i = 0; i < oRes.attrid.Count && i < oRes.attrvalue.Count; i++)
			{
				this.PetTotalAttr[oRes.attrid[i]] = oRes.attrvalue[i];
			}
		}

		public void OnMount(PetOperationArg oArg, PetOperationRes oRes)
		{
			this.FollowPetUID = oArg.uid;
		}

		public void OnFight(PetOperationArg oArg, PetOperationRes oRes)
		{
			this.FightPetUID = oArg.uid;
		}

		public void OnRelease(PetOperationArg oArg, PetOperationRes oRes)
		{
			this.Pets.RemoveAll(pet => pet.uid == oArg.uid);
			if (this.FollowPetUID == oArg.uid)
			{
				this.FollowPetUID = 0UL;
			}
			if (this.FightPetUID == oArg.uid)
			{
				this.FightPetUID = 0UL;
			}
		}

		public void OnBuySeat(PetOperationArg oArg, PetOperationRes oRes)
		{
			this.Seats = oRes.seats;
		}

		public void OnPetTouch(PetOperationArg oArg, PetOperationRes oRes)
		{
			if (oRes.pet != null)
			{
				this.SetPet(oRes.pet);
			}
		}

		public void OnReqSetTravelSetBack(PetOperationArg oArg, PetOperationRes oRes)
		{
			this.IsPairRide = oArg.setpairride;
		}

		public void OnReqReqInviteListBack(PetOperationArg oArg, PetOperationRes oRes)
		{
			this.InviteList = new List<ulong>(oRes.invitelist);
		}

		public void OnReqOffPetPairRideBack()
		{
			this.IsPairRide = false;
		}

		public void OnReqIgnoreAllBack()
		{
			this.InviteList.Clear();
		}

		private void SetPet(PetSingle pet)
		{
			int index = this.Pets.FindIndex(p => p.uid == pet.uid);
			if (index < 0)
			{
				this.Pets.Add(pet);
			}
			else
			{
				this.Pets[index] = pet;
			}
		}

		private bool ShowFailure(ErrorCode errorcode)
		{
			if (errorcode == ErrorCode.ERR_SUCCESS)
			{
				return false;
			}
			XSingleton<UiUtility>.singleton.ShowSystemTip(errorcode, "fece00");
			return true;
		}
	}
}
