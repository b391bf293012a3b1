using System.Collections.Generic;
using TALNEVEX;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// Artifacts from their tables: an artifact's slot and attributes, and the suit it belongs to.
	/// </summary>
	internal class ArtifactDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("ArtifactDocument");

		public override uint ID
		{
			get
			{
				return ArtifactDocument.uuID;
			}
		}

		public static ArtifactDocument Doc
		{
			get
			{
				return XSingleton<XGame>.singleton.Doc.GetXComponent(ArtifactDocument.uuID) as ArtifactDocument;
			}
		}

		public static XTableAsyncLoader AsyncLoader = new XTableAsyncLoader();

		private static ArtifactListTable m_artifactListTable = new ArtifactListTable();

		private static ArtifactSuitTable m_artifactSuitTable = new ArtifactSuitTable();

		private static List<ArtifactSuit> m_suits = new List<ArtifactSuit>();

		public static void Execute(OnLoadedCallback callback = null)
		{
			AsyncLoader.AddTask("Table/ArtifactList", m_artifactListTable, false);
			AsyncLoader.AddTask("Table/ArtifactSuit", m_artifactSuitTable, false);
			AsyncLoader.Execute(() => ArtifactDocument.OnTablesLoaded(callback));
		}

		private static void OnTablesLoaded(OnLoadedCallback callback)
		{
			m_suits.Clear();
			foreach (ArtifactSuitTable.RowData row in m_artifactSuitTable.Table)
			{
				m_suits.Add(new ArtifactSuit(row));
			}
			if (callback != null)
			{
				callback();
			}
		}

		public static ArtifactListTable.RowData GetArtifactListRowData(uint artifactID)
		{
			return m_artifactListTable.GetByArtifactID(artifactID);
		}

		// The suit that holds the artifact, or null.
		public ArtifactSuit GetArtifactSuit(uint artifactID)
		{
			return m_suits.Find(suit => suit.Contains(artifactID));
		}

		// The attributes the artifact table gives the artifact; none for an item not in it.
		public List<XItemChangeAttr> GetArtifactAttrs(uint artifactID)
		{
			List<XItemChangeAttr> attrs = new List<XItemChangeAttr>();
			ArtifactListTable.RowData row = ArtifactDocument.GetArtifactListRowData(artifactID);
			for (int i = 0; row != null && i < row.Attributes.Count; i++)
			{
				attrs.Add(new XItemChangeAttr { AttrID = row.Attributes[i, 0], AttrValue = row.Attributes[i, 1] });
			}
			return attrs;
		}

		// The saved pages of the artifacts, as the server sent them.
		public List<TALNEVEX.CutPageInfo> Pages { get; private set; } = new List<TALNEVEX.CutPageInfo>();

		public void SetPage(List<TALNEVEX.CutPageInfo> infos)
		{
			this.Pages = infos;
		}

		// The cut page the server last put in use, with the request that asked for it.
		public UseCutPageArg CutPageUseArg { get; private set; }

		public UseCutPageRes CutPageUseReply { get; private set; }

		public void ResSetCutPageUse(UseCutPageArg oArg, UseCutPageRes oRes)
		{
			this.CutPageUseArg = oArg;
			this.CutPageUseReply = oRes;
		}


		// The cut page the server last sent for artifacts.
		public CutPageInfo Page { get; private set; }

		public void SetPage(CutPageInfo info)
		{
			this.Page = info;
		}
	}
}
