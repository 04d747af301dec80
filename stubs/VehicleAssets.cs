// Stand-ins for the vehicle assets (EVP's VehicleStandardInput, BikeCamera), the waypoint asset
// (SWS.splineMove) and the camera asset (UnityStandardAssets.Utility.SmoothFollow): only the
// members ControlsShiftScript calls. The destroy calls remove the driven copy they sit on.
using UnityEngine;

namespace EVP
{
    public class VehicleStandardInput : MonoBehaviour
    {
        public void DestroyCar() => Destroy(gameObject);
    }
}

public class BikeCamera : MonoBehaviour
{
    public void DestroyBike() => Destroy(gameObject);
}

namespace SWS
{
    // Drives nothing here; Stop switches it off.
    public class splineMove : MonoBehaviour
    {
        public void Stop() => enabled = false;
    }
}

namespace UnityStandardAssets.Utility
{
    // Follows nothing here; it is only switched on and off.
    public class SmoothFollow : MonoBehaviour { }
}
