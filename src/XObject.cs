using System.Collections.Generic;

namespace XMainClient
{
	/// <summary>
	/// Something that hosts components (an entity, or the documents), each found by its uuID.
	/// </summary>
	internal class XObject
	{
		protected readonly Dictionary<uint, XComponent> _components = new Dictionary<uint, XComponent>();

		public XComponent GetXComponent(uint uuID)
		{
			XComponent component;
			this._components.TryGetValue(uuID, out component);
			return component;
		}

		public void AttachComponent(XComponent component)
		{
			this._components[component.ID] = component;
			component.OnAttachToHost(this);
		}

		public void DetachComponent(uint uuID)
		{
			XComponent component = this.GetXComponent(uuID);
			if (component != null)
			{
				component.OnDetachFromHost();
				this._components.Remove(uuID);
			}
		}
	}
}
