using UnityEngine;

public class MiniGame3Coll : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Char and Bg destroy whatever enters them, with no tag or name check.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		
		
		if (this.gameObject.name == "Char") {
			
				
				Destroy(other.gameObject);
			
		}
		
		if (this.gameObject.name == "Bg") {
			
			
				
				Destroy(other.gameObject);
			
		}
		
	}
	// Update is called once per frame
	void Update () {
	
	}
}
