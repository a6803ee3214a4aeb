/*
 * Scales the attached sprite to the main camera's orthographic view, once in Start and again every
 * FixedUpdate while ExecuteOnUpdate is set. Without KeepAspectRatio, Resize stretches each axis on
 * its own. With it, Resize fits one axis to the view and derives the other axis from the sprite's
 * width/height ratio.
 */
using UnityEngine;

public class AutoStretchSprite : MonoBehaviour {
	public bool KeepAspectRatio = true;
	public bool ExecuteOnUpdate = true;

	// Use this for initialization
	void Start () {
		Resize (KeepAspectRatio);
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		if(ExecuteOnUpdate)
		    Resize (KeepAspectRatio);
	}

	private void Resize(bool keepAspect = false) {

		SpriteRenderer s = GetComponent<SpriteRenderer> ();

		this.transform.localScale = new Vector3 (1, 1, 1);

		float width = s.sprite.bounds.size.x;
		float height = s.sprite.bounds.size.y;

		float worldScreenHeight = Camera.main.orthographicSize * 2;
		// World width is world height times the screen aspect. For example, orthographicSize 5 on
		// 1920x1080 gives a height of 10 and a width of about 17.78.
		float worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;

		if (keepAspect) {
			Vector3 newSize = new Vector3 (1, 1, 1);

			Vector2 size = new Vector2 (width / height, height / width);

			// Fills along the axis with the larger scale factor. For example, a 4x2 sprite on a
			// 17.78x10 view compares 4.44 with 5, so y becomes 5 and x becomes 5 * 2 = 10.
			if (worldScreenWidth / width > worldScreenHeight / height) {
				newSize.x = (worldScreenWidth / width);
				newSize.y = newSize.x * size.y;
			} else {
				newSize.y = (worldScreenHeight / height);
				newSize.x = newSize.y * size.x;

			}
			this.transform.localScale = newSize;
		}
		else {
			// Each axis gets its own factor, so the sprite's bounds exactly match the view in both
			// directions.
			this.transform.localScale = new Vector3((worldScreenWidth / width),
				(worldScreenHeight / height), 1);
		}

	}

}
