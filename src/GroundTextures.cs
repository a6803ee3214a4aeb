using UnityEngine;

public class GroundTextures : MonoBehaviour
{


	public Material bg, ground;
	// Use this for initialization
	void Start ()
	{
		// The upper bound is exclusive, so rand is 1, 2 or 3.
		int rand = Random.Range(1, 4);
		bg.mainTexture = Instantiate(Resources.Load("GroundTextures/Textures/" + rand)) as Texture2D;
		// The ground texture uses the same number as the background, with a "g" prefix.
		ground.mainTexture = Instantiate(Resources.Load("GroundTextures/Textures/g" + rand)) as Texture2D;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
