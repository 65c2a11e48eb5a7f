/*
 * Unity component that, when the device reports network reachability, shows a MobilecoreAndroid
 * offerwall and, in Awake, adds to a static count shared by all instances awakened while online.
 */
using UnityEngine;

public class AdsManager : MonoBehaviour {
    private UnityAndroid.MobilecoreAndroid mMobilecoreAndroid;

    static int instance=0;
    // Use this for initialization
    void Awake(){
        if (Application.internetReachability != NetworkReachability.NotReachable) {
            instance++;
        }
    }

    void Start () {
    }



    public void ShowAtartApp(){
        Debug.Log("count val ");
        if (Application.internetReachability != NetworkReachability.NotReachable) {
        }
    }

    public void ShowMobileCore(){
        if (Application.internetReachability != NetworkReachability.NotReachable) {
            // The wrapper is created on the first online call, bound to this game object, and
            // reused afterwards.
            if(mMobilecoreAndroid == null){
                mMobilecoreAndroid = new UnityAndroid.MobilecoreAndroid(gameObject);
            }
                mMobilecoreAndroid.ShowOfferwall();
        }
    }
}
