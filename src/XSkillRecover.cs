/*
 * Holds five values as a plain record; each public field is also reachable through a property that
 * reads or writes it directly, so both routes share the same state.
 */
namespace XMainClient
{
	internal class XSkillRecover
	{
		public uint SkillHash
		{
			get
			{
				return this.skillHash;
			}
			set
			{
				this.skillHash = value;
			}
		}

		public bool IsInIniting
		{
			get
			{
				return this.isInIniting;
			}
			set
			{
				this.isInIniting = value;
			}
		}

		public bool EverFired
		{
			get
			{
				return this.everFired;
			}
			set
			{
				this.everFired = value;
			}
		}

		/// <summary>
		/// Any float is stored unchanged, with no clamping.
		/// </summary>
		public float CdLeftRatio
		{
			get
			{
				return this.cdLeftRatio;
			}
			set
			{
				this.cdLeftRatio = value;
			}
		}

		public int RunningTime
		{
			get
			{
				return this.runningTime;
			}
			set
			{
				this.runningTime = value;
			}
		}

		public uint skillHash;

		public bool isInIniting;

		public bool everFired;

		public float cdLeftRatio;

		public int runningTime;
	}
}
