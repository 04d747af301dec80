/*
 * An empty component type; the tests read only its enabled flag on wheels.
 */
using UnityEngine;

public class RotateWheel : MonoBehaviour
{
}
