// Stand-in for the Unity.Mathematics package: what the scripts call.
using N = System.Numerics;

namespace Unity.Mathematics;

public record struct quaternion(N.Quaternion value) {
    public static quaternion identity = new(N.Quaternion.Identity);
    // Radians, applied z, then x, then y.
    public static quaternion Euler(float x, float y, float z) => new(N.Quaternion.CreateFromYawPitchRoll(y, x, z));
    public static implicit operator UnityEngine.Quaternion(quaternion q) => q.value;
}
