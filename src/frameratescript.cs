using UnityEngine;

public class frameratescript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Application.targetFrameRate = 60;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
