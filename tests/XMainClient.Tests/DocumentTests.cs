using System;
using System.Linq;
using System.Reflection;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class DocumentTests
	{
		[Fact]
		public void EveryDocumentInTheBuildExistsOnceFoundByItsId()
		{
			GameStart.Start();
			XDocuments docs = XSingleton<XGame>.singleton.Doc;
			Type[] types = typeof(XDocComponent).Assembly.GetTypes().Where(t => !t.IsAbstract && t.IsSubclassOf(typeof(XDocComponent))).ToArray();
			Assert.Contains(typeof(XEquipAuthenDoc), types);
			Assert.Equal(types.Length, docs.Documents.Count());
			MethodInfo getSpecific = typeof(XDocuments).GetMethod("GetSpecificDocument");
			foreach (Type type in types)
			{
				uint uuID = (uint)type.GetField("uuID").GetValue(null);
				XComponent doc = docs.GetXComponent(uuID);
				Assert.IsType(type, doc);
				Assert.Same(doc, getSpecific.MakeGenericMethod(type).Invoke(null, new object[] { uuID }));
				Assert.Same(docs, doc.Host);
			}
		}

		[Fact]
		public void BagCountsItemsById()
		{
			GameStart.Start();
			XBagDocument bag = XSingleton<XGame>.singleton.Doc.XBagDoc;
			bag.AddItem(new XItem { uid = 1UL, itemID = 7, itemCount = 3 });
			bag.AddItem(new XItem { uid = 2UL, itemID = 7, itemCount = 4 });
			bag.AddItem(new XItem { uid = 3UL, itemID = 8, itemCount = 1 });
			Assert.Equal(7UL, XBagDocument.BagDoc.GetItemCount(7));
			Assert.Equal(0UL, XBagDocument.BagDoc.GetItemCount(9));
			Assert.Equal(8, bag.GetItemByUID(3UL).itemID);
		}
	}
}
