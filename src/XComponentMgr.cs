/*
 * On construction, reflects over the assembly that holds XComponent and maps each component
 * class's static uuID to its type, listing document components' ids separately. CreateComponent
 * looks a type up by id, builds it and attaches it to the host before returning it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// Creates a component by its uuID: every component class in the build is known by the uuID it declares.
	/// </summary>
	internal class XComponentMgr : XSingleton<XComponentMgr>
	{
		private readonly Dictionary<uint, Type> _types = new Dictionary<uint, Type>();
		private readonly List<uint> _documentIDs = new List<uint>();

		public XComponentMgr()
		{
			foreach (Type type in typeof(XComponent).Assembly.GetTypes())
			{
				// The field may be public or non-public; abstract types, non-XComponent types and
				// types without the field are skipped.
				FieldInfo field = type.GetField("uuID", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
				if (type.IsAbstract || !typeof(XComponent).IsAssignableFrom(type) || field == null)
				{
					continue;
				}
				// Reading the static field runs the class's static initializer, which computes
				// uuID; the field must be a uint or this unboxing cast throws
				// InvalidCastException.
				uint uuID = (uint)field.GetValue(null);
				// If two classes share a uuID, the later one in GetTypes order replaces the
				// earlier here, while _documentIDs gets the id twice.
				this._types[uuID] = type;
				if (typeof(XDocComponent).IsAssignableFrom(type))
				{
					this._documentIDs.Add(uuID);
				}
			}
		}

		public IEnumerable<uint> DocumentIDs
		{
			get
			{
				return this._documentIDs;
			}
		}

		public Type GetComponentType(uint uuID)
		{
			Type type;
			this._types.TryGetValue(uuID, out type);
			return type;
		}

		public XComponent CreateComponent(XObject host, uint uuID)
		{
			Type type = this.GetComponentType(uuID);
			// An unknown id returns null and attaches nothing.
			if (type == null)
			{
				return null;
			}
			// Activator.CreateInstance needs a public parameterless constructor and throws
			// MissingMethodException without one.
			XComponent component = (XComponent)Activator.CreateInstance(type);
			host.AttachComponent(component);
			return component;
		}
	}
}
