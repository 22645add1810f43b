using UnityEngine;

public class lookat : MonoBehaviour {
	public GameObject[] target1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Faces the second target whenever the first is inactive; the array needs two entries.
		if (target1[0].activeSelf==true) {
						this.transform.LookAt (target1 [0].transform);
				} else {
				this.transform.LookAt (target1 [1].transform);
		}
	}
}
