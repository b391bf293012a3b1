namespace XMainClient
{
	internal class XEntity : XObject
	{
		public ulong ID;
		public XAttributes Attributes;

		public string Name
		{
			get
			{
				return this.Attributes.Name;
			}
		}

		public XSkillComponent Skill
		{
			get
			{
				return this.GetXComponent(XSkillComponent.uuID) as XSkillComponent;
			}
		}

		public XBuffComponent Buffs
		{
			get
			{
				return this.GetXComponent(XBuffComponent.uuID) as XBuffComponent;
			}
		}

		// The entity's model in the engine's scene.
		public XGameObject EngineObject = new XGameObject();

		public bool IsPlayer
		{
			get
			{
				return this is XPlayer;
			}
		}

		// The entity shown for this one; no entity of this build takes another's form.
		public XEntity RealEntity
		{
			get
			{
				return this;
			}
		}

		// The object that moves the entity through the scene; what plays on the entity follows it.
		public XGameObject MoveObj
		{
			get
			{
				return this.EngineObject;
			}
		}

		// The way finding of an entity in a scene with a navigation map; null without one.
		public XNavigationComponent Nav
		{
			get
			{
				return this.GetXComponent(XNavigationComponent.uuID) as XNavigationComponent;
			}
		}

		// An entity is shown unless the scene hides it.
		public bool IsVisible { get; set; } = true;

		// Whether the scene camera has the entity in view.
		public bool IsInnerCamera { get; set; } = true;

		public XStateMachine Machine = new XStateMachine();
	}
}
