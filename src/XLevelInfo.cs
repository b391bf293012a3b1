/*
 * Holds a named placement in a level: a position, a facing, a width, height and thickness, and an
 * enable flag. The constructor starts every number at zero, the name empty and the flag off.
 */
using UnityEngine;

namespace XMainClient
{
	internal class XLevelInfo
	{
		public string 	infoName;
		public float	x; 
		public float 	y; 
		public float	z;
		public float	face;
		public float	width;
		public float	height;
		public float 	thickness;
		public bool		enable;

		public XLevelInfo()
		{
			infoName = "";
			x = y = z = face = width = height = thickness = 0;
			enable = false;
		}
		
	};
}
