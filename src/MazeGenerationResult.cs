/*
 * Pairs a generated maze's cell set with its end coordinates so both can be returned together.
 */
namespace Hextracer;
using Godot;
using System.Collections.Generic;

public class MazeGenerationResult
{
    public HashSet<Vector2> Maze { get; }
    public Vector2 EndCoordinates { get; }

    public MazeGenerationResult(HashSet<Vector2> maze, Vector2 endCoordinates)
    {
        // Keeps the caller's set itself, so later changes to it show through Maze.
        Maze = maze;
        EndCoordinates = endCoordinates;
    }
}
