/*
 * Turns the object every frame so its local up axis points from its position toward the mouse
 * cursor in world space, but only while the public line flag is true.
 */
using UnityEngine;

public class Cannon : MonoBehaviour 
{
    DrawLine d;

    public bool line = true;

    // Use this for initialization
    public void Start()
    {
        d = FindObjectOfType<DrawLine>();
    }
	
	// Update is called once per frame
	void Update () 
    {
        if (d.draw == true)
        {
        }

        if(line == true)
        {
            FaceMouse();
        }
    }



    void FaceMouse()

    {

        Vector3 mouse_pos = Input.mousePosition;

        mouse_pos= Camera.main.ScreenToWorldPoint(mouse_pos);
               
        // Only x and y are kept, so the camera depth that ScreenToWorldPoint returns in z does not
        // tilt the aim.
        Vector2 pos = new Vector2(mouse_pos.x - gameObject.transform.position.x, mouse_pos.y - gameObject.transform.position.y); 
        transform.up = pos;
    }

    void OnTriggerEnter2D(Collider2D hit)
    {
    }
}
