using UnityEngine;

public class Demo : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}


	/// <summary>
	/// Logs "Click" on every call, such as a UI button press.
	/// </summary>
	public void Click(){
		Debug.Log ("Click");
	}
}
