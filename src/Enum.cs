/*
 * Declares two serializable enums: one names the three axes X, Y and Z, and one lists seven
 * numbered control states.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using Boo.Lang;
[Serializable]
public enum ConstraintAxis
{
	X = 0,
	Y = 1,
	Z = 2
}

[Serializable]
public enum ControlState
{
	WaitingForFirstTouch = 0,
	WaitingForSecondTouch = 1,
	MovingCharacter = 2,
	WaitingForMovement = 3,
	ZoomingCamera = 4,
	RotatingCamera = 5,
	WaitingForNoFingers = 6
}
