using UnityEngine;

public class CrossPromotion : MonoBehaviour {

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Opens the first promoted game's store page in the browser.
    /// </summary>
    public void Game1()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.ralnezo.balloonheroes");
        
    }
    /// <summary>
    /// Opens the second promoted game's store page.
    /// </summary>
    public void Game2()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.ralnezo.farmfruitheroes");

    }
}
