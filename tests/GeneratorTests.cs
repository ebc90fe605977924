/*
 * Tests DFSGenerator and GeneratorBase.ToCartesian: the maze stays inside the hexagon, is fully
 * connected from the centre and ends elsewhere; radius zero gives only the centre; and axial unit
 * steps map to hex-centre offsets.
 */
using System;
using System.Collections.Generic;
using Godot;
using Xunit;

namespace Hextracer.Tests;

public class GeneratorTests
{
    private static readonly Vector2 Centre = new Vector2(0, 0);

    [Fact]
    public void MazeIsConnectedInsideTheHexagonAndEndsAwayFromTheCentre()
    {
        const int radius = 4;
        IMazeGenerator generator = new DFSGenerator(radius);
        MazeGenerationResult result = generator.GenerateMaze();

        Assert.Contains(Centre, result.Maze);
        // A cell is inside when all three cube coordinates x, y and -x-y are below the radius in
        // size; with radius 4, (3,-3) passes but (2,2) fails because |x+y| is 4.
        Assert.All(result.Maze, cell =>
            Assert.True(Math.Abs(cell.X) < radius && Math.Abs(cell.Y) < radius && Math.Abs(cell.X + cell.Y) < radius));
        Assert.Contains(result.EndCoordinates, result.Maze);
        Assert.NotEqual(Centre, result.EndCoordinates);

        Vector2[] moves = { new Vector2(0, -1), new Vector2(1, -1), new Vector2(1, 0), new Vector2(0, 1), new Vector2(-1, 1), new Vector2(-1, 0) };
        HashSet<Vector2> reached = new HashSet<Vector2> { Centre };
        Queue<Vector2> queue = new Queue<Vector2>(reached);
        // Breadth-first search from the centre over maze cells only; equal counts afterwards mean
        // every cell is reachable.
        while (queue.Count > 0)
        {
            Vector2 cell = queue.Dequeue();
            foreach (Vector2 move in moves)
            {
                if (result.Maze.Contains(cell + move) && reached.Add(cell + move))
                {
                    queue.Enqueue(cell + move);
                }
            }
        }
        Assert.Equal(result.Maze.Count, reached.Count);
    }

    [Fact]
    public void RadiusBelowOneGivesTheCentreAloneAsMazeAndEnd()
    {
        MazeGenerationResult result = new DFSGenerator(0).GenerateMaze();

        Assert.Equal(new[] { Centre }, result.Maze);
        Assert.Equal(Centre, result.EndCoordinates);
    }

    [Fact]
    public void ToCartesianMapsAxialToHexCentres()
    {
        Vector2 right = GeneratorBase.ToCartesian(new Vector2(1, 0));
        Vector2 down = GeneratorBase.ToCartesian(new Vector2(0, 1));

        // Precision 5 rounds both values to five decimal places before comparing.
        Assert.Equal(1.5f, right.X, 5);
        Assert.Equal(MathF.Sqrt(3) / 2, right.Y, 5);
        Assert.Equal(0f, down.X, 5);
        Assert.Equal(MathF.Sqrt(3), down.Y, 5);
    }
}
