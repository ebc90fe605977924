/*
 * Declares the one operation every maze generator offers: producing a maze result.
 */
namespace Hextracer;

public interface IMazeGenerator
{
    MazeGenerationResult GenerateMaze();
}
