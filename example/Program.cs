/*
 * Generates a maze with the radius given as the first command-line argument, then prints each
 * cell's axial and Cartesian coordinates, the cell count and the end cell.
 */
using System;
using Godot;
using Hextracer;

IMazeGenerator generator = new DFSGenerator(int.Parse(args[0]));
MazeGenerationResult result = generator.GenerateMaze();
foreach (Vector2 cell in result.Maze)
{
    Vector2 position = GeneratorBase.ToCartesian(cell);
    Console.WriteLine($"({cell.X}, {cell.Y}) -> ({position.X:0.###}, {position.Y:0.###})");
}
Console.WriteLine($"cells: {result.Maze.Count}");
Console.WriteLine($"end: ({result.EndCoordinates.X}, {result.EndCoordinates.Y})");
