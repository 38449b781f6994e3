using UnityEngine;

/// <summary>
/// The on-screen stick. Horizontal and Vertical give the held touch's offset from the stick's
/// centre over its radius, -1..1 on each axis, and 0 while no touch is on the stick.
/// </summary>
public class VirtualJoystick : MonoBehaviour {

	public float Horizontal () {
		return Deflection ().x;
	}

	public float Vertical () {
		return Deflection ().y;
	}

	Vector2 Deflection () {
		if (Input.touchCount == 0) {
			return Vector2.zero;
		}
		// The stick's rect: its pivot stands at the anchor plus anchoredPosition, in screen pixels.
		RectTransform rect = GetComponent<RectTransform> ();
		Vector2 centre = new Vector2 (rect.anchorMin.x * Screen.width + rect.anchoredPosition.x + (0.5f - rect.pivot.x) * rect.sizeDelta.x,
			rect.anchorMin.y * Screen.height + rect.anchoredPosition.y + (0.5f - rect.pivot.y) * rect.sizeDelta.y);
		Vector2 offset = (Input.GetTouch (0).position - centre) / (rect.sizeDelta.x / 2);
		if (offset.magnitude > 1) {
			return Vector2.zero;
		}
		return offset;
	}
}
