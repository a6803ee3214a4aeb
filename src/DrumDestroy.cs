/*
 * Destroys any object tagged Drum that enters this object's trigger collider.
 */
using UnityEngine;

public class DrumDestroy : MonoBehaviour
{

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag("Drum"))
		{
			Destroy(other.gameObject);
		}
		
	}
}
