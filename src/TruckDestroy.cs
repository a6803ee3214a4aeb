/*
 * Destroys any object tagged Truck that enters this object's trigger collider.
 */
using UnityEngine;

public class TruckDestroy : MonoBehaviour
{

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag("Truck"))
		{
			Destroy(other.gameObject);
		}

	}
}
