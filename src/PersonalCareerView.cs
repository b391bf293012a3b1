using TALNEVEX;
using XMainClient.UI.UICommon;

namespace XMainClient
{
	/// <summary>
	/// The career of a player (oneself or another), with its home page and declaration.
	/// </summary>
	internal class PersonalCareerView : DlgBase<PersonalCareerView, PersonalCareerBehaviour>
	{
		public PersonalCareerHomepageHandler HomepageHandler;

		public override string fileName
		{
			get
			{
				return "GameSystem/PersonalCareerDlg";
			}
		}

		public PersonalCareerArg CareerArg { get; private set; }

		public PersonalCareerRes Career { get; private set; }

		protected override void Init()
		{
			base.Init();
			DlgHandlerBase.EnsureCreate<PersonalCareerHomepageHandler>(ref this.HomepageHandler, base.uiBehaviour.m_Homepage, true, this);
		}

		// The career asked for is shown as soon as it comes.
		public void SetCareer(PersonalCareerArg oArg, PersonalCareerRes oRes)
		{
			this.CareerArg = oArg;
			this.Career = oRes;
			if (!this.IsVisible())
			{
				this.SetVisible(true, true);
			}
		}
	}
}
