/*
 * Caps the frame rate at 60, opens the title scene on start, and quits through the SDK when Escape
 * is pressed.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    void Awake()
    {
        Application.targetFrameRate = 60;
    }

    void Start()
    {
        SceneManager.instance.OpenScene(SceneManager.SceneName.Title);
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            TJSDKBase.Instance.QuitGame();
        }
    }
}
