/*
 * Builds a random maze on a hexagonal board of axial coordinates, centred on the origin.
 * GeneratorBase holds the board radius, the RNG, the six neighbour offsets, the bounds test and
 * the axial-to-Cartesian conversion. DFSGenerator grows the maze from the origin with a stack:
 * each popped cell claims its unclaimed neighbours and opens each one with a probability that
 * falls as more cells are opened. It returns the opened cells and the cell found farthest along
 * the search tree.
 */
using System;
using System.Collections.Generic;
using Godot;
namespace Hextracer
{
    public abstract class GeneratorBase
    {
        //Vector2(q,r) felfogható axiális-koordinátákként: 
            // q: bal-jobbra menő vektor egységnyi hosszal
            // r: föl-le menő vektor egységnyi hosszal
        protected static readonly Vector2[] PossibleMoves =
        {
            new Vector2(0, -1),  // 0° up
            new Vector2(1, -1),  // 60° up-right
            new Vector2(1, 0),   // 120° down-right
            new Vector2(0, 1),   // 180° down
            new Vector2(-1, 1),  // 240° down-left
            new Vector2(-1, 0)   // 300° up-left
        };

        protected int Radius { get; }
        protected RandomNumberGenerator RNG { get; }

        protected GeneratorBase(int radius, RandomNumberGenerator rng)
        {
            // The radius is raised to at least 1; with radius 1 only the origin passes ValidMove,
            // so the maze is that single cell.
            Radius = Math.Max(1, radius);
            RNG = rng ?? new RandomNumberGenerator();
        }

        /// <summary>
        /// Converts to cube coordinates (s = -q - r) and requires each of the three to lie strictly
        /// inside ±Radius; with Radius 2, (1,-1) has s = 0 and passes, while (1,1) has s = -2 and
        /// fails.
        /// </summary>
        protected bool ValidMove(Vector2 coord)
        {
            float s = -coord.X - coord.Y;
            return coord.X > -Radius && coord.X < Radius &&
                   coord.Y > -Radius && coord.Y < Radius &&
                   s > -Radius && s < Radius;
        }

        protected List<Vector2> ValidMoves(Vector2 coord)
        {
            List<Vector2> validMoves = new List<Vector2>();
            foreach (Vector2 move in PossibleMoves)
            {
                Vector2 newCoord = coord + move;
                if (ValidMove(newCoord))
                {
                    validMoves.Add(newCoord);
                }
            }
            return validMoves;
        }

        /// <summary>
        /// Returns the third cube coordinate, chosen so that q + r + s = 0.
        /// </summary>
        protected static float CalculateS(Vector2 coord)
        {
            return -coord.X - coord.Y;
        }

        /// <summary>
        /// axiális → kartéziánus
        /// </summary>
        public static Vector2 ToCartesian(Vector2 coord)
        {
            // Flat-top layout with unit cell size: (1,0) maps to (1.5, about 0.866).
            float x = 1.5f * coord.X;
            float y = (float)(Math.Sqrt(3) * (coord.Y + coord.X / 2.0));
            return new Vector2(x, y);
        }
    }

    public class DFSGenerator : GeneratorBase, IMazeGenerator
    {
        public DFSGenerator(int radius, RandomNumberGenerator rng = null) : base(radius, rng) { }

        public MazeGenerationResult GenerateMaze()
        {
            // konstruálás mélységi kereséssel!
            // csak felnyitott mezők jelennek meg, de nincs tudásunk olyan mezőkről, amiket nem fedtünk fel!
            Vector2 start = new Vector2(0, 0);
            HashSet<Vector2> visited = new HashSet<Vector2> { start };
            HashSet<Vector2> validated = new HashSet<Vector2> { start };

            Stack<Vector2> stack = new Stack<Vector2>();
            Dictionary<Vector2, int> distances = new Dictionary<Vector2, int>();
            stack.Push(start);
            distances[start] = 0;
            
            int cellCount = 1;               // hány cella került be
            // The number of cells that pass ValidMove, for example 7 at Radius 2 and 19 at Radius
            // 3.
            int totalCells = 3 * Radius * Radius - 3 * Radius + 1;
            double branchProb = 1.0;  // p_0
            Vector2 end = start;
            int maxDist = 0;

            while (stack.Count > 0)
            {
                Vector2 current = stack.Pop();
                int distCurrent = distances[current];

                // összegyűjtjük mely szomszédokat vesszük validálásra
                List<Vector2> neighbours = ValidMoves(current);
                // validáljuk őket, ügyelve, hogy semmiképp ne érintsük a már felfedett mezőket
                List<Vector2> toPushMoves = new List<Vector2>();
                foreach (Vector2 move in neighbours)
                {
                    // A cell is claimed only once, by the first cell to reach it; if the random
                    // draw then leaves it closed, no other cell can open it, which is what leaves
                    // walls.
                    if (!validated.Contains(move))
                    {
                        validated.Add(move);
                        toPushMoves.Add(move);
                    }
                }
                
                //visszapusholjuk a szomszédokat random faktorral, de csak felnyitunk, ha meg nem volt feldolgozva!
                foreach (Vector2 move in toPushMoves)
                {
                    // Visszapusholásé faktor *ha úgy dönt tágasabb legyen a labirintus*
                    if (RNG.Randf() < branchProb)
                    {
                        int newDistance = distCurrent + 1;
                        distances[move] = newDistance;
                        // track farthest cell
                        if (newDistance > maxDist)
                        {
                            // A strict comparison keeps the first cell to reach each new depth;
                            // depth counts steps along the search tree, not shortest paths.
                            maxDist = newDistance;
                            end = move;
                        }
                        stack.Push(move);
                        visited.Add(move);
                        cellCount++;
                        
                        // Only the first opened cell uses the initial 1.0; afterwards the chance
                        // starts near 0.6 and would reach 0.3 if every cell were open (0.6 / (1 +
                        // log2 2)).
                        branchProb = 0.6 / (1 + Math.Log2(1 + (double)cellCount / totalCells));
                    }
                }
            }
            // If nothing beyond the origin is opened, the end is the origin itself.
            return new MazeGenerationResult(visited, end);
        }
    }
}
