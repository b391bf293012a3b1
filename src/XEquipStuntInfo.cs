/*
 * Holds equip stunt data: a list of buff tuples, each with id, level and type, plus the index of
 * the active tuple.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XUtliPoolLib;
using TALNEVEX;
using XMainClient.UI;
namespace XMainClient
{
	internal struct XEquipStuntInfo
	{
		public List<XEquipStuntTuple> Tuples;

		public int ActiveIndex;

		public void Init()
		{
			if (this.Tuples == null)
			{
				this.Tuples = new List<XEquipStuntTuple>();
			}
			else
			{
				this.Tuples.Clear();
			}
			// -1 marks no active tuple; Init reuses an existing list by clearing it rather than
			// replacing it.
			this.ActiveIndex = -1;
		}
	}
	internal struct XEquipStuntTuple
	{
		public uint BuffId { get; set; }

		public uint BuffLevel { get; set; }

		public uint Type { get; set; }

		/// <summary>
		/// Resets id and level only; Type keeps its value.
		/// </summary>
		public void Init()
		{
			this.BuffId = 0u;
			this.BuffLevel = 0u;
		}
	}
}
