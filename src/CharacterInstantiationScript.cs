/*
 * Picks a character prefab from saved preferences and instantiates it into goalKeeper on Awake,
 * then places it at the origin in Start. In the "1.Shoot" scene the choice comes from
 * "SelectedMate". When isMale is 0, the mate is a boy, because the avatar screen stores isMale for
 * the player, not the mate. In every other scene the choice comes from "selectedPlayer", and
 * isMale 1 picks a boy. Values 1 to 4 map to the prefab of the same number. Any other value,
 * including 0, instantiates nothing and leaves goalKeeper as assigned in the inspector.
 */
using UnityEngine;

public class CharacterInstantiationScript : MonoBehaviour {
	/// <summary>
	/// Set by Awake when a saved choice matches. Start needs it to be non-null by then.
	/// </summary>
	public GameObject goalKeeper;
	GameObject pointTransform;

	void Awake(){
		// For example, isMale 0 with SelectedMate 3 loads Character/boy3 here.
		if (Application.loadedLevelName.Equals("1.Shoot")) {
			if(PlayerPrefs.GetInt("isMale")==0){
				if(PlayerPrefs.GetInt("SelectedMate")==1){
					goalKeeper = Instantiate(Resources.Load("Character/boy1")) as GameObject;
					Debug.Log("instatiated :"+PlayerPrefs.GetInt("SelectedMate")+" goal keeper "+goalKeeper);
				}else if(PlayerPrefs.GetInt("SelectedMate")==2){
					goalKeeper = Instantiate(Resources.Load("Character/boy2")) as GameObject;
				}else if(PlayerPrefs.GetInt("SelectedMate")==3){
					goalKeeper = Instantiate(Resources.Load("Character/boy3")) as GameObject;
				}else if(PlayerPrefs.GetInt("SelectedMate")==4){
					goalKeeper = Instantiate(Resources.Load("Character/boy4")) as GameObject;
				}
			}else{
				if(PlayerPrefs.GetInt("SelectedMate")==1){
					goalKeeper = Instantiate(Resources.Load("Character/girl1")) as GameObject;
				}					
				else if(PlayerPrefs.GetInt("SelectedMate")==2){
					goalKeeper = Instantiate(Resources.Load("Character/girl2")) as GameObject;
				}
				else if(PlayerPrefs.GetInt("SelectedMate")==3){
					goalKeeper = Instantiate(Resources.Load("Character/girl3")) as GameObject;
				}
				else if(PlayerPrefs.GetInt("SelectedMate")==4){
					goalKeeper = Instantiate(Resources.Load("Character/girl4")) as GameObject;
				}
			}
			
		}else{
				// For example, isMale 1 with selectedPlayer 2 loads Character/boy2.
				if(PlayerPrefs.GetInt("isMale")==1){
					if(PlayerPrefs.GetInt("selectedPlayer")==1){
						goalKeeper = Instantiate(Resources.Load("Character/boy1")) as GameObject;
						Debug.Log("instatiated :"+PlayerPrefs.GetInt("SelectedMate")+" goal keeper "+goalKeeper);
					}else if(PlayerPrefs.GetInt("selectedPlayer")==2){
						goalKeeper = Instantiate(Resources.Load("Character/boy2")) as GameObject;
					}else if(PlayerPrefs.GetInt("selectedPlayer")==3){
						goalKeeper = Instantiate(Resources.Load("Character/boy3")) as GameObject;
					}else if(PlayerPrefs.GetInt("selectedPlayer")==4){
						goalKeeper = Instantiate(Resources.Load("Character/boy4")) as GameObject;
					}
				}else{
					if(PlayerPrefs.GetInt("selectedPlayer")==1){
						goalKeeper = Instantiate(Resources.Load("Character/girl1")) as GameObject;
					}					
					else if(PlayerPrefs.GetInt("selectedPlayer")==2){
						goalKeeper = Instantiate(Resources.Load("Character/girl2")) as GameObject;
					}
					else if(PlayerPrefs.GetInt("selectedPlayer")==3){
						goalKeeper = Instantiate(Resources.Load("Character/girl3")) as GameObject;
					}
					else if(PlayerPrefs.GetInt("selectedPlayer")==4){
						goalKeeper = Instantiate(Resources.Load("Character/girl4")) as GameObject;
					}
				}
			}
	}
	
	// Use this for initialization
	void Start () {
		// Awake runs before Start, so the prefab instantiated above is the one being positioned.
		// Both lines give the same result for an unparented object.
		goalKeeper.transform.position = new Vector3(0f, 0f, 0f);
		goalKeeper.transform.localPosition = new Vector3(0f, 0f, 0f);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
