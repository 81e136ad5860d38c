/// <summary>
/// Touch input states, from waiting for touches to moving, zooming or rotating.
/// </summary>
[System.Serializable]
public enum ControlState : int
{
	WaitingForFirstTouch = 0,
	WaitingForSecondTouch = 1,
	MovingCharacter = 2,
	WaitingForMovement = 3,
	ZoomingCamera = 4,
	RotatingCamera = 5,
	WaitingForNoFingers = 6,
}
