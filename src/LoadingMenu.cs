/*
 * Drives the start menu: it restores and saves which of three characters is picked, shows the
 * matching check mark, opens the rate pop-up on request and, on the first menu load of an app run
 * with a network and off the macOS editor, uses a launch counter kept in PlayerPrefs under
 * "launchGame" to call ShowOfferwall on alternate launches. Awake reads the counter and builds the
 * MobilecoreAndroid object; Start then advances the counter and writes it back, so Awake has to
 * run first.
 */
using UnityEngine;
using UnityAndroid;



public class LoadingMenu : MonoBehaviour
{
    /// <summary>
    /// Indexes 0, 1 and 2 are the check marks for SIMI, KIM and JOE, and every handler enables
    /// exactly one of them.
    /// </summary>
    public UISprite[] CheckMarkSprites;
    MobilecoreAndroid mMobilecoreAndroid;
	public GameObject RatePopUp;
    /// <summary>
    /// Static, so it survives scene reloads and counts every Awake in the app run; Start runs the
    /// ad logic only while it is below 2, that is, on the first load.
    /// </summary>
    public static int AdCountVer=0;

	
    private int gamelaunchcount;


    void Awake()
    {
		RatePopUp.SetActive(false);
        AdCountVer++;
        // On a first install the key is written with the default 0, so later launches always find
        // it.
        if (!PlayerPrefs.HasKey("launchGame"))
        {
            PlayerPrefs.SetInt("launchGame", gamelaunchcount);
        }
        else
        {
            gamelaunchcount = PlayerPrefs.GetInt("launchGame");
        }

        if (Application.internetReachability != NetworkReachability.NotReachable && Application.platform != RuntimePlatform.OSXEditor)
        {
            if (mMobilecoreAndroid == null)
            {
                mMobilecoreAndroid = new MobilecoreAndroid(gameObject);
            }
        }

    }
    void Start()
    {
        if (!PlayerPrefs.HasKey("Player"))
        {
            CheckMarkSprites[0].enabled = true;
            CheckMarkSprites[1].enabled = false;
            CheckMarkSprites[2].enabled = false;
            PlayerPrefs.SetString("Player", "SIMI");

        }
        else
        {
            if (PlayerPrefs.GetString("Player") == "SIMI")
            {
                 
                CheckMarkSprites[0].enabled = true;
                CheckMarkSprites[1].enabled = false;
                CheckMarkSprites[2].enabled = false;
            }
            else if (PlayerPrefs.GetString("Player") == "KIM")
            {
              
                CheckMarkSprites[0].enabled = false;
                CheckMarkSprites[1].enabled = true;
                CheckMarkSprites[2].enabled = false;
            }
            else if (PlayerPrefs.GetString("Player") == "JOE")
            {
                CheckMarkSprites[0].enabled = false;
                CheckMarkSprites[1].enabled = false;
                CheckMarkSprites[2].enabled = true;
            }

        }

        // Launch counter trace: a fresh install stores 0, this step increments it to 1 and
        // ShowOfferwall runs, saving 1; the next launch reads 1, increments to 2, resets to 0 and
        // saves 0, so the offerwall shows on every other launch.
        if (Application.internetReachability != NetworkReachability.NotReachable && Application.platform != RuntimePlatform.OSXEditor && AdCountVer<2)
        {
            gamelaunchcount++;
             

            if (gamelaunchcount == 1)
            {

				mMobilecoreAndroid.ShowOfferwall();


            }
            if (gamelaunchcount == 2)
            {

                gamelaunchcount = 0;
                if (mMobilecoreAndroid == null)
                {
                    mMobilecoreAndroid = new MobilecoreAndroid(gameObject);
                }
               
            }
            // The save sits inside the guarded block, so offline runs and later reloads leave the
            // stored count unchanged.
            PlayerPrefs.SetInt("launchGame", gamelaunchcount);
        }




    }


    void Update()
    {
      

    }
    public void OnStart()
    {

        AutoFade.LoadLevel("Scene", 1f, .8f, Color.black);
    }

    public void OnMoreGames()
    {
        print("more button pressed");
      
    }
	public void OnReview()
	{
         RatePopUp.SetActive(true);
  
    }
    public void OnJoe()
    {
        PlayerPrefs.SetString("Player", "JOE");
        CheckMarkSprites[0].enabled = false;
        CheckMarkSprites[1].enabled = false;
        CheckMarkSprites[2].enabled = true;

    }
    public void OnSimi()
    {
        PlayerPrefs.SetString("Player", "SIMI");
        CheckMarkSprites[0].enabled = true;
        CheckMarkSprites[1].enabled = false;
        CheckMarkSprites[2].enabled = false;

    }
    public void OnKim()
    {
        PlayerPrefs.SetString("Player", "KIM");
        CheckMarkSprites[0].enabled = false;
        CheckMarkSprites[1].enabled = true;
        CheckMarkSprites[2].enabled = false;

    }
    void promoteGame()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.footdoctor");

    }
    void promoteFluGame()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.littlefludoctor");

    }
    void promoteBeachGame()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.streetfighterbasketball");

    }
}
