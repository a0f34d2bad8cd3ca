/*
 * Declares serializable enums for bloom blending, character and touch-control states, constraint
 * axes, lens flare and tweak modes, jump movement transfer, mouse rotation axes and radar
 * placement. Each member has an explicit value starting at 0, so a stored integer keeps its
 * meaning.
 */
using System;
using UnityEngine;

[global::System.Serializable]
public enum BloomScreenBlendMode
{
	Screen = 0,
	Add = 1,
}

[global::System.Serializable]
public enum CharacterState
{
	Idle = 0,
	Walking = 1,
	Trotting = 2,
	Running = 3,
	Jumping = 4,
}

[global::System.Serializable]
public enum ConstraintAxis
{
	X = 0,
	Y = 1,
	Z = 2,
}

[global::System.Serializable]
public enum ControlState
{
	WaitingForFirstTouch = 0,
	WaitingForSecondTouch = 1,
	MovingCharacter = 2,
	WaitingForMovement = 3,
	ZoomingCamera = 4,
	RotatingCamera = 5,
	WaitingForNoFingers = 6,
}

[global::System.Serializable]
public enum HDRBloomMode
{
	Auto = 0,
	On = 1,
	Off = 2,
}

[global::System.Serializable]
public enum LensflareStyle34
{
	Ghosting = 0,
	Anamorphic = 1,
	Combined = 2,
}

[global::System.Serializable]
public enum MovementTransferOnJump
{
	None = 0,
	InitTransfer = 1,
	PermaTransfer = 2,
	PermaLocked = 3,
}

[global::System.Serializable]
public enum RotationAxes
{
	MouseXAndY = 0,
	MouseX = 1,
	MouseY = 2,
}

[global::System.Serializable]
public enum TweakMode34
{
	Basic = 0,
	Complex = 1,
}

/// <summary>
/// The first nine values cover a three-by-three screen grid row by row, top to bottom and left to
/// right, with custom last at 9.
/// </summary>
[global::System.Serializable]
public enum radarLocationValues
{
	topLeft = 0,
	topCenter = 1,
	topRight = 2,
	middleLeft = 3,
	middleCenter = 4,
	middleRight = 5,
	bottomLeft = 6,
	bottomCenter = 7,
	bottomRight = 8,
	custom = 9,
}
