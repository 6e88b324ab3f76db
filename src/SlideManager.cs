/*
 * Declares four slide directions and the four open and close states of a slide.
 */
using UnityEngine;

public enum eSlideDirection
{
	Up,
	Down,
	Right,
	Left
}

public enum eSlideState
{
	Closed,
	Closing,
	Opening,
	Open
}
