// Stand-in for the Godot 4 engine's Vector2 and RandomNumberGenerator, with only the members
// that Hextracer calls. GodotSharp's RandomNumberGenerator needs the native engine, which
// cannot run here, so this file replaces the engine outside of Godot.
using System;

namespace Godot;

public readonly record struct Vector2(float X, float Y)
{
    public static Vector2 operator +(Vector2 left, Vector2 right) => new Vector2(left.X + right.X, left.Y + right.Y);
}

public class RandomNumberGenerator
{
    private readonly Random random = new Random();

    /// <summary>
    /// Excludes 1.0, unlike Godot's Randf.
    /// </summary>
    public float Randf() => random.NextSingle();
}
