/*
 * Eight handle directions, going clockwise from TopRight round to Top.
 */
using UnityEngine;

public enum HandlerType {
	TopRight,
	Right,
	BottomRight,
	Bottom,
	BottomLeft,
	Left,
	TopLeft,
	Top,
}
