/*
 * Hides the cursor and confines it to the game window once, then each frame moves this object to
 * the mouse's screen pixel position.
 */
using UnityEngine;

public class FlightCrosshairUI : MonoBehaviour {
    private void Awake() {
        Cursor.visible = false;
        Cursor.lockState = CursorLockMode.Confined;
    }

    private void Update() {
        UpdateCrosshairPosition();
    }

    private void UpdateCrosshairPosition() {
        gameObject.transform.position = Input.mousePosition;
    }
}
