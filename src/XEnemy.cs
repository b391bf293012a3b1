using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// A monster entity: it shows a plate over its head and fights through its AI when it has one.
	/// </summary>
	internal class XEnemy : XEntity
	{
		protected XBuffComponent _buff;

		protected XRotationComponent _rotate;

		protected XAudioComponent _audio;

		protected XNavigationComponent _nav;

		protected XAIComponent _ai;

		protected XBillboardComponent _billboard;

		public override bool Initilize(int flag)
		{
			base.Initilize(flag);
			this._billboard = XSingleton<XComponentMgr>.singleton.CreateComponent(this, XBillboardComponent.uuID) as XBillboardComponent;
			return true;
		}

		public virtual bool IsFighting
		{
			get
			{
				return this._ai != null && this._ai.IsFighting;
			}
		}

		public virtual bool HasAI
		{
			get
			{
				return this._ai != null;
			}
		}

		public virtual bool CastFakeShadow()
		{
			return XQualitySetting.GetQuality(EFun.EEnemyShadow);
		}
	}
}
