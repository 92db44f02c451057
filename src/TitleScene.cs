/*
 * On enable, initializes the SDK, logs a start event and runs AdShow to reshow the banner.
 * GameStart switches to the game scene and plays sound 2.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using BelviNia.TJAndroid.Ads;
using BelviNia.TJIOS;
using DG.Tweening;

public class TitleScene : SceneCtrl
{
    public GameObject BannerClosebtn;

    void OnEnable()
    {
        TJSDKBase.Instance.Setup();
        StartCoroutine("AdShow");

        TJSDKBase.Instance.AnalyzeEvent("main_start", null);
    }

    /// <summary>
    /// Each check polls the ad location state again. The wait is 0 s if the state is already Open
    /// and at most 2 + 1 + 3 = 6 s otherwise. After that the banner is closed and, a second later,
    /// shown again.
    /// </summary>
    System.Collections.IEnumerator AdShow()
    {
        if (TJSDKBase.Instance.GetAdLocState() != AdLocation.AdLocState.Open)
        {
            yield return new WaitForSeconds(2f);
        }
        if (TJSDKBase.Instance.GetAdLocState() != AdLocation.AdLocState.Open)
        {
            yield return new WaitForSeconds(1f);
        }
        if (TJSDKBase.Instance.GetAdLocState() != AdLocation.AdLocState.Open)
        {
            yield return new WaitForSeconds(3f);
        }
        TJSDKBase.Instance.CloseBanner();
        yield return new WaitForSeconds(1f);
        TJSDKBase.Instance.ShowBanner((ok) =>
        {
            if (ok)
                Debug.Log("banner ok");
        });
    }

    public void GameStart()
    {
        SceneManager.instance.ChangeTo(SceneManager.SceneName.Game);
        
        //游戏开始声音
        AudioManager.Play(2, false);
    }
}
