/*
 * An empty component type; a parked motorbike must have it removed.
 */
using UnityEngine;

public class StoppringTraffic1 : MonoBehaviour
{
}
