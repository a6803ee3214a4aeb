/*
 * Declares Level, a plain data holder nested in LevelManager that carries one level's settings.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {

	public class Level
	{
		public int number;
		public int goals;
		public int remainingHits;
		public int targets;
		public int power, angle;
		public bool isWind;
		public int levelTime;
		public bool isTimeEnabled;
		public int keeperLevel;
		public Vector2 ballPosition;

		/// <summary>
		/// Argument names differ from fields: requiredGoals fills goals, time fills levelTime,
		/// hasTime fills isTimeEnabled and goalkeeperLevel fills keeperLevel.
		/// </summary>
		public Level(int number, int requiredGoals, int remainingHits, int targets, bool isWind, int time, bool hasTime, int goalkeeperLevel, Vector2 ballPosition)
		{
			this.number = number;
			this.goals = requiredGoals;
			this.isWind = isWind;
			this.remainingHits = remainingHits;
			this.targets = targets;
			// Not taken from the arguments; every Level starts with power and angle at -1.
			this.power = -1;
			this.angle = -1;

			levelTime = time;
			isTimeEnabled = hasTime;
			keeperLevel = goalkeeperLevel;
			this.ballPosition = ballPosition;
		}
	}
}
