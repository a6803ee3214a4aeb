// Stand-in for the level map store asset (LevelsMap, IMapProgressManager,
// PlayerPrefsMapProgressManager, LevelReachedEventArgs): the map keeps each level's best stars in
// PlayerPrefs; a tap on an open level raises LevelSelected and then, unless confirmation is on,
// LevelReached. Level N is open once level N-1 has stars; a locked level does nothing.
using System;
using UnityEngine;

namespace Assets.Plugins.SmartLevelsMap.Scripts
{
	public class LevelReachedEventArgs : EventArgs
	{
		public int Number { get; private set; }
		public LevelReachedEventArgs(int number) { Number = number; }
	}

	public interface IMapProgressManager
	{
		int LoadLevelStarsCount(int level);
		void SaveLevelStarsCount(int level, int starsCount);
	}

	public class PlayerPrefsMapProgressManager : IMapProgressManager
	{
		public int LoadLevelStarsCount(int level) { return PlayerPrefs.GetInt("MapLevelStars_" + level); }
		public void SaveLevelStarsCount(int level, int starsCount)
		{
			PlayerPrefs.SetInt("MapLevelStars_" + level, starsCount);
			PlayerPrefs.Save();
		}
	}

	public class LevelsMap : MonoBehaviour
	{
		public static event EventHandler<LevelReachedEventArgs> LevelSelected;
		public static event EventHandler<LevelReachedEventArgs> LevelReached;
		public bool IsConfirmationEnabled;
		static LevelsMap instance;
		static readonly IMapProgressManager progress = new PlayerPrefsMapProgressManager();

		void Awake() { instance = this; }

		public static bool GetIsConfirmationEnabled() { return instance && instance.IsConfirmationEnabled; }

		public static void CompleteLevel(int number, int starsCount)
		{
			if (progress.LoadLevelStarsCount(number) < starsCount) progress.SaveLevelStarsCount(number, starsCount);
		}

		/// <summary>A tap on level number's button.</summary>
		public void TapLevel(int number)
		{
			if (number > 1 && progress.LoadLevelStarsCount(number - 1) == 0) return;
			var args = new LevelReachedEventArgs(number);
			LevelSelected?.Invoke(this, args);
			if (!IsConfirmationEnabled) LevelReached?.Invoke(this, args);
		}
	}
}
