/*
 * Names the three mouse buttons, left, right and middle, as enum values.
 */
using UnityEngine;

namespace RenriNia{
	internal enum MouseButtonDown{ 
		
		MBD_LEFT,
		MBD_RIGHT,
		MBD_MIDDLE
	}
}
