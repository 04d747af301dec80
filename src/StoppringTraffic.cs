/*
 * An empty component type; a parked car must have it removed.
 */
using UnityEngine;

public class StoppringTraffic : MonoBehaviour
{
}
