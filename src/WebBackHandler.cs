using UnityEngine;

public class WebBackHandler :MonoBehaviour {
	// Use this for initialization
	public void Start() {
		
	}
	
	// Update is called once per frame
	public void Update() {
		// Back on Android arrives as KeyCode.Escape, returning to the camera view.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("ar");
		}

	}
}
