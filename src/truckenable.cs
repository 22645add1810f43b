using UnityEngine;

public class truckenable : MonoBehaviour {
	/// <summary>
	/// Static, so shared by every instance; this class only ever sets it true.
	/// </summary>
	public static bool change=false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col){
		
		if (col.gameObject.tag == "target1") {
			print ("abc");
			change=true;
		}
	}
}
