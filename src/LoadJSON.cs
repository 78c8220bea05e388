/*
 * Picks a remote JSON address, downloads the file, stores its link and ad settings, and may show
 * an update dialog. Start first tests a primary address with a blocking request; if that fails, it
 * switches to a fallback and sets the PlayerPrefs key "OP1". It then downloads the chosen file and
 * passes it to ParserVersion, which fills the static fields and PlayerPrefs. The dialog opens only
 * if the static isConnected flag is still true and the remote version code is higher.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoadJSON : MonoBehaviour
{
    /// <summary>
    /// Built-in version compared with the remote "versioncode"; a remote 14 opens the dialog, while
    /// 13 or lower does not.
    /// </summary>
    int currentVersion = 13;

    public static string linkDownload = null;
    public static string linkstore;
    public static string linkNewGame1, linkNewGame2;
    public static string typeBannerAds, appIdAdmobAndroid, bannerAdmobAndroid, popupAdmobAndroid, rewardAdmobAndroid;
    private static string typePopupsAds, typeVideoReward;
    private string versionCode;

    GameObject dialogUpdate;

    int later;

    public static bool isConnected;
    public static int connected;
    GameControlerMenu gameControlerMenu;
    string url;

    void Awake()
    {
        dialogUpdate = GameObject.Find("DialogUpdate");
    }

    /// <summary>
    /// Sends a synchronous request with a 5000 ms timeout and reads the whole body; any exception,
    /// such as a timeout or an error status, returns false. It blocks whichever thread calls it,
    /// here the main thread inside Start.
    /// </summary>
    public bool isValid(string url)
    {
        try
        {
            var recRequest = System.Net.WebRequest.Create(url);
            recRequest.Timeout = 5000;
            using var recResponse = recRequest.GetResponse();
            new System.IO.StreamReader(recResponse.GetResponseStream()).ReadToEnd();
            return true;
        }
        catch (Exception e)
        {
            return false;
        }
    }

    /// <summary>
    /// Runs as a coroutine: it resumes once the WWW request finishes and parses only when no error
    /// was reported.
    /// </summary>
    IEnumerator Start()
    {
        url = "http://apk.example/gameadin/loaddata.json";
        if (!isValid(url))
        {
            url = "http://video.example/gameadin/loaddata.json";
            PlayerPrefs.SetString("OP1", "1");
        }

        WWW www = new WWW(url);

        yield return www;

        if (www.error == null)
        {
            isConnected = true;

            // Parsing still happens, but clearing the flag here keeps the update dialog from
            // opening.
            if (GameControlerSeasson.update)
                isConnected = false;

            ParserVersion(www.text);
        }
        else
        {
            isConnected = false;
            Debug.Log("ERROR: " + www.error);
        }
    }

    void ParserVersion(string jsonString)
    {
        // Every key is read from "data" before anything is stored, so a missing key makes the
        // LitJson lookup throw and no PlayerPrefs are written.
        JsonData jData = JsonMapper.ToObject(jsonString);

        linkDownload = jData["data"]["linkdownload"].ToString();
        linkstore = jData["data"]["linkstore"].ToString();
        versionCode = jData["data"]["versioncode"].ToString();
        typeBannerAds = jData["data"]["typebannerads"].ToString();
        typePopupsAds = jData["data"]["typepopupads"].ToString();
        typeVideoReward = jData["data"]["typevideoreward"].ToString();
        appIdAdmobAndroid = jData["data"]["appidadmobandroid"].ToString();
        bannerAdmobAndroid = jData["data"]["banneradmobandroid"].ToString();
        popupAdmobAndroid = jData["data"]["popupadmobandroid"].ToString();
        rewardAdmobAndroid = jData["data"]["rewardadmobandroid"].ToString();
        linkNewGame1 = jData["data"]["linknewgame1"].ToString();
        linkNewGame2 = jData["data"]["linknewgame2"].ToString();


        PlayerPrefs.SetString("LinkNewGame1", linkNewGame1);
        PlayerPrefs.SetString("LinkNewGame2", linkNewGame2);
        PlayerPrefs.SetString("TypeBannerAds", typeBannerAds);
        PlayerPrefs.SetString("TypePopupsAds", typePopupsAds);
        PlayerPrefs.SetString("TypeVideoReward", typeVideoReward);
        PlayerPrefs.SetString("AppIDAdmobAndroid", appIdAdmobAndroid);
        PlayerPrefs.SetString("BannerAdmobAndroid", bannerAdmobAndroid);
        PlayerPrefs.SetString("PopupAdmobAndroid", popupAdmobAndroid);
        PlayerPrefs.SetString("RewardAdmobAndroid", rewardAdmobAndroid);

        // Convert.ToInt16 throws for a non-numeric code or one above 32767.
        if (isConnected && currentVersion < Convert.ToInt16(versionCode))
        {
            DialogUpdate();
        }
    }

    public void DialogUpdate()
    {
        dialogUpdate.GetComponent<TweenScale>().PlayForward();
        dialogUpdate.GetComponent<TweenRotation>().PlayForward();
    }

    public void UpdateButton()
    {
        Application.OpenURL(linkstore);
    }

    public void CancelButton()
    {
        // Reverses both tweens to hide the dialog; clearing isConnected leaves the shared flag
        // false after the player declines.
        dialogUpdate.GetComponent<TweenRotation>().PlayReverse();
        dialogUpdate.GetComponent<TweenScale>().PlayReverse();
        isConnected = false;
    }
}
