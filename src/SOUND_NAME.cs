/// <summary>
/// Names the game's sound effects and background tracks. Members take implicit values from 0 upward
/// in order, and None is last, so adding a member before None changes None's value.
/// </summary>
public enum SOUND_NAME  {
	Shoot                   ,
	GoalKeeper_Catch        ,
	Whistle                 ,
	Crowd_Goal              ,
	Crowd_Out               ,
    Button                  ,
    Ball_Hit_Bar,
    Ball_Hit_Net           ,
    Ball_Hit_Player_Wall   ,
    Ball_Hit_Goal          ,
    Ball_Hit_Goal_Extra     ,
    BG_Crowd                ,
    BG_Menu                 ,
    BG_Menu1        ,
	None
}
