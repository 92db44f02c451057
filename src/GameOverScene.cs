/*
 * Runs a three-second countdown that ends in the finish scene. Resurrect can cut this short: if
 * the player watches an ad through ShowIncent and it succeeds, the countdown stops and play
 * returns to the game.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BelviNia.TJIOS;

public class GameOverScene : SceneCtrl
{
    public Text Seconds;

    private void OnEnable()
    {
        // Started by name so that Resurrect can stop it with StopCoroutine(string).
        StartCoroutine("IE_ReadTime");

        TJSDKBase.Instance.AnalyzeEvent("Resurrection", null) ;
    }

    System.Collections.IEnumerator IE_ReadTime()
    {
        AudioManager.Play(1, false);
        Seconds.text = "3";
        yield return new WaitForSeconds(1f);
        Seconds.text = "2";
        yield return new WaitForSeconds(1f);
        Seconds.text = "1";
        yield return new WaitForSeconds(1f);
        SceneManager.instance.ChangeTo(SceneManager.SceneName.Finish);
    }

    public void Resurrect()
    {
        
        TJSDKBase.Instance.ShowIncent((ok) =>
        {
            Debug.Log("产生了回调");
            TJSDKBase.Instance.AnalyzeEvent("Watch", null);
            TJSDKBase.Instance.AnalyzeEvent("Game_Over", null);

            // Both events above are logged whether or not the ad succeeded. On success, sound 1
            // and the countdown are stopped first, so the countdown cannot switch to the finish
            // scene afterwards.
            if (ok)
            {
                Debug.Log("回调ok");
                AudioManager.Stop(1);
                StopCoroutine("IE_ReadTime");
                GameCtrl.instance.Resurrect();
                // Removing GameOver first means ChangeTo records the scene beneath it as
                // LastChangeScene.
                SceneManager.instance.CloseScene(SceneManager.SceneName.GameOver);
                SceneManager.instance.ChangeTo(SceneManager.SceneName.Game);

                TJSDKBase.Instance.AnalyzeEvent("Ad_Thomas", null);
                TJSDKBase.Instance.AnalyzeEvent("Ad_Game_Over", null);
            }
            else
            {
                TJSDKBase.Instance.toastText("暂无广告");
            }
        });
    }
}
