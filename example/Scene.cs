// Does the engine's part: lays the scene out in code, sends Awake and Start, then plays frames.
using System;
using System.Reflection;
using UnityEngine;

public class Scene {
    /// <summary>
    /// Each script sits on its own new GameObject, so GetComponent from one script finds nothing
    /// from the other two.
    /// </summary>
    public FlightController ship = new GameObject().AddComponent<FlightController>();
    public FlightCrosshairUI crosshair = new GameObject().AddComponent<FlightCrosshairUI>();
    public FlightTargetCaster marker = new GameObject().AddComponent<FlightTargetCaster>();
    /// <summary>
    /// Both the field writes below and Send use these flags, so they reach only non-public instance
    /// members.
    /// </summary>
    const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

    public Scene() {
        // The Rigidbody is added before Awake is sent, so it already exists when the scripts'
        // Awake and Start run.
        ship.gameObject.AddComponent<Rigidbody>();
        // As Unity's serializer would.
        marker.GetType().GetField("mainCamera", Private).SetValue(marker, new GameObject().AddComponent<Camera>());
        // Bit 8 alone is set, so raycasts see the layer-8 box and skip the layer-9 one.
        marker.GetType().GetField("layerMask", Private).SetValue(marker, new LayerMask { value = 1 << 8 });
        // This box is 1 deep, so its front face is at z 49.5, the marker depth the tests expect.
        new GameObject { layer = 8, transform = { position = new(0, 0, 50) } }.AddComponent<BoxCollider>().size = new(40, 20, 1);
        // This box stands between the camera and the wall, and only the mask keeps rays from
        // stopping on it.
        new GameObject { layer = 9, transform = { position = new(-5, 0, 20) } }.AddComponent<BoxCollider>().size = new(6, 6, 1);
        // Every script gets Awake before any gets Start.
        Send("Awake");
        Send("Start");
    }

    void Send(string message) {
        // Scripts without the method give null here and are skipped.
        foreach (var script in new MonoBehaviour[] { ship, crosshair, marker })
            script.GetType().GetMethod(message, Private)?.Invoke(script, null);
    }

    public void Frame(float mouseX, float mouseY, float horizontal, float vertical) {
        Input.mousePosition = new(mouseX, mouseY, 0);
        Input.axes["Horizontal"] = horizontal;
        Input.axes["Vertical"] = vertical;
        Send("Update");
    }

    static void Main() {
        var scene = new Scene();
        Console.WriteLine($"cursor visible {Cursor.visible}, {Cursor.lockState}");
        for (string line; (line = Console.ReadLine()) != null;) {
            // Each input line needs four space-separated numbers: mouse x, mouse y, horizontal,
            // vertical.
            var v = Array.ConvertAll(line.Split(' '), float.Parse);
            scene.Frame(v[0], v[1], v[2], v[3]);
            var ship = scene.ship.transform;
            Console.WriteLine($"ship {ship.position} {ship.rotation} crosshair {scene.crosshair.transform.position} marker {scene.marker.transform.position}");
        }
    }
}
