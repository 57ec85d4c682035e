/*
 * Plays frames on a Scene with chosen mouse positions and axis values, then compares the
 * transforms against the strings produced by the stub's Vector3 and Quaternion formatting. Each
 * test gets a new Scene from the field initializer.
 */
using UnityEngine;
using Xunit;

public class FlightTests {
    Scene scene = new();

    [Fact]
    public void AxesMoveTheShipWithinItsBounds() {
        scene.Frame(960, 540, 1, -0.5f);
        Assert.Equal("(0.02, -0.01, 0)", $"{scene.ship.transform.localPosition}");
        // 600 frames push the ship far enough that the bounds, not the frame count, decide the
        // final position.
        for (int i = 0; i < 600; i++) scene.Frame(960, 540, -1, 1);
        Assert.Equal("(-10, 5, 0)", $"{scene.ship.transform.localPosition}");
    }

    [Fact]
    public void CursorTurnsTheShipAndHorizontalRollsIt() {
        scene.Frame(960, 1080, 0, 0);
        Assert.Equal("(-0.048, 0, 0, 0.999)", $"{scene.ship.transform.rotation}");
        for (int i = 0; i < 200; i++) scene.Frame(5000, 540, 1, 0);
        Assert.Equal("(-0.23, 0.421, -0.421, 0.77)", $"{scene.ship.transform.rotation}");
    }

    [Fact]
    public void CrosshairHidesTheCursorAndFollowsTheMouse() {
        // Cursor is static and shared by all scenes, so it is reset and a new Scene built to show
        // that this scene's Start hides it.
        Cursor.visible = true;
        scene = new();
        scene.Frame(100, 200, 0, 0);
        Assert.False(Cursor.visible);
        Assert.Equal(CursorLockMode.Confined, Cursor.lockState);
        Assert.Equal("(100, 200, 0)", $"{scene.crosshair.transform.position}");
    }

    [Fact]
    public void MarkerHitsTheMaskOnlyAndStaysOnAMiss() {
        scene.Frame(960, 540, 0, 0);
        Assert.Equal("(0, 0, 49.5)", $"{scene.marker.transform.position}");
        // At mouse x 800 the ray runs x = -160/935.3 per unit of z, so it reaches z 49.5 at x
        // -8.47. At mouse x 0 it would reach x -50.8, past the wall's ±20, so that miss leaves the
        // marker where it was.
        scene.Frame(800, 540, 0, 0);
        scene.Frame(0, 540, 0, 0);
        Assert.Equal("(-8.47, 0, 49.5)", $"{scene.marker.transform.position}");
    }
}
