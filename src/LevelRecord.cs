using System;


namespace Hextracer
{
	/// <summary>
	/// Result of one finished level: time taken, step count and undo count.
	/// </summary>
	public class LevelRecord
	{
		public TimeSpan Time { get; set; }       // a befejezési idő
		public int Steps { get; set; }           // hány lépésből
		public int Resets { get; set; }          // hányszor kellett visszavonni
		public LevelRecord() { }
		public LevelRecord(TimeSpan time, int steps, int resets) {
			Time = time;
			Steps = steps;
			Resets = resets;
		}
	}
}
