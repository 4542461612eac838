using UnityEngine;

/// <summary>
/// Empty placeholder behaviour with no per-frame work.
/// </summary>
public class FirstCarTraffic2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
