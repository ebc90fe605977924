using System;
using Hextracer;

IMazeGenerator generator = new DFSGenerator(int.Parse(args[0]));
MazeGenerationResult result = generator.GenerateMaze();
foreach (var cell in result.Maze)
{
    var position = GeneratorBase.ToCartesian(cell);
    Console.WriteLine($"({cell.X}, {cell.Y}) -> ({position.X:0.###}, {position.Y:0.###})");
}
Console.WriteLine($"cells: {result.Maze.Count}");
Console.WriteLine($"end: ({result.EndCoordinates.X}, {result.EndCoordinates.Y})");
