/*
 * On each left click, casts a ray from the main camera through the cursor, moves this object to
 * the hit point pushed out along the surface normal, and sends its transform to SetTarget on
 * setTargetOn. Clicks that hit no collider do nothing.
 */
using UnityEngine;

namespace UnityStandardAssets.SceneUtils
{
    public class PlaceTargetWithMouse : MonoBehaviour
    {

        public GameObject setTargetOn;

        public float surfaceOffset = 1.5f;

        void Update()
        {
            if (Input.GetMouseButtonDown(0))
            {

                var ray = Camera.main.ScreenPointToRay(Input.mousePosition);

                RaycastHit hit;
                if (Physics.Raycast(ray, out hit))
                {

                    // With surfaceOffset 1.5 on flat ground, the object ends up 1.5 units above
                    // the hit point.
                    transform.position = hit.point + hit.normal * surfaceOffset;

                    if (setTargetOn != null)
                    {
                        setTargetOn.SendMessage("SetTarget", transform);
                    }
                }
            }
        }
    }
}
