/*
 * Sets up a target sprite when it starts. The sprite and name come from the sprite field, the
 * position is random within one of three bands chosen by the position field, and the size is
 * random. Start runs these steps in order. Both fields are expected to be set before Start, for
 * example in the inspector.
 */
using UnityEngine;
using UnityEngine.UI;

public class InstantiateTarget1000 : MonoBehaviour {

	/// <summary>
	/// Valid values are 1 to 3. Any other value leaves the transform where it was placed.
	/// </summary>
	public int position;
	/// <summary>
	/// Selects the resource "RandomLevels/target_" plus this number. Values 1 to 5 also rename the
	/// object.
	/// </summary>
	public int sprite;

	Vector3 istPositionStart;
	Vector3 istPositionEnd;
	Vector3 secPositionStart;
	Vector3 secPositionEnd;
	Vector3 thirdPositionStart;
	Vector3 thirdPositionEnd;
	
	void Start () {

		TargetSprite();
		TargetPosition();
		TargetScale();
		
	}
	
	void Update () {
		
	}

	void TargetSprite(){

		// If no sprite exists at that path, the cast gives null and the renderer is left with no
		// sprite.
		gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("RandomLevels/target_"+sprite, typeof(Sprite)) as Sprite;
		switch (sprite){

		case 1:
			// The object name is set from the sprite number, so code that looks up targets by name
			// depends on this mapping.
			gameObject.name = "Target_1000";
			break;
		case 2:
			gameObject.name = "Target_1500";
			break;
		case 3:
			gameObject.name = "Target_2500";
			break;
		case 4:
			gameObject.name = "Target_00";
			break;
		case 5:
			gameObject.name = "Target_5";
			break;
		default:
			break;
	}

	}

	void TargetPosition(){
		
		istPositionStart = new Vector3(-2.93f, 1.69f , 0);
		istPositionEnd = new Vector3(-2.18f, 1.27f , 0);

		secPositionStart = new Vector3(-0.27f, 1.69f , 0);
		secPositionEnd = new Vector3(0.21f, 1.27f , 0);

		thirdPositionStart= new Vector3(2.15f, 1.69f , 0);
		thirdPositionEnd = new Vector3(2.72f, 1.27f , 0);


		// Each band spans a short x range at the same heights. For example, position 2 gives x
		// between -0.27 and 0.21 and y between 1.27 and 1.69. The start and end z are both 0, so z
		// is always 0.
		switch(position){
			
		case 1:		
			transform.position = new Vector3(Random.Range(istPositionStart.x, istPositionEnd.x), Random.Range(istPositionStart.y,istPositionEnd.y),Random.Range(istPositionStart.z,istPositionEnd.z));
			break;
			
		case 2:
			transform.position = new Vector3(Random.Range(secPositionStart.x, secPositionEnd.x), Random.Range(secPositionStart.y,secPositionEnd.y),Random.Range(secPositionStart.z,secPositionEnd.z));
			break;
			
		case 3:
			transform.position = new Vector3(Random.Range(thirdPositionStart.x, thirdPositionEnd.x), Random.Range(thirdPositionStart.y,thirdPositionEnd.y),Random.Range(thirdPositionStart.z,thirdPositionEnd.z));
			break;
			
		default:
			break;
		}
		
	}

	void TargetScale()
	{

		// The same random factor is used on all three axes, so the sprite keeps its proportions at
		// 18 to 36 percent of its scale.
		float scale = Random.Range(0.18f,0.36f);
		transform.localScale = new Vector3(scale, scale, scale);

	}





}
