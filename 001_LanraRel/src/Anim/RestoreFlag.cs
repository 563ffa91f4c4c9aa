/*
 * Restore bits that can be combined; Position is 2, so Scale, Position and Rotation together are
 * 7.
 */
using System;
namespace Anim
{
	public enum RestoreFlag
	{
		Scale = 1,
		Position,
		Rotation = 4,
		Action = 8,
		PhysicalFixed = 256
	}
}
