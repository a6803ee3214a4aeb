/*
 * Destroys any object tagged Car that enters this object's trigger collider.
 */
using UnityEngine;

public class CarDestroy : MonoBehaviour
{

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag("Car"))
		{
			Destroy(other.gameObject);
		}

	}
}
