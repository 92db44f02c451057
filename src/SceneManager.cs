/*
 * Keeps a stack of open UI screens, each a child of MainCanvas found by its SceneName, and layers
 * every newly opened one above the last. Opening a screen also enables a transparent blocker image
 * for 0.2 s, so clicks are ignored meanwhile. ChangeTo clears the stack before opening; OpenScene
 * stacks on top.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class SceneManager : MonoBehaviour
{
    public static SceneManager instance;
    public Transform MainCanvas;

    [HideInInspector]
    public SceneCtrl[] Scenes;

    //初始化
    void Awake()
    {
        instance = this;
        // Sized by the none sentinel, so every enum value before it must name a MainCanvas child
        // carrying a SceneCtrl, or the lookup below throws.
        Scenes = new SceneCtrl[(int)SceneName.none];
        for (int i = 0; i < Scenes.Length; i++)
        {
            Scenes[i] = MainCanvas.Find(((SceneName)i).ToString()).GetComponent<SceneCtrl>();
        }

        ForbidClickObj = new GameObject();
        ForbidClickObj.name = "ForbidClick";
        ForbidClickObj.AddComponent<Image>().color = Color.clear;
        ForbidClickObj.GetComponent<RectTransform>().sizeDelta = new Vector2(Screen.width, Screen.height) / 100;
        ForbidClickObj.transform.SetParent(MainCanvas);
        // The blocker is made the last child so OpenScene can slot screens just beneath it.
        ForbidClickObj.transform.SetAsLastSibling();
        ForbidClickObj.transform.SetLocalPositionZ(-9.5f);
        ForbidClickObj.SetActive(false);
    }

    //堆栈管理界面
    public static List<SceneName> SceneList = new List<SceneName>();
    public static SceneName CurrentScene
    {
        get
        {
            if (SceneList.Count == 0)
            {
                return SceneName.none;
            }
            return SceneList[SceneList.Count - 1];
        }
    }
    public static SceneName LastScene
    {
        get
        {
            if (SceneList.Count <= 1)
            {
                return SceneName.none;
            }
            return SceneList[SceneList.Count - 2];
        }
    }

    public static SceneName NextScene;
    public static SceneName LastChangeScene;

    public void ChangeTo(SceneName scenename)
    {
        // Read before CloseAll empties the stack.
        LastChangeScene = CurrentScene;

        CloseAll();
        OpenScene(scenename);
    }

    //打开场景
    public void OpenScene(SceneName scenename)
    {
        SceneList.Add(scenename);
        // Each deeper stack level moves the screen 2 units further along negative z: the first
        // open gets 0, the second -2, the third -4.
        Scenes[(int)scenename].transform.SetPositionZ(-SceneList.Count * 2 + 2);
        Scenes[(int)scenename].transform.SetSiblingIndex(MainCanvas.childCount - 2);
        this.StartCoroutine(CantClick(0.2f));
        Scenes[(int)scenename].OpenScene();
    }

    System.Collections.IEnumerator CantClick(float t)
    {
        ForbidClick(true);
        yield return new WaitForSeconds(t);
        ForbidClick(false);
    }

    GameObject ForbidClickObj;
    public void ForbidClick(bool isforbid)
    {
        ForbidClickObj.SetActive(isforbid);
    }

    //关闭场景
    public void CloseScene(SceneName scenename)
    {
        if (!SceneList.Contains(scenename))
        {
            return;
        }
        Scenes[(int)scenename].CloseScene();
        // List.Remove drops only the first matching entry if a screen was opened twice.
        SceneList.Remove(scenename);
    }

    //关闭所有场景
    public void CloseAll()
    {
        foreach (SceneName item in SceneList)
        {
            Scenes[(int)item].CloseScene();
        }
        SceneList.Clear();
    }

    public enum SceneName
    {
        Game,
        Finish,
        Title,
        GameOver,
        none
    }
}
