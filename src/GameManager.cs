/*
 * Runs one level of a football kicking game as a single scene-wide instance: it loads the level's
 * rules from LevelInstatination.levelsArray, spawns the level prefab, and counts kicks, goals,
 * targets and score. Shot results arrive either through the GoalDetermine finish-shoot event
 * (ManageGoal and ManageMiss) or through playerDidHitTheBall. The loaded scene name reverses the
 * meaning of results. In "1.Shoot" goals and target hits move toward completion. In "3.GoalKeeper"
 * misses count as saves worth 1000 points, and running out of kicks completes the level.
 * Completion advances ControllerScript.CURRENT_PLAYING_LEVEL, may raise the unlocked level and
 * banks coins through SaveCoins; failure goes through displaySummaryDilog.
 */
using UnityEngine;
using Assets.Plugins.SmartLevelsMap.Scripts;
using UnityEngine.UI;

	public class GameManager : MonoBehaviour 
	{

		Constants.RandomTargetPosition randomTargetPosition;


		#region Singletone
		
		//singleton object.
		private static GameManager sInstance = null;
		
		//Instance variable. Getter only.
		public static GameManager instance
		{
			get 
			{ 
				return sInstance; 
			}
		}

		#endregion
		
		/// <summary>
		/// Read and cleared by playerDidHitTheBallLevelBase: when true at kick time the kick counts
		/// as a target hit, then it is reset so the next kick starts as a miss.
		/// </summary>
		public bool hitToTargetSuccessfull = false;
		public float targetRemaining;
		public float goalsRemaining;
		public float timeRemaining;
		/// <summary>
		/// One-shot guard: once displaySummaryDilog sets it, further calls return immediately.
		/// </summary>
		public bool isLevelOver;
		public float score = 0;
		/// <summary>
		/// Coin balance captured in Start, truncated to a whole number but stored as a float.
		/// </summary>
		public static float initialCoins;
		/// <summary>
		/// Grows by score/250 on each SaveCoins call; unlike totScore, Start never resets it.
		/// </summary>
		public static float addedCoins;

		/// <summary>
		/// Reset to zero in Start and increased by the current score on every SaveCoins call.
		/// </summary>
		public static float totScore;


		GameObject targetParents;

		GameObject GoalKeeper; 


		public Vector3 RandomeLevels;

		public GameObject LevelDescriptionPanel;
		public GameObject LevelCompletePanel;
		public GameObject LevelFailPanel;


		public Text levelNumber_Description;
		public Text goalsToMake;
		public Text goalsTargets;
		public Text secondsShotsLabel;
		public Text secondsShots;
		public Text goalsToMakeTarget;


		public int targetDestroyed;
		public int Goals;
		public bool isGoalLevel;
		public bool isWindLevel;
		public bool isTimeLevel;
		public float scoreValue;
		public float valueAdded;//not used

		public float totalTimeForThisLevel;
		/// <summary>
		/// The default of 5 only matters before InstantiateLevel overwrites it with the level's
		/// remainingHits.
		/// </summary>
		public float hitsRemaining = 5f;
		public float totalHitsForThisLevel;

		public GameObject newLevelPanel;

		/// <summary>
		/// Keeper difficulty from the level data; InstantiateLevel applies it directly, while
		/// Update only ever raises GoalKeeperLevel.share to it.
		/// </summary>
		public int goalkeeperLevel;


		public Material goalkeeperMaterial;
		public Texture[] goalkeeperTextures;


		/// <summary>
		/// Static so the last chosen keeper texture survives into the next Start, which re-rolls
		/// until it gets a different index.
		/// </summary>
		static int previousTexture = 0;
		static int newTexture = 0;

		public Texture[] goalNetTextures;
		public Texture[] grassTextures;
		public Texture[] footballTextures;
		public GameObject goal;

		public Material grassMainMaterial;
		public Material footballMaterial;
		public Material goalNet;
		
		public void MainMenu() 
		{
			Application.LoadLevelAsync("MenuScene");
		}


		/// <summary>
		/// BonusScore is reset to 1 before the singleton check, so even a duplicate that destroys
		/// itself resets it.
		/// </summary>
		void Awake()
		{
			Constants.BonusScore = 1;
			if (sInstance == null) 
			{
				sInstance = this;
			} 
			else 
			{
				Destroy(this.gameObject);
			}
		}

		// Use this for initialization
		void Start () 
		{
			// Restores normal time, because displaySummaryDilog freezes the game with timeScale 0.
			Time.timeScale=1;

			totScore = 0f;
				initialCoins = (int)ControllerScript.getCoins ();
			Constants.timerTargetAvailable=false;
			Constants.randomLevel=0;
			Constants.canthrow=true;

			GoalKeeper = GameObject.FindGameObjectWithTag ("Player");


			// The object tagged Player is hidden until something else enables it.
			if (GoalKeeper) {
				GoalKeeper.SetActive(false);
			}
			InstantiateLevel(ControllerScript.CURRENT_PLAYING_LEVEL);

			// Re-rolls until the index differs from the previous scene's; for example, with
			// previous 2, a roll of 2 is discarded and a roll of 0 is used.
			while (newTexture == previousTexture)   
				
			{
				
				newTexture= Random.Range(0,goalkeeperTextures.Length);
				
			}
			
			goalkeeperMaterial.mainTexture =goalkeeperTextures[newTexture];
			previousTexture = newTexture;
		

			ChangeTextures ();


		}
		/// <summary>
		/// For net, grass and ball alike, the selected name from ControllerScript is matched
		/// against the texture asset names. The last match wins, and no match leaves the material's
		/// current texture as it is.
		/// </summary>
		void ChangeTextures()
		{

			goal=GameObject.FindGameObjectWithTag("Goal");

			goalNet =goal.GetComponent<SkinnedMeshRenderer>().material;

			string goalName=ControllerScript.GetSelectedGoalNet();
			string grass=ControllerScript.GetSelectedGrass();
			string ball=ControllerScript.GetSelectedFootball();


			for(int i=0;i<goalNetTextures.Length;i++)
			{
				if(goalNetTextures[i].name==goalName)
				{
					goalNet.mainTexture=goalNetTextures[i];
					
					
				}
			}

			for(int i=0;i<grassTextures.Length;i++)
			{
				if(grassTextures[i].name==grass)
				{
					grassMainMaterial.mainTexture=grassTextures[i];
				}
			}
			
			for(int i=0;i<footballTextures.Length;i++)
			{
				if(footballTextures[i].name==ball)
				{
					footballMaterial.mainTexture=footballTextures[i];
				}
			}

		}


		/// <summary>
		/// Removing with a new delegate works because C# delegate equality compares target and
		/// method, so the handler added earlier is the one removed.
		/// </summary>
		public void subscribeToEvent(bool sub)
		{
			if(sub)
			{
				GoalDetermine.EventFinishShoot += new GoalEvent(EventShootFinish);
			}
			else
			{
				GoalDetermine.EventFinishShoot -= new GoalEvent(EventShootFinish);
			}
		}



		/// <summary>
		/// Paired with OnEnable so a disabled manager receives no shot events.
		/// </summary>
		void OnDisable ()
		{
			subscribeToEvent (false);
		}

		void OnEnable()
		{
			subscribeToEvent (true);
		}

		/// <summary>
		/// A miss only counts here on goal levels; on target levels each kick is counted by
		/// playerDidHitTheBall.
		/// </summary>
		void EventShootFinish(bool goal , Area area)
		{
			if(goal)
			{
				ManageGoal(area);
			}
			else
			{
				if(isGoalLevel)
				{
					ManageMiss();
				}
			}
		}


		/// <summary>
		/// Every goal decrements goalsRemaining. Only in "1.Shoot" does the hit area add points,
		/// for example a corner goal adds ControllerScript.cornerScore. When the goal count is used
		/// up, the shooter scene completes the level. The keeper scene shows the summary after 1.2
		/// seconds, which Invoke measures in scaled time.
		/// </summary>
		void ManageGoal(Area areaHit)
		{
			Goals++;
			goalsRemaining--;

			if(Application.loadedLevelName.Equals("1.Shoot"))
			{
				switch(areaHit)
				{
					case Area.CornerLeft:
					case Area.CornerRight:
						scoreValue = ControllerScript.cornerScore;
						score+= scoreValue;
						break;
					case Area.Left:
					case Area.Right:
						scoreValue = ControllerScript.sidePanel;
						score+= scoreValue;
						break;
					case Area.Top:
						scoreValue = ControllerScript.topPanel;
						score+= scoreValue;
						break;
					case Area.Bottom:
						scoreValue = ControllerScript.midGoal;
						score+= scoreValue;
						break;
				}
				HUDManagerScript.instance.showReward();
			}

			HUDManagerScript.instance.updateScore();

			if(isGoalLevel && goalsRemaining  <= 0)
			{
				if(Application.loadedLevelName.Equals("1.Shoot"))
				{
					AchievmentHandlingManager.isLevelAchievementUnlock();
					ControllerScript.CURRENT_PLAYING_LEVEL++;
					// Unlocks only progress past the highest unlocked level, up to 100. With a
					// maximum of 7, finishing level 7 makes the current level 8 and sets 8;
					// replaying level 3 gives 4, which changes nothing.
					if(ControllerScript.getMaximumUnlockLevel() < ControllerScript.CURRENT_PLAYING_LEVEL && ControllerScript.CURRENT_PLAYING_LEVEL <= 100)
					{
						ControllerScript.setMaximumUnlockLevel (ControllerScript.CURRENT_PLAYING_LEVEL);
					}
					HUDManagerScript.instance.ShowLevelComplete();
					SaveCoins();
				}
				else if(Application.loadedLevelName.Equals("3.GoalKeeper"))
				{
					Invoke("displaySummaryDilog", 1.2f);
				}
			}
		}
		/// <summary>
		/// Passes CURRENT_PLAYING_LEVEL - 1 because every completion path in this class increments
		/// the level before showing completion.
		/// </summary>
		public void LevelComplete()
		{
			LevelCompletePanel.SetActive (true);
			Debug.Log ("level Complete");
			Assets.Plugins.SmartLevelsMap.Scripts.LevelsMap.CompleteLevel(ControllerScript.CURRENT_PLAYING_LEVEL - 1, ControllerScript.MAXIMUM_LEVEL_STAR);

			// The ad state changes only when a UI-tagged object exists.
			GameObject AdGameobject = GameObject.FindGameObjectWithTag ("UI");
			if(AdGameobject!=null){
				AdConstants.currentState = AdConstants.States.OnGameOver;
				GameObject.FindGameObjectWithTag ("UI").GetComponent<AdManager> ().ChangeState ();
			}
		}

		/// <summary>
		/// Each miss uses one kick and breaks the streak of levels cleared. In the keeper scene a
		/// miss is a save worth 1000 points, and using up the kicks completes the level. In the
		/// shooter scene using them up ends in the summary.
		/// </summary>
		void ManageMiss()
		{
			hitsRemaining--;
			secondsShots.text = hitsRemaining.ToString ();

			if(Application.loadedLevelName.Equals("3.GoalKeeper"))
			{
				score += 1000;
				scoreValue = 1000;
				HUDManagerScript.instance.showReward();
			}
			Constants.consectiveLevelsCleared = 0;

			HUDManagerScript.instance.updateRemainingKicks();
			HUDManagerScript.instance.updateScore();
			if(isGoalLevel && hitsRemaining <= 0)
			{
				if(Application.loadedLevelName.Equals("3.GoalKeeper"))
				{
					AchievmentHandlingManager.isLevelAchievementUnlock();
					ControllerScript.CURRENT_PLAYING_LEVEL++;
					if(ControllerScript.getMaximumUnlockLevel() < ControllerScript.CURRENT_PLAYING_LEVEL && ControllerScript.CURRENT_PLAYING_LEVEL <= 100)
					{
						ControllerScript.setMaximumUnlockLevel (ControllerScript.CURRENT_PLAYING_LEVEL);
					}
					HUDManagerScript.instance.ShowLevelComplete();
					SaveCoins();
				}
				else if(Application.loadedLevelName.Equals("1.Shoot"))
				{
					displaySummaryDilog();
				}
			}			
		}

		/// <summary>
		/// Resets ShootAI to the x and z position of the object tagged BallPosition.
		/// </summary>
		void ManageBallPosition()
		{
			GameObject ballPos = GameObject.FindGameObjectWithTag("BallPosition");
			ShootAI.shareAI.reset(ballPos.transform.position.x ,ballPos.transform.position.z);

		}

		// Update is called once per frame
		void Update ()
		{
			// Each frame the counter label shows either the remaining kicks or the remaining
			// seconds truncated to a whole number, so 12.8 shows as "12".
			if(!isTimeLevel)
			{
				secondsShots.text = hitsRemaining.ToString ();
			}
			else
			{
				secondsShots.text = ((int)timeRemaining).ToString ();
			}

			// Past level 20 the keeper's level is raised back to goalkeeperLevel whenever it falls
			// below it.
			if(ControllerScript.CURRENT_PLAYING_LEVEL > 20)
			{
				if(GoalKeeperLevel.share._level < goalkeeperLevel)
				{
					GoalKeeperLevel.share.setLevel(goalkeeperLevel);
				}
			}
		}


		/// <summary>
		/// Counts the kick for the session and extends the consecutive-hit streak or resets it to
		/// zero. The streak is read before playerDidHitTheBallLevelBase clears
		/// hitToTargetSuccessfull.
		/// </summary>
		public void playerDidHitTheBall(int targetPoints){
			ControllerScript.numberOfCicksThisGamePlay++;

			if(ControllerScript.numberOfCicksThisGamePlay %10 == 0 && ControllerScript.shouldDisplayAds())
			{
			}
			
			if (hitToTargetSuccessfull) {
				Constants.consectiveSuccessfulHits++;
			}
			else
				Constants.consectiveSuccessfulHits=0;
			Constants.canDestory = true;
			playerDidHitTheBallLevelBase(targetPoints);
		}
		
		void playerDidHitTheBallLevelBase(int targetPoints)
		{
			//when the target hit by player and ball hit is successfull then score will be incresed
			//and countr of target hit will be reduced to one
			if (hitToTargetSuccessfull) {
				score+=targetPoints;
				hitToTargetSuccessfull = false;
				targetRemaining--;
				targetDestroyed ++;
				HUDManagerScript.instance.updateScore ();

				
				// A target hit with no kicks left still ends in the summary.
				if (hitsRemaining <= 0) 
				{
					displaySummaryDilog ();
				}
				
				// Target levels complete once every target is hit. In the keeper scene this
				// instead ends in the summary.
				if (!isGoalLevel && targetRemaining <= 0 ) {
					
					if(Application.loadedLevelName.Equals("1.Shoot"))
						{
						

							Constants.consectiveLevelsCleared++; 
							AchievmentHandlingManager.isLevelAchievementUnlock();
							ControllerScript.CURRENT_PLAYING_LEVEL++;
							if(ControllerScript.getMaximumUnlockLevel() < ControllerScript.CURRENT_PLAYING_LEVEL && ControllerScript.CURRENT_PLAYING_LEVEL <= 100)
						{
								ControllerScript.setMaximumUnlockLevel (ControllerScript.CURRENT_PLAYING_LEVEL);
						}
							HUDManagerScript.instance.ShowLevelComplete();
							SaveCoins();
							
							
						}
					else if(Application.loadedLevelName.Equals("3.GoalKeeper"))
						{
							displaySummaryDilog();
						}
				}
				
			}
			
			//when target does not hit and total kicks ramaining became zero than level is failed
			else {
				// On target levels a kick that hits nothing uses up a kick. Goal levels count
				// their misses through ManageMiss instead.
				if(!isGoalLevel)
				{
					hitsRemaining--;

					if(Application.loadedLevelName.Equals("3.GoalKeeper"))
					{
						score += 1000;
						scoreValue = 1000;
						HUDManagerScript.instance.showReward();
						HUDManagerScript.instance.updateScore ();

					}
					HUDManagerScript.instance.updateRemainingKicks ();

				// Running out of kicks means failure in the shooter scene and completion in the
				// keeper scene.
				if (hitsRemaining <= 0) {

					if(Application.loadedLevelName.Equals("1.Shoot"))
					{
						displaySummaryDilog ();
					}
					else if(Application.loadedLevelName.Equals("3.GoalKeeper"))
					{
						Constants.consectiveLevelsCleared++; 
						AchievmentHandlingManager.isLevelAchievementUnlock();
						ControllerScript.CURRENT_PLAYING_LEVEL++;
						if(ControllerScript.getMaximumUnlockLevel() < ControllerScript.CURRENT_PLAYING_LEVEL && ControllerScript.CURRENT_PLAYING_LEVEL <= 100)
						{
							ControllerScript.setMaximumUnlockLevel (ControllerScript.CURRENT_PLAYING_LEVEL);
						}
						HUDManagerScript.instance.ShowLevelComplete();
						SaveCoins();
					}
				}

				}

			}
		}

		public void SaveCoins()
		{
			float	tempScoreSaver = ControllerScript.getCoins ();
			// The cast applies before the division, so it is integer division. A score of 1250
			// adds 1250/500 = 2 saved coins, 1250/250 = 5 to addedCoins, and 1250 to totScore.
			tempScoreSaver += (int)instance.score / 500;
			totScore += instance.score;
			addedCoins += (int)instance.score / 250;
			ControllerScript.updateCoins (tempScoreSaver);


		}


		public void InstantiateLevel(int Level)
		{


			// A level prefab that is already loaded means this call is replacing a level, so its
			// result is banked before the new one is set up.
			GameObject existingLevel = GameObject.FindGameObjectWithTag("LevelParent");


			if (existingLevel) {

				Debug.Log("existinglevel: "+existingLevel);

				Destroy (existingLevel);


				// When replacing a loaded level on the newest episode, the next level is unlocked
				// if it directly follows the highest unlocked one, up to level 100. SaveCoins then banks the
				// outgoing level's score.
				if(ControllerScript.CURRENT_PLAYING_EPISODE == ControllerScript.getMaximumUnlockEpisode() && ControllerScript.CURRENT_PLAYING_LEVEL-1 == ControllerScript.getMaximumUnlockLevel() && ControllerScript.CURRENT_PLAYING_LEVEL <= 100)
				{
					ControllerScript.setMaximumUnlockLevel(ControllerScript.getMaximumUnlockLevel() + 1);
				}

				// The wind flag is cleared so the next level starts without wind carried over.
				Constants.WindCheck = false;
				
				SaveCoins ();

				
				
			}

			
			ControllerScript.CURRENT_PLAYING_LEVEL = Level;

			var level = ControllerScript.CURRENT_PLAYING_LEVEL;



			// Level data is indexed directly by the level number.
			if (LevelInstatination.levelsArray [level].isTimeEnabled) 
			{
				totalTimeForThisLevel = LevelInstatination.levelsArray [level].levelTime;
				
				timeRemaining = totalTimeForThisLevel;
				
				HUDManagerScript.instance.isTimeActive = true;
				
				// The timer gets two seconds more than the level time; a 30-second level sets
				// Timer.timer to 32, and the label shows 32.
				Timer.timer = timeRemaining + 2;
				isTimeLevel = true;
				
				secondsShots.text = Timer.timer.ToString ();
			} 
			else 
			{
				HUDManagerScript.instance.isTimeActive = false;
				isTimeLevel = false;
			}

			isWindLevel = LevelInstatination.levelsArray [level].isWind;

			totalHitsForThisLevel = LevelInstatination.levelsArray [level].remainingHits;
			hitsRemaining = totalHitsForThisLevel;

			targetRemaining = LevelInstatination.levelsArray [level].targets;
			goalsRemaining = LevelInstatination.levelsArray [level].goals;

			goalkeeperLevel = LevelInstatination.levelsArray [level].keeperLevel; 

			Goals = 0;

			// A level with zero goals is a target level; any other value makes it a goal level.
			if(goalsRemaining == 0)
			{
				isGoalLevel = false;
			}
			else
			{
				isGoalLevel = true;
			}


			targetDestroyed = 0;





			// Levels up to 100 spawn the Resources prefab "1/Level<n>". Above 100 no prefab is
			// spawned: a PlayerPrefs flag for the current mode is set to 1 and the new-level panel
			// is shown.
			if(ControllerScript.CURRENT_PLAYING_LEVEL <= 100)

			{
				Instantiate(Resources.Load("1/Level"+ControllerScript.CURRENT_PLAYING_LEVEL));

			} 
			else 
			{
				PlayerPrefs.SetInt ("clear" + PlayerPrefs.GetInt ("Mode"), 1);
				newLevelPanel.SetActive (true); 
				
			}
			
			ShowLevelDescription ();
			HUDManagerScript.instance.SetupHudForLevels ();
			HUDManagerScript.instance.updateScore();
			
			HUDManagerScript.instance.updateLevelLabel ();
			HUDManagerScript.instance.updateRemainingKicks ();


			// Sets the keeper level directly, so it can also lower the level left over from the
			// previous level.
			GoalKeeperLevel.share.setLevel (goalkeeperLevel);
		}
		
		public void playAnimation(GameObject go)
		{
			
			// Slides the panel to local x 0, y 70 over 1.5 seconds, then calls "pause" on this
			// manager's game object.
			iTween.MoveTo(go,iTween.Hash("x",0f,"y",70f,"Time",1.5f,"islocal",true,"oncomplete","pause","oncompletetarget",gameObject));
			
		}
		
		
		/// <summary>
		/// Levels above 100 are labelled "Challenge". In the shooter scene the texts depend on
		/// whether the level counts goals or targets and on whether it is timed. Other scenes only
		/// get the defend message.
		/// </summary>
		public void ShowLevelDescription()
		{
			playAnimation(LevelDescriptionPanel);
			
			if (ControllerScript.CURRENT_PLAYING_LEVEL <= 100) {
				levelNumber_Description.text =  "Level "+ControllerScript.CURRENT_PLAYING_LEVEL.ToString ();
			} else {
				levelNumber_Description.text =  "Challenge";
			}
			
			if(Application.loadedLevelName.Equals("1.Shoot"))
			{
				if(instance.isGoalLevel)
				{
					if(LevelInstatination.levelsArray[ControllerScript.CURRENT_PLAYING_LEVEL].isTimeEnabled)
					{
					
						goalsToMake.text = "Goals to Make : "+ LevelInstatination.levelsArray[ControllerScript.CURRENT_PLAYING_LEVEL].
							goals.ToString();
						Debug.Log("goals to make : "+LevelInstatination.levelsArray[ControllerScript.
						                                                           CURRENT_PLAYING_LEVEL].goals.ToString()+" if ");
						secondsShotsLabel.text = "seconds : " + LevelInstatination.levelsArray[ControllerScript.
						                                                   CURRENT_PLAYING_LEVEL].levelTime.ToString();
						
					}
					else
					{
						goalsToMake.text = "Goals to Make";
						goalsToMakeTarget.text = LevelInstatination.levelsArray[ControllerScript.
						                                                        CURRENT_PLAYING_LEVEL].goals.ToString();
						secondsShotsLabel.text = "Shots";
						secondsShots.text = LevelInstatination.levelsArray[ControllerScript.
						                                                   CURRENT_PLAYING_LEVEL].remainingHits.ToString();
						goalsToMakeTarget.text = LevelInstatination.levelsArray[ControllerScript.
						                                                        CURRENT_PLAYING_LEVEL].goals.ToString();
					}
				}
				else
				{
					if(LevelInstatination.levelsArray[ControllerScript.CURRENT_PLAYING_LEVEL].isTimeEnabled)
					{
						goalsToMake.text = "Targets to Hit";
						Debug.Log("targets"+LevelInstatination.levelsArray[ControllerScript.CURRENT_PLAYING_LEVEL].targets.ToString());
						goalsToMakeTarget.text = LevelInstatination.levelsArray[ControllerScript.
						                                                        CURRENT_PLAYING_LEVEL].targets.ToString();
						secondsShotsLabel.text = "seconds";
						secondsShots.text = LevelInstatination.levelsArray[ControllerScript.
						                                                   CURRENT_PLAYING_LEVEL].levelTime.ToString();
					}
					else
					{
						goalsToMake.text = "Targets to Hit";
						Debug.Log("targets: "+LevelInstatination.levelsArray[ControllerScript.CURRENT_PLAYING_LEVEL].targets.ToString());
						goalsToMakeTarget.text = LevelInstatination.levelsArray[ControllerScript.
						                                                        CURRENT_PLAYING_LEVEL].targets.ToString();
						secondsShotsLabel.text = "Shots";
						secondsShots.text = LevelInstatination.levelsArray[ControllerScript.
						                                                   CURRENT_PLAYING_LEVEL].remainingHits.ToString();
					}
				}
			}
			else
			{
				goalsToMake.text = " Defend the goal Post";
			}




		}
		
		/// <summary>
		/// Runs at most once per level. It removes the HUD, stops this object's audio, freezes
		/// time, and unsubscribes from shot events so no later results are processed. Then it opens
		/// the fail menu.
		/// </summary>
		public void displaySummaryDilog(){
			
			if (isLevelOver) {
				return;
			}

			if (GameObject.FindGameObjectWithTag ("HUD")) 
			{
				Destroy (GameObject.FindGameObjectWithTag ("HUD"));
			}

			isLevelOver = true;


			if(GetComponent<AudioSource>() != null)
			{
				GetComponent<AudioSource>().Stop();

			}



			Time.timeScale=0;

			ControllerScript.numberOfTimesGameFinish++;

			subscribeToEvent (false);

			LevelFailMenu ();
		}



	/// <summary>
	/// Switches the ad state if a UI object exists, then shows the fail panel with the current
	/// level number.
	/// </summary>
	public void LevelFailMenu()
	{

		GameObject AdGameobject = GameObject.FindGameObjectWithTag ("UI");

		if (AdGameobject != null) {
			AdConstants.currentState = AdConstants.States.OnGameOver;
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AdManager> ().ChangeState ();
		}

			LevelFailPanel.SetActive (true);
			HUDManagerScript.instance.levelNumber_Fail1.text = "Level " + ControllerScript.CURRENT_PLAYING_LEVEL.ToString ();
	
	}
	
	}
