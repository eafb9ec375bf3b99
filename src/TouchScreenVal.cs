using UnityEngine;

/// <summary>
/// One touch area in pixels (Unity's bottom-left origin). It follows the finger that began
/// inside it and tells how far that finger moved.
/// </summary>
public class TouchScreenVal
{
	private Rect area;
	private int finger = -1;
	private Vector2 began;
	private Vector2 last;

	public TouchScreenVal(Rect area)
	{
		this.area = area;
	}

	// With fixdrag the movement since the last frame, without it since the touch began. Zero on
	// the touch's first frame and with no touch.
	public Vector2 OnDragDirection(bool fixdrag)
	{
		foreach (Touch touch in Input.touches)
		{
			if (touch.phase == TouchPhase.Began && area.Contains (touch.position))
			{
				finger = touch.fingerId;
				began = last = touch.position;
				return Vector2.zero;
			}
			if (touch.fingerId == finger)
			{
				Vector2 delta = touch.position - (fixdrag ? last : began);
				if (fixdrag)
					last = touch.position;
				if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
					finger = -1;
				return delta;
			}
		}
		return Vector2.zero;
	}

	// The same movement as a unit direction, or zero.
	public Vector2 OnTouchDirection(bool fixdrag)
	{
		return OnDragDirection (fixdrag).normalized;
	}
}
