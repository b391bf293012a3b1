/*
 * Holds the player's pet state: the known pets, the pets that follow and fight, the invite list,
 * and the last replies of several pet operations. Pet info and touch replies feed SetPet, which
 * appends a new pet or replaces the one with the same uid, and OnRelease removes a pet and clears
 * any follow or fight slot it held. The pet info table is static, loaded by Execute on the shared
 * async loader, and read by GetPresentID.
 */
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

		/// <summary>
		/// Keeps one entry per uid as long as pets are added only through SetPet.
		/// </summary>
		public List<PetSingle> Pets { get; private set; } = new List<PetSingle>();

		// The pet that follows the player, 0 for none.
		public ulong FollowPetUID { get; private set; }

		/// <summary>
		/// The pet that fights, 0 for none; OnRelease resets it when that pet goes.
		/// </summary>
		public ulong FightPetUID { get; private set; }

		// The reply of the last seat expansion.
		public PetOperationRes SeatRes { get; private set; }

		// The reply of the last pair ride setting; dropped when pair riding is turned off.
		public PetOperationRes PairRideRes { get; private set; }

		public List<ulong> InviteList { get; private set; } = new List<ulong>();

		// The reply of the last total attribute query.
		public QueryRolePetAttrRes PetTotalAttr { get; private set; }

		// The last pet change notice.
		public PetChangeNotfiy PetChange { get; private set; }

		// 0 when the pet has no row.
		public static uint GetPresentID(uint petID)
		{
			PetInfoTable.RowData row = XPetDocument.m_petInfoTable.GetByID(petID);
			return row == null ? 0u : row.PresentID;
		}

		public void OnPetChange(PetChangeNotfiy data)
		{
			this.PetChange = data;
		}

		public void OnPetInfo(SynPetInfoArg oArg, SynPetInfoRes oRes)
		{
			// Stops on a failed code or a reply without a pet, so no null entry is added here.
			if (this.ShowFailure(oRes.errorcode) || oRes.pet == null)
			{
				return;
			}
			this.SetPet(oRes.pet);
		}

		public void OnReqPetTotalAttr(QueryRolePetAttrRes oRes)
		{
			this.PetTotalAttr = oRes;
		}

		public void OnMount(PetOperationArg oArg, PetOperationRes oRes)
		{
			// The uid comes from the request, not from the reply.
			this.FollowPetUID = oArg.uid;
		}

		public void OnFight(PetOperationArg oArg, PetOperationRes oRes)
		{
			this.FightPetUID = oArg.uid;
		}

		public void OnRelease(PetOperationArg oArg, PetOperationRes oRes)
		{
			// Removes every pet with that uid; releasing one that is not in the list changes
			// nothing.
			this.Pets.RemoveAll(pet => pet.uid == oArg.uid);
			// Clearing the slots keeps them from naming a pet that is no longer in the list.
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
			this.SeatRes = oRes;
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
			this.PairRideRes = oRes;
		}

		public void OnReqReqInviteListBack(PetOperationArg oArg, PetOperationRes oRes)
		{
			// A copy of the reply's list, so clearing it in OnReqIgnoreAllBack leaves the reply
			// untouched.
			this.InviteList = new List<ulong>(oRes.invitelist);
		}

		public void OnReqOffPetPairRideBack()
		{
			this.PairRideRes = null;
		}

		public void OnReqIgnoreAllBack()
		{
			this.InviteList.Clear();
		}

		private void SetPet(PetSingle pet)
		{
			// Linear search by uid: -1 means a new pet to append; otherwise the stored pet is
			// replaced in place and keeps its position.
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
