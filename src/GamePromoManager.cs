/*
 * Keeps one persistent promo object that downloads a JSON list of games, picks one at random,
 * downloads its image and draws it full screen with play and close buttons. Start fetches the
 * JSON, Processjson fills the link lists in promoData and starts LoadAd, and OnGUI draws only once
 * AdLoaded and showAd are both true. Closing hides the ad and reruns Start, and pressing Space
 * sets showAd so the ad shows again.
 */
using UnityEngine;
using System.Collections;
using LitJson;

public class GamePromoManager : MonoBehaviour {

    public static GamePromoManager _GamePromoManager = null;
    [HideInInspector]
    public PromoData promoData;
    JsonData jsonValue;
    int index;
    bool AdLoaded;
    WWW wwwtex;
    Texture adTexture;
    public Texture buttonClose;
    public Texture buttonPlay;
    string scenename;

    bool showAd = true;

    void OnEnable()
    {
        
        // A second instance destroys itself, so only the first one, kept across scene loads, is
        // stored in the static field.
        if (_GamePromoManager)
            DestroyImmediate(this.gameObject);
        else
        {
            DontDestroyOnLoad(this.gameObject);
            _GamePromoManager = this;
        }
    }
    IEnumerator Start()
    {
        string url = "http://promo.example/GameLinksPort.json";
        WWW www = new WWW(url);
        yield return www;
        if (www.error == null)
        {
            Processjson(www.text);
        }
        else
        {
            Debug.Log("ERROR: " + www.error);
        }
    }

    void Processjson(string jsonString)
    {
        jsonValue = JsonMapper.ToObject(jsonString);
        parseJSON pj = new parseJSON();
        pj.title = jsonValue["title"].ToString();
        pj.id = jsonValue["ID"].ToString();

        pj.but_title = new System.Collections.ArrayList();
        pj.but_image = new System.Collections.ArrayList();

        // Each button adds one entry to PlayLink and one to ImgLink at matching positions, so a
        // single index selects both its image and its link.
        for (int i = 0; i < jsonValue["buttons"].Count; i++)
        {
            promoData.PlayLink.Add(jsonValue["buttons"][i]["title"].ToString());
            promoData.ImgLink.Add(jsonValue["buttons"][i]["image"].ToString());


            pj.but_title.Add(jsonValue["buttons"][i]["title"].ToString());
            pj.but_image.Add(jsonValue["buttons"][i]["image"].ToString());
        }
        StartCoroutine(LoadAd());
    }

    public IEnumerator LoadAd()
    {
        // The integer overload of Random.Range excludes its maximum, so with three buttons index
        // is 0, 1 or 2.
        index = Random.Range(0,jsonValue["buttons"].Count);
        wwwtex = new WWW((string)promoData.ImgLink[index]);
        yield return wwwtex;
        if (wwwtex.error == null)
        {
            adTexture = wwwtex.texture;
            AdLoaded = true;
            Debug.Log("add loaded");
            yield return new WaitForSeconds(3);
        }
        else
        {
            Debug.Log("No Detwork or ad not loaded");
            AdLoaded = false;
        }
    }


    void OnGUI()
    {
        if (AdLoaded && showAd)
        {
            GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height),adTexture);
           
            if (GUI.Button(new Rect(0,Screen.height/2, 150, 150), buttonPlay))
            {
                Application.OpenURL(promoData.PlayLink[index]);
            }
            if (GUI.Button(new Rect(Screen.width-150, Screen.height / 2, 150, 150), buttonClose))
            {
                print("You clicked the button!");

                OnAdClose();

            }

        }
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            OnAdClose();
        }
        if (Input.GetKeyDown(KeyCode.Space))
        {
            ShowPromoAdvertisement();
        }
    }

    public void ShowPromoAdvertisement()
    {
        showAd = true;
    }

    public void OnAdClose()
    {
        showAd = false;
        StartCoroutine(Start());
    }
}
