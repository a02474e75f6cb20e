using System;
using UnityEngine;


// We will contain all the enums in this one file 
[Serializable]
public enum CharacterState
{
	/// <summary>
	/// Explicit values keep serialized states stable if entries are reordered.
	/// </summary>
	Idle = 0,
	Walking = 1,
	Trotting = 2,
	Running = 3,
	Jumping = 4,
}


[Serializable]
public enum MovementTransferOnJump
{
	None,
	InitTransfer,
	PermaTransfer,
	PermaLocked,
}
