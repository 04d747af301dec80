/*
 * An empty component type; the tests toggle-check it on the city camera.
 */
using UnityEngine;

public class SmoothFollow1 : MonoBehaviour
{
}
