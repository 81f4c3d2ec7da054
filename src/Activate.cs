using UnityEngine;

public class Activate : MonoBehaviour {


    public GameObject obj;

	// Use this for initialization
	void Start () {
        obj.SetActive(false);

	}
	
	// Update is called once per frame
	void Update () {
		
	}
    
}
