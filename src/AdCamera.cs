/*
 * Orbits this object around the target's starting position, turning 5 degrees about the world up
 * axis whenever the touch pad's vertical input changes.
 */
using UnityEngine;

public class AdCamera : MonoBehaviour
{
	public SimpleTouchPad touchPad;
	public float rotationSpeed = 10;
	public float speed = 10;
	public GameObject target;
	private float currentTranslation;
	
	private Vector3 point;
	
	void Start()
	{
		// Captured once, so the pivot doesn't follow the target afterwards.
		point = target.transform.position;
		transform.LookAt(point);
	}
	
	void FixedUpdate()
	{
		Vector2 direction = touchPad.GetDirection();
		
		float translationAmount = direction.y* speed;
		if (currentTranslation != translationAmount)
		{
			currentTranslation = translationAmount;
			// Steps a fixed 5 degrees only when the value changes; releasing (0) doesn't step.
			if (direction.y != 0) transform.RotateAround(point, new Vector3(0.0f, 1.0f, 0.0f), 5 * Mathf.Sign(direction.y));
		}
	}
}
