/*
 * Shows the end-of-run screen. On each enable it plays sound 13, copies GameCtrl's score and
 * record into the two labels, requests interstitial and banner ads and logs an event. Restart
 * resets GameCtrl before switching to the game scene.
 */
using UnityEngine;
using UnityEngine.UI;
using BelviNia.TJIOS;

public class FinishScene : SceneCtrl
{
    public Text Text_Score;
    public Text Text_Record;

    public GameObject BannerClosebtn;

    static System.Action<bool> dl;
    private void OnEnable()
    {
        AudioManager.Play(13, false);

        Text_Score.text = GameCtrl.Score.ToString();
        Text_Record.text = GameCtrl.Record.ToString();

        TJSDKBase.Instance.ShowInsert(null);
        TJSDKBase.Instance.ShowBanner((ok) =>
        {
            if (ok)
                Debug.Log("banner ok");
        });

        PushIconPanel.Instance.PushClick();

        TJSDKBase.Instance.AnalyzeEvent("Replay_The_Game", null);
    }

    public void Restart()
    {
        GameCtrl.GameRestart();
        SceneManager.instance.ChangeTo(SceneManager.SceneName.Game);
    } 
}
