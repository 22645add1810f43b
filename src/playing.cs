using UnityEngine;

/// <summary>
/// Empty behaviour; attaching it adds nothing to the object.
/// </summary>
public class playing : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
}
