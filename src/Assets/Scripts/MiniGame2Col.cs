/*
 * Scores a catch game on the object named B. Mini2-tagged items are stripped of physics, parented
 * to Baskit at a random spot, and raise fil by 0.1. Loss-tagged items lower fil by 0.1 and are
 * destroyed, and D1's local y mirrors fil: three catches then one loss leave it at 0.2. The object
 * named Bg destroys either kind that reaches it.
 */
using UnityEngine;

public class MiniGame2Col : MonoBehaviour {
	private float fil;
	// Use this for initialization
	void Start () {
		fil = 0;
	}
	
	void OnTriggerEnter(Collider other) {
		
		if (this.gameObject.name == "B") {
			if (other.gameObject.tag == "Mini2") {
				Destroy(other.GetComponent<BoxCollider>());
				Destroy(other.GetComponent<Rigidbody>());
				other.transform.parent = GameObject.Find("Baskit").transform;
				other.transform.localPosition = new Vector3(Random.Range(-0.4095362f, 0.4669938f),Random.Range(-0.1683202f, 0.3758585f), 0);
				
				
				fil += 0.1f;
				GameObject.Find("D1").transform.localPosition= new Vector3(0,fil,0);
			}
			if (other.gameObject.tag == "Loss") {
				// A loss lowers fil only when fil is at least 0.1; otherwise D1 is reset to the
				// origin and fil is left unchanged.
				if (fil >= 0.1f) {
					fil -= 0.1f;
					GameObject.Find("D1").transform.localPosition= new Vector3(0,fil,0);
					Debug.Log ("CCCCCCCCCCCCCCCCCGogogogogo");
				}
				else {
					Debug.Log ("zero");
					GameObject.Find("D1").transform.localPosition= new Vector3(0,0,0);
				}
				
				
				Destroy(other.gameObject);
			}
		}
		
		
		if (this.gameObject.name == "Bg") {
			
				if (other.gameObject.tag == "Loss") {
					
					Destroy(other.gameObject);
				}
			
			
			if (other.gameObject.tag == "Mini2") {
				
				Destroy(other.gameObject);
			}
		}
		
		
	}
	// Update is called once per frame
	void Update () {
	
	}
}
