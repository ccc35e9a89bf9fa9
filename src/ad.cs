using UnityEngine;

public class ad : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Relies on ADManager._instance having been set by ADManager's Awake.
	/// </summary>
	public void newAD()
	{
		ADManager._instance.showInsert ();
	}

 

}
