/*
 * Lists the ways a moving platform's velocity can carry over into a jump.
 */
using System;

[Serializable]
public enum MovementTransferOnJump
{
	None, // The jump is not affected by velocity of floor at all.
	InitTransfer, // Jump gets its initial velocity from the platform he is standing on.
	PermaTransfer,
	PermaLocked, // Jump is relative to the movement of the platform at all times.
}
