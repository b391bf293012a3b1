using UILib;
using XMainClient.UI;

namespace XMainClient
{
	/// <summary>
	/// The home page of the career dialog.
	/// </summary>
	internal class PersonalCareerHomepageHandler : DlgHandlerBase
	{
		public IXUILabel m_Declaration;

		protected override void Init()
		{
			base.Init();
			this.m_Declaration = (base.transform.Find("Declaration").GetComponent("XUILabel") as IXUILabel);
		}

		public void SetDeclaration(string declaration)
		{
			this.m_Declaration.SetText(declaration);
		}
	}
}
