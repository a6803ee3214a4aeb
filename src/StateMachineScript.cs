/*
 * Animation state behaviour that acts in the window from 40 to 50 percent of a state's playback.
 * In "1.Shoot" it stops the player animator once, and in "3.GoalKeeper" it clears the shoot flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class StateMachineScript : StateMachineBehaviour {
	private float blendValue;
	private bool isDamageDone = false;
	private bool isChairThrown = false;
	/// <summary>
	/// Static, so it is shared by every instance and persists across states. After the first stop
	/// it stays true until other code resets it.
	/// </summary>
	public static bool stop;
	public static bool CallShoot;
	

	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex){
		
	}
	override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex){
		// normalizedTime counts completed loops in its integer part, so a looping state passes
		// this window only on its first cycle. For example, 1.45 falls outside it.
		if (stateInfo.normalizedTime > .40 && stateInfo.normalizedTime < .5f) {		
			if(Application.loadedLevelName.Equals("1.Shoot")){
				
				Debug.Log("animation playing : stop "+stop);
				if(!stop){
					
					PlayerAI.StopAnimator();
					stop=true;
				}
			}
			
			if(Application.loadedLevelName.Equals("3.GoalKeeper")){
				// Runs on every frame inside the window. Clearing the Shoot parameter keeps the
				// transition from firing again.
				CallShoot = false;
				animator.SetBool("Shoot",false);		
			}
		}
		
	}
	
	override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex){
		if(Application.loadedLevelName.Equals("3.GoalKeeper")){
		}
		
	}
	
	
}
