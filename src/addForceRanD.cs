using UnityEngine;

public class addForceRanD : MonoBehaviour {

	Rigidbody2D rg;
	// Use this for initialization
	void Start () {
		
		rg = GetComponent<Rigidbody2D>();
		// One random push at spawn. Integer Random.Range gives -50 to 49 on each axis.
		rg.AddForce(new Vector3(Random.Range(-50, 50), Random.Range(-50, 50), 0));
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
