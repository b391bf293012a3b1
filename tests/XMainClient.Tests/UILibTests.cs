using UILib;
using UnityEngine;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class UILibTests
	{
		private static GameObject Prefab(string path)
		{
			return (GameObject)Resources.Load(path);
		}

		[Fact]
		public void SpriteKeepsItsStateAndRaisesItsClick()
		{
			GameObject go = Prefab("UI/Test/Sprite");
			IXUISprite sprite = go.GetComponent("XUISprite") as IXUISprite;
			Assert.True(sprite.SetSprite("icon", "atlas", false, false));
			Assert.Equal("icon", sprite.spriteName);
			sprite.ID = 7UL;
			IXUISprite clicked = null;
			sprite.RegisterSpriteClickEventHandler(s => clicked = s);
			go.SendMessage("OnClick");
			Assert.Same(sprite, clicked);
			Assert.Equal(7UL, clicked.ID);
			bool pressed = false;
			sprite.RegisterSpritePressEventHandler((s, isPressed) => pressed = isPressed);
			go.SendMessage("OnPress", true);
			Assert.True(pressed);
			clicked = null;
			sprite.SetEnabled(false);
			go.SendMessage("OnClick");
			Assert.Null(clicked);
			sprite.SetVisible(false);
			Assert.False(sprite.IsVisible());
		}

		[Fact]
		public void CheckBoxCallsItsHandlerWhenItsStateChanges()
		{
			GameObject go = Prefab("UI/Test/CheckBox");
			IXUICheckBox box = go.GetComponent("XUICheckBox") as IXUICheckBox;
			int calls = 0;
			box.RegisterOnCheckEventHandler(b => { calls++; return true; });
			box.ForceSetFlag(true);
			Assert.True(box.bChecked);
			box.bChecked = true;
			Assert.Equal(1, calls);
			go.SendMessage("OnClick");
			Assert.False(box.bChecked);
			Assert.Equal(2, calls);
		}

		[Fact]
		public void PoolHandsOutCopiesOfItsTemplateUnderItsParentAndTakesThemBack()
		{
			GameObject root = Prefab("UI/Test/List");
			Transform tpl = root.transform.Find("Grid/Tpl");
			XUIPool pool = new XUIPool(null);
			pool.SetupPool(tpl.parent.gameObject, tpl.gameObject, 2u, false);
			Assert.False(tpl.gameObject.activeSelf);
			GameObject a = pool.FetchGameObject(false);
			GameObject b = pool.FetchGameObject(false);
			GameObject c = pool.FetchGameObject(false);
			Assert.Same(tpl.parent, a.transform.parent);
			Assert.True(c.activeSelf);
			Assert.Equal(3, pool.ActiveCount);
			IXUILabel label = a.transform.Find("Price").GetComponent("XUILabel") as IXUILabel;
			label.SetText("12");
			Assert.Equal("12", (a.transform.Find("Price").GetComponent("XUILabel") as IXUILabel).GetText());
			pool.FakeReturnAll();
			Assert.Same(a, pool.FetchGameObject(false));
			pool.ActualReturnAll(false);
			Assert.True(a.activeSelf);
			Assert.False(b.activeSelf);
			pool.ReturnAll(false);
			Assert.False(a.activeSelf);
			Assert.Equal(0, pool.ActiveCount);
		}

		[Fact]
		public void WrapContentInitialisesAndUpdatesOneRowPerItem()
		{
			GameObject go = Prefab("UI/Test/Wrap");
			go.transform.Find("Row0");
			go.transform.Find("Row1");
			go.transform.Find("Row2");
			IXUIWrapContent wrap = go.GetComponent("XUIWrapContent") as IXUIWrapContent;
			string log = "";
			wrap.RegisterItemInitEventHandler((t, i) => log += "init" + i + " ");
			wrap.RegisterItemUpdateEventHandler((t, i) => log += t.gameObject.name + ":" + i + " ");
			wrap.SetContentCount(2, false);
			Assert.Equal("init0 Row0:0 init1 Row1:1 ", log);
			Assert.False(go.transform.Find("Row2").gameObject.activeSelf);
			log = "";
			wrap.RefreshAllVisibleContents();
			Assert.Equal("Row0:0 Row1:1 ", log);
		}

		[Fact]
		public void TweenFinishesOnTheNextFrame()
		{
			GameObject go = Prefab("UI/Test/Tween");
			IXUITweenTool tween = go.GetComponent("XUIPlayTween") as IXUITweenTool;
			IXUITweenTool finished = null;
			tween.RegisterOnFinishEventHandler(t => finished = t);
			tween.PlayTween(true, -1f);
			Assert.Null(finished);
			EngineLoop.Step(0.1f);
			Assert.Same(tween, finished);
			Object.Destroy(go);
		}
	}
}
