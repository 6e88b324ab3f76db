using UnityEngine;

public class wingsscript : MonoBehaviour {

	public int counterd;
	public int counteru;
	// Use this for initialization
	void Start () {
		counterd = 15;
		counteru = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
		if(counterd > 0)
		{
			counterd--;
			transform.Rotate(0,-3,0); 
			if(counterd <= 0)
		        counteru = 15;
		}
		
		if(counteru > 0)
		{
			counteru--;
			transform.Rotate(0,3,0); 
			if(counteru <= 0)
				counterd = 15;
		}
		
	}
}
