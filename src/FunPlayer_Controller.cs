using UnityEngine;

public class FunPlayer_Controller : MonoBehaviour {
	
	
	public GameObject player;
	
	// Use this for initialization
	void Start () {
        

    }
	
	// Update is called once per frame
	void Update () 
	{
	
		
			
		
	}

    /// <summary>
    /// These toggle this component's own object, not player; while it is inactive, Update stops
    /// running.
    /// </summary>
    public void Activate()
    {
        gameObject.SetActive(true);
    }

    public void Deactivate()
    {
        gameObject.SetActive(false);
    }
}
