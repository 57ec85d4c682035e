/*
 * Moves a ship inside a rectangle of local positions from the keyboard axes and turns it toward
 * the mouse pointer each frame. Movement runs first because it stores the horizontal input that
 * the look step reads for roll.
 */
using Unity.Mathematics;
using UnityEngine;

public class FlightController : MonoBehaviour {
    [Header("Movement & Agility")]
    [SerializeField] private float xSpeed = 1f;

    [SerializeField] private float ySpeed = 1f;

    [SerializeField] private float lookSpeed = 5f;

    [SerializeField] private float rollFactor = 1;

    [Header("Screen Bounds")]
    [SerializeField] private float xRange = 10f;

    [SerializeField] private float yRange = 5f;

    private readonly float _screenClamp = 0.5f;

    private FlightTargetCaster _targetCaster;

    private float _xInput;
    private float _yInput;

    private Rigidbody _rigidbody;

    private void Start() {
        _rigidbody = GetComponent<Rigidbody>();

        _targetCaster = FindObjectOfType<FlightTargetCaster>();
    }

    private void Update() {
        UpdateShipMovement();
        UpdateShipLook();
    }

    private void UpdateShipLook() {
        var verticalInput = Input.mousePosition.y;
        var horizontalInput = Input.mousePosition.x;

        // Half the screen size, so offsets from the centre map to -1..1; width 1920 with the mouse
        // at x 1440 gives (1440-960)/960 = 0.5.
        float yScreenClamp = Screen.height * _screenClamp;
        float xScreenClamp = Screen.width * _screenClamp;

        float yAngleRotation =  verticalInput - yScreenClamp;
        float normYAngleRotation = yAngleRotation / yScreenClamp;

        float xAngleRotation = horizontalInput - xScreenClamp;
        float normXAngleRotation = xAngleRotation / xScreenClamp;

        normYAngleRotation = Mathf.Clamp(normYAngleRotation, -1f, 1f);
        normXAngleRotation = Mathf.Clamp(normXAngleRotation, -1f, 1f);

        normYAngleRotation = -normYAngleRotation;

        // Unity.Mathematics reads these as radians, so a pointer at the screen edge turns about 57
        // degrees; roll follows horizontal input.
        var lookTarget = quaternion.Euler(normYAngleRotation, normXAngleRotation, -_xInput * rollFactor);

        var lookDirection = Quaternion.RotateTowards(quaternion.identity, lookTarget, float.MaxValue);

        // Eases toward the target; Lerp clamps t to 1, so a large lookSpeed snaps.
        transform.rotation = Quaternion.Lerp(transform.rotation, lookDirection, lookSpeed * Time.deltaTime);
    }

    private void UpdateShipMovement() {
        _xInput = Input.GetAxis("Horizontal");
        _yInput = Input.GetAxis("Vertical");

        // Scaled by deltaTime for per-second speed: axis 1, xSpeed 1, deltaTime 0.02 moves 0.02
        // units.
        var xOffset = _xInput * Time.deltaTime * xSpeed;
        var yOffset = _yInput * Time.deltaTime * ySpeed;

        var localPosition = transform.localPosition;
        float xMovement = localPosition.x + xOffset;
        float yMovement = localPosition.y + yOffset;

        // Bounds are in local space, relative to the parent, and z is kept unchanged.
        var xClampedMovement = Mathf.Clamp(xMovement, -xRange, xRange);
        var yClampedMovement = Mathf.Clamp(yMovement, -yRange, yRange);

        transform.localPosition = new Vector3(xClampedMovement, yClampedMovement, localPosition.z);
    }
}
