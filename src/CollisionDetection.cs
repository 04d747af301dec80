/*
 * Removes its own GameObject when DestroyBicycle is called.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class CollisionDetection : MonoBehaviour {



	public void DestroyBicycle()
	{
		Destroy (gameObject);
	}
}
