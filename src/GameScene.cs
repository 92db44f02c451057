/*
 * On each enable, hides the push icon panel and logs two SDK events.
 */
using UnityEngine;

public class GameScene : SceneCtrl
{
    void OnEnable()
    {
        PushIconPanel.Instance.PushIconClose();

        TJSDKBase.Instance.AnalyzeEvent("level_normol", null );
        TJSDKBase.Instance.AnalyzeEvent("game_klick", null);
    }
}
