/*
 * Builds the level table. On Start, a persistent object fills a static array with one
 * LevelManager.Level per level, stored at the index equal to its number, so other scripts can read
 * levelsArray[n] once Start has run. Each row passes, in order, the number, required goals, hits,
 * targets, wind flag, time, timer flag, keeper level and ball position.
 */
using UnityEngine;

public class LevelInstatination : MonoBehaviour {

	/// <summary>
	/// Has 103 slots, so levels 1 to 102 sit at their own number and slot 0 stays null.
	/// </summary>
	public static LevelManager.Level[] levelsArray;
	public static LevelManager.Level[] newLevelsArray;

	// Use this for initialization
	void Start () {

		// Allocated only here, so levelsArray is null until this Start has run.
		levelsArray = new LevelManager.Level[103];

		// Levels 1 to 5 each need 3 goals with no targets and no timer, and only level 5 has wind.
		// Level 1 reads as 5 hits, time 20, keeper level 1 and ball at (30, 30).
		levelsArray [1] = new LevelManager.Level (1, 3, 5, 0, false, 20, false, 1,new Vector2 (30, 30));
		levelsArray [2] = new LevelManager.Level (2, 3, 3, 0, false, 20, false, 1,new Vector2 (10, 12));
		levelsArray [3] = new LevelManager.Level (3, 3, 5, 0, false, 20, false, 3,new Vector2 (2, 3));
		levelsArray [4] = new LevelManager.Level (4, 3, 3, 0, false, 20, false, 1,new Vector2(4, 5));
		levelsArray [5] = new LevelManager.Level (5, 3, 5, 0, true, 20, false, 2,new Vector2 (5, 6));
		// Levels 6 to 10 switch to targets: required goals drop to 0 and targets rise by one per
		// level from 1 to 5.
		levelsArray [6] = new LevelManager.Level (6, 0, 3, 1, false, 20, false, 1,new Vector2 (6, 8));
		levelsArray [7] = new LevelManager.Level (7, 0, 3, 2, false, 20, false, 3,new Vector2 (6, 7));
		levelsArray [8] = new LevelManager.Level (8, 0, 5, 3, true, 20, false, 1,new Vector2 (8, 9));
		levelsArray [9] = new LevelManager.Level (9,0, 5, 4, true, 20, false, 1,new Vector2 (9, 10));
		levelsArray [10] = new LevelManager.Level (10,0, 5, 5, false, 20, false, 1,new Vector2 (10, 14));
	
		// Levels 11 to 20 need 3 to 5 goals and no targets. Levels 11 to 15, 18 and 19 turn the
		// timer on with times from 15 to 35, while 16, 17 and 20 keep it off.
		levelsArray [11] = new LevelManager.Level (11, 3, 20, 0, false, 30, true, 2,new Vector2 (9, 11));
		levelsArray [12] = new LevelManager.Level (12, 4, 20, 0, false, 30, true, 2,new Vector2 (3, 12));
		levelsArray [13] = new LevelManager.Level (13, 4, 20, 0, false, 25, true, 3,new Vector2 (13, 11));
		levelsArray [14] = new LevelManager.Level (14, 4, 20, 0, false, 20, true, 1,new Vector2 (2, 14));
		levelsArray [15] = new LevelManager.Level (15, 5, 10, 0, false, 35, true, 3,new Vector2 (15, 16));
		levelsArray [16] = new LevelManager.Level (16, 5, 5, 0, false, 20, false, 1,new Vector2 (15, 16));
		levelsArray [17] = new LevelManager.Level (17, 5, 4, 0, false, 20, false, 2,new Vector2 (2, 17));
		levelsArray [18] = new LevelManager.Level (18, 5, 10, 0, true, 20, true, 2,new Vector2 (20, 18));
		levelsArray [19] = new LevelManager.Level (19, 4, 10, 0, true, 15, true, 2,new Vector2 (15, 19));
		levelsArray [20] = new LevelManager.Level (20, 5, 3, 0, false, 20, false, 2,new Vector2 (20, 11));

		// Levels 21 to 30 are target levels with 2 to 5 targets; 25, 28 and 29 give 10 hits and
		// turn the timer on.
		levelsArray[21] = new LevelManager.Level (21,0, 6, 3, true, 20, false, 1,new Vector2 (20, 21));
		levelsArray[22] = new LevelManager.Level (22, 0, 6, 4, true, 20, false, 1,new Vector2 (22, 19));
		// The only row in the table with keeper level 0.
		levelsArray[23] = new LevelManager.Level (23, 0, 5, 3, false, 20, false, 0,new Vector2 (23, 3));
		levelsArray[24] = new LevelManager.Level (24,0, 6, 2, true, 20, false, 2,new Vector2 (20, 24));
		levelsArray[25] = new LevelManager.Level (25,0, 10, 5, true, 40, true,1,new Vector2 (25, 19));
		levelsArray[26] = new LevelManager.Level (26,0, 5, 3, false, 20, false, 1,new Vector2 (25, 26));
		levelsArray[27] = new LevelManager.Level (27, 0, 5, 2, true, 15, false,1,new Vector2 (27, 28));
		// Levels 28 and 29 share ball position (9, 5) but differ in targets (4 against 2), time
		// (20 against 15) and keeper level (1 against 4).
		levelsArray[28] = new LevelManager.Level (28, 0, 10, 4, true, 20, true, 1,new Vector2 (9, 5));
		levelsArray[29] = new LevelManager.Level (29, 0, 10, 2, true, 15, true, 4,new Vector2 (9, 5));
		levelsArray[30] = new LevelManager.Level (30, 0, 4, 3, false, 20, false, 1,new Vector2 (30, 14));

		// Levels 31 to 40 need 2 to 5 goals and no targets, and several reuse ball positions from
		// 11 to 20; 31 matches 11 at (9, 11) and 33 matches 13 at (13, 11).
		levelsArray[31] = new LevelManager.Level (31, 4, 10, 0, false, 25, true, 3,new Vector2 (9, 11));
		levelsArray[32] = new LevelManager.Level (32, 4, 4, 0, false, 20, false, 3,new Vector2 (23, 12));
		levelsArray[33] = new LevelManager.Level (33, 3, 10, 0, false, 20, true, 3,new Vector2 (13, 11));
		levelsArray[34] = new LevelManager.Level (34, 2, 4, 0, true, 25, false, 2,new Vector2 (2, 14));
		levelsArray[35] = new LevelManager.Level (35, 4, 10, 0, false, 20, true, 3,new Vector2 (15, 16));
		levelsArray[36] = new LevelManager.Level (36, 5, 10, 0, false, 22, true, 2,new Vector2 (15,16));
		// A single hit, the lowest hit count in the table.
		levelsArray[37] = new LevelManager.Level (37, 5, 1, 0, true, 20, false, 4,new Vector2 (2, 17));
		levelsArray[38] = new LevelManager.Level (38, 3, 4, 0, true, 20, false, 3,new Vector2 (20, 18));
		levelsArray[39] = new LevelManager.Level (39, 4, 5, 0, false, 20, true, 4,new Vector2 (15, 19));
		levelsArray[40] = new LevelManager.Level (40, 5, 5, 0, false, 20, true, 2,new Vector2 (20, 11));
		
		// Levels 41 to 50 are target levels with 1 to 4 targets, and their ball positions step one
		// unit per level along the diagonal from (25, 25) to (34, 34).
		levelsArray[41] = new LevelManager.Level (41,0, 5, 2, false, 20, false, 3,new Vector2 (25, 25));
		levelsArray[42] = new LevelManager.Level (42,0, 6, 4, false, 20, false, 1,new Vector2 (26, 26));
		levelsArray[43] = new LevelManager.Level (43,0, 4, 2, true, 20, false, 3,new Vector2 (27, 27));
		levelsArray[44] = new LevelManager.Level (44,0, 6, 4, false, 20, false, 2,new Vector2 (28, 28));
		levelsArray[45] = new LevelManager.Level (45, 0, 5, 2, false, 20, true, 2,new Vector2 (29, 29));
		levelsArray[46] = new LevelManager.Level (46, 0, 4, 1, false, 20, false, 2,new Vector2 (30, 30));
		levelsArray[47] = new LevelManager.Level (47,0, 6, 3, false, 20, false, 2,new Vector2 (31, 31));
		levelsArray[48] = new LevelManager.Level (48,0, 5, 4, false, 20, false, 2,new Vector2 (32, 32));
		levelsArray[49] = new LevelManager.Level (49,0, 5, 3, false, 20, false, 2,new Vector2 (33, 33));
		levelsArray[50] = new LevelManager.Level (50,0, 4, 3, false, 20, false, 2,new Vector2 (34, 34));

		// Levels 51 to 60 are the only rows needing both goals (1 to 5) and targets (3, or 4 on
		// level 52), all with the timer off and keeper level 3 or 4.
		levelsArray[51] = new LevelManager.Level (51, 4, 5, 3, false, 20, false, 4,new Vector2 (35, 35));
		levelsArray[52] = new LevelManager.Level (52, 3, 6, 4, false, 20, false, 4,new Vector2 (36, 36));
		levelsArray[53] = new LevelManager.Level (53, 2, 2, 3, true, 20, false, 4,new Vector2 (13, 13));
		// Levels 53 and 54 give only 2 hits each.
		levelsArray[54] = new LevelManager.Level (54, 1, 2, 3, true, 20, false, 4,new Vector2 (14, 14));
		levelsArray[55] = new LevelManager.Level (55, 3, 4, 3, false, 20, false, 3,new Vector2 (15, 15));
		levelsArray[56] = new LevelManager.Level (56, 3, 4, 3, true, 20, false, 3,new Vector2 (16, 16));
		levelsArray[57] = new LevelManager.Level (57, 4, 3, 3, true, 20, false, 4,new Vector2 (17, 17));
		levelsArray[58] = new LevelManager.Level (58, 3, 4, 3, true, 20, false, 4,new Vector2 (18, 18));
		levelsArray[59] = new LevelManager.Level (59, 5, 3, 3, false, 20, false, 4,new Vector2 (19, 19));
		levelsArray[60] = new LevelManager.Level (60, 3, 4, 3, false, 20, false, 4,new Vector2 (20, 20));

		// Levels 61 to 80 are target levels; of these, 63, 64, 65, 69, 70, 74, 76 and 80 turn the
		// timer on.
		levelsArray[61] = new LevelManager.Level (61,0, 4, 5, false, 20, false, 1,new Vector2 (21, 21));
		levelsArray[62] = new LevelManager.Level (62,0, 4, 3, true, 20, false, 1,new Vector2 (22, 22));
		levelsArray[63] = new LevelManager.Level (63,0, 10, 2, true, 15, true,3,new Vector2 (23, 23));
		levelsArray[64] = new LevelManager.Level (64,0, 10, 3, true, 24, true,2,new Vector2 (24, 24));
		// Gives 20 hits and puts the ball at (20, 11), the same spot as levels 20 and 40.
		levelsArray[65] = new LevelManager.Level (65,0, 20, 3, false, 30, true,2,new Vector2 (20, 11));

		levelsArray[66] = new LevelManager.Level (66,0,6, 4, false, 20, false, 2,new Vector2 (25, 25));
		levelsArray[67] = new LevelManager.Level (67,0, 6, 4, true, 20, false, 2,new Vector2 (26, 26));
		levelsArray[68] = new LevelManager.Level (68,0, 4, 2, true, 20, false, 2,new Vector2 (27, 27));
		levelsArray[69] = new LevelManager.Level (69,0, 15, 4, false, 40, true, 2,new Vector2 (28, 28));
		levelsArray[70] = new LevelManager.Level (70,0, 10, 2, true, 20, true, 2,new Vector2 (29, 29));
		levelsArray[71] = new LevelManager.Level (71,0, 4, 1, false, 20, false, 2,new Vector2 (30,30));
		levelsArray[72] = new LevelManager.Level (72,0, 7, 4, false, 20, false, 2,new Vector2 (31, 31));
		levelsArray[73] = new LevelManager.Level (73,0, 6, 4, false, 20, false, 2,new Vector2 (32, 32));
		levelsArray[74] = new LevelManager.Level (74,0, 10, 3, true, 30, true, 2,new Vector2 (33, 33));
		levelsArray[75] = new LevelManager.Level (75,0, 6, 3, true, 20, false, 2,new Vector2 (34, 34));

		levelsArray[76] = new LevelManager.Level (76,0, 5, 3, false, 35, true, 2,new Vector2 (35, 35));
		levelsArray[77] = new LevelManager.Level (77,0, 6, 4, false, 20, false, 2,new Vector2 (36, 36));
		levelsArray[78] = new LevelManager.Level (78,0, 6, 3, false, 20, false, 3,new Vector2 (36, 36));
		levelsArray[79] = new LevelManager.Level (79,0, 4, 3, true, 20, false, 3,new Vector2 (34, 34));
		levelsArray[80] = new LevelManager.Level (80, 0, 10, 2, true, 24, true, 3,new Vector2 (35, 35));

		// Levels 81 to 90 are goal-only levels needing 2 to 7 goals; 85, 86 and 87 turn the timer
		// on with times 15, 40 and 45.
		levelsArray[81] = new LevelManager.Level (81, 5, 4, 0, false, 20, false, 4,new Vector2 (11, 11));
		levelsArray[82] = new LevelManager.Level (82, 5, 4, 0, false, 20, false, 4,new Vector2 (12, 12));
		levelsArray[83] = new LevelManager.Level (83, 5, 3, 0, true, 20, false, 4,new Vector2 (13, 13));
		// The first row to need 6 goals; every earlier row needs at most 5.
		levelsArray[84] = new LevelManager.Level (84,6, 5, 0, false, 20, false,4,new Vector2 (14, 14));
		levelsArray[85] = new LevelManager.Level (85, 2, 5, 0, true, 15, true, 4,new Vector2 (15, 15));
		levelsArray[86] = new LevelManager.Level (86, 6, 20, 0, false, 40, true, 4,new Vector2 (16, 16));
		levelsArray[87] = new LevelManager.Level (87, 7, 20, 0, false, 45, true, 3,new Vector2 (17, 17));
		levelsArray[88] = new LevelManager.Level (88, 6, 5, 0, false, 20, false, 3,new Vector2 (18, 18));
		levelsArray [89] = new LevelManager.Level (89, 5, 4, 0, false, 20, false, 4,new Vector2 (19, 19));
		levelsArray [90] = new LevelManager.Level (90, 7, 4, 0, true, 20, false, 4,new Vector2 (20, 20));

		// Levels 91 to 98 are the only rows with keeper level 5; 99 and 100 drop back to 4.
		levelsArray[91] = new LevelManager.Level (91, 0, 4, 3, true, 20, false, 5,new Vector2 (21, 21));
		levelsArray[92] = new LevelManager.Level (92,0,4,4,true,20,false,5,new Vector2(22,22));
		levelsArray[93] = new LevelManager.Level (93,0,5,4,true,20,false,5,new Vector2(23,23));
		levelsArray[94] = new LevelManager.Level (94,0,2,2,false,20,false,5,new Vector2(24,24));
		levelsArray[95] = new LevelManager.Level (95,0,10,4,false,30,true,5,new Vector2(25,25));
		levelsArray[96] = new LevelManager.Level (96, 0, 10, 3, true, 22, true,5,new Vector2 (26, 26));
		levelsArray[97] = new LevelManager.Level (97, 0, 10, 2, true, 15, true,5,new Vector2 (27, 27));
		levelsArray[98] = new LevelManager.Level (98,0,4,3,true,20,false,5,new Vector2(28,28));
		levelsArray[99] = new LevelManager.Level (99,0,3,3,true,20,false,4,new Vector2(29,29));
		levelsArray[100] = new LevelManager.Level (100,0,3,3,false,20,false,4,new Vector2(30,30));

		// Holds the table's largest hit count (50), target count (6) and time (50), with wind and
		// timer both on.
		levelsArray[101] = new LevelManager.Level (101,0,50,6,true,50,true,3,new Vector2(30,30));
		// Fills index 102, the array's last slot.
		levelsArray[102] = new LevelManager.Level (102,0,5,2,false,20,false,3,new Vector2(20,20));
	}

	void Awake()
	{
		// Keeps this object alive across scene loads; the static arrays persist anyway because
		// they belong to the class.
		DontDestroyOnLoad (this);
	}

	// Update is called once per frame
	void Update () {
	}
}
