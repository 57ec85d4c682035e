/*
 * Each frame casts a ray from the camera through the mouse pointer and moves this object to the
 * hit point on the masked layers.
 */
using UnityEngine;

public class FlightTargetCaster : MonoBehaviour {
    [SerializeField] private Camera mainCamera;

    [SerializeField] private LayerMask layerMask;

    private void Start() {
        Cursor.lockState = CursorLockMode.Confined;
        Cursor.visible = false;
    }

    private void Update() {
        UpdateCasterTarget();
    }

    private void UpdateCasterTarget() {
        Ray ray = mainCamera.ScreenPointToRay(Input.mousePosition);
        // On a miss the object stays at the last hit.
        if (Physics.Raycast(ray, out var raycastHit, float.MaxValue, layerMask)) {
            transform.position = raycastHit.point;
        }
    }
}
