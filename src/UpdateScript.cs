using UnityEngine;

public class UpdateScript : MonoBehaviour {
	
	// Use this for initialization
	void Start () {

		// Keeps this object alive across scene loads.
		DontDestroyOnLoad (this);

	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
