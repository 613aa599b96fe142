/*
 * Places this object once at start against a corner of an orthographic camera's view, the top-left
 * when isLeftSide is set and the bottom-right otherwise, inset by half the gap plus half the
 * sprite size when a SpriteRenderer is present.
 */
using UnityEngine;

public class PositionController : MonoBehaviour {
	
	[SerializeField]
	Camera mCamera;
	[SerializeField]
	Vector2 gap;
	
	[SerializeField]
	TransfPosition trasPosition;

	[SerializeField]
	bool isLeftSide;
	Bounds bounds;
	
	Vector3 _objectPosition;
	// Use this for initialization
	void Start()
	{
		// Half the view height and, scaled by aspect, half its width, both in world units.
		float vertExtent = mCamera.orthographicSize; 
		float horzExtent = mCamera.aspect * vertExtent;
		
		if (GetComponent<SpriteRenderer> ()) {
			bounds = transform.GetComponent<SpriteRenderer>().bounds;
		}
		
		if (isLeftSide) {
			// Subtracting (h, -v) yields (camX - h, camY + v), the top-left corner, keeping the
			// object's own z.
			_objectPosition = new Vector3 (mCamera.transform.position.x, mCamera.transform.position.y, transform.position.z) - new Vector3 (horzExtent, -vertExtent, 0);
		}
		else {
			// Yields (camX + h, camY - v), the bottom-right corner.
			_objectPosition = new Vector3 (horzExtent, -vertExtent, 0) + new Vector3 (mCamera.transform.position.x, mCamera.transform.position.y, transform.position.z);
		}
		
		if (GetComponent<SpriteRenderer> ()) {
			// A 2x1 sprite with gap (0.4, 0.2) moves inward by (-1.2, 0.6) from the bottom-right, (1.2, -0.6) from the top-left.
			_objectPosition += new Vector3 (-(bounds.size.x + gap.x) / 2, (bounds.size.y + gap.y) / 2, 0) * (isLeftSide ? -1 : 1);
		}
		else {
			// Without a sprite, only half the gap insets the object.
			_objectPosition += new Vector3 (-gap.x / 2, gap.y / 2, 0) * (isLeftSide ? -1 : 1);
		}
		
		// The same offset is applied as world or local position, so local mode assumes the parent
		// frame matches the camera's.
		if (trasPosition == TransfPosition.POSITION) {
			transform.position = _objectPosition;
		}
		else {
			transform.localPosition = _objectPosition;
		}
		
	}
}
