using UnityEngine;

/// <summary>
/// Base of every screen under MainCanvas. SceneManager opens and closes the screens through it.
/// </summary>
public class SceneCtrl : MonoBehaviour
{
    /// <summary>
    /// Shows the screen, so its OnEnable runs.
    /// </summary>
    public void OpenScene()
    {
        gameObject.SetActive(true);
    }

    public void CloseScene()
    {
        gameObject.SetActive(false);
    }
}
