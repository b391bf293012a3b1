using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// Which way an entity faces.
	/// </summary>
	internal class XEntityRotation
	{
		private readonly XEntity _entity;

		public XEntityRotation(XEntity entity)
		{
			this._entity = entity;
		}

		// The facing on the ground, one long: the one the server last gave, else the model's turn.
		public Vector3 GetMeaningfulFaceVector3()
		{
			Vector3 face = this._entity.Forward;
			face.y = 0f;
			face.Normalize();
			if (face.magnitude == 0f)
			{
				face = XSingleton<XCommon>.singleton.FloatToAngle(this._entity.EngineObject.LocalEulerAngles.y);
			}
			return face;
		}
	}
}
