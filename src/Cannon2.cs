/*
 * Aims the object at the mouse while the left button is held, but only after a press lands on a
 * collider whose tag contains "Change". The aiming flag is set in FixedUpdate, drives FaceMouse
 * there, and is cleared in Update when the button is released.
 */
using UnityEngine;

public class Cannon2 : MonoBehaviour {

    bool aiming = false;

    // Use this for initialization
    void Start()
    {

    }

    void FixedUpdate()
    {




        if (Input.GetMouseButton(0))
        {
            Vector2 tap = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            // A zero direction makes the raycast report only the collider lying under the tap
            // point itself.
            RaycastHit2D hit = Physics2D.Raycast(tap, Vector2.zero);

            // A press on empty space returns early, so aiming keeps whatever value it already had.
            if (hit.collider == null)
            {
                return;
            }

            if (hit.collider != null)
            {

                if (hit.collider.tag.Contains("Change"))
                {
                    aiming = true;
                }

                if (hit.collider.tag != "Change")
                {


                    return;
                }

            }
           

        }  
        
        

        if ( aiming == true ) 
        {
		
            FaceMouse();
	 
	    }
    }

    void Update()
    {
        // The release check runs in Update because GetMouseButtonUp is true for a single frame and
        // could fall between physics steps.
        if (Input.GetMouseButtonUp(0))
        {
            aiming = false;
        }
    }



    void FaceMouse()

    {

        Vector3 mouse_pos = Input.mousePosition;

        mouse_pos = Camera.main.ScreenToWorldPoint(mouse_pos);

        Vector2 pos = new Vector2(mouse_pos.x - gameObject.transform.position.x, mouse_pos.y - gameObject.transform.position.y);
        transform.up = pos;

    }
}
