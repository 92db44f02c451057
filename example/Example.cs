// The Unity player's part, which can't be had here: builds the scene that the scripts expect, runs
// the frames and turns typed commands into taps on the screen on top.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Example
{
    public Transform MainCanvas;
    public Transform Block;
    PlayerCtrl Player;
    TitleScene Title;
    GameOverScene GameOver;
    FinishScene Finish;

    /// <summary>
    /// Reads one command per line until standard input ends or Application.Quit has set isQuitting,
    /// which an esc command can lead to; the check comes before each read, so the loop stops right
    /// after that command.
    /// </summary>
    public static void Main()
    {
        Example example = new Example();
        string line;
        while (!Application.isQuitting && (line = Console.ReadLine()) != null)
        {
            example.Command(line);
        }
    }

    public Example()
    {
        MainCanvas = new GameObject("MainCanvas").transform;
        GameScene game = AddScreen<GameScene>("Game");
        Finish = AddScreen<FinishScene>("Finish");
        Finish.Text_Score = AddChild(Finish, "Text_Score").AddComponent<Text>();
        Finish.Text_Record = AddChild(Finish, "Text_Record").AddComponent<Text>();
        Title = AddScreen<TitleScene>("Title");
        GameOver = AddScreen<GameOverScene>("GameOver");
        GameOver.Seconds = AddChild(GameOver, "Seconds").AddComponent<Text>();

        // GameCtrl's Awake places the Block, so it must not run before Block is assigned below; it
        // waits because the Game screen is inactive.
        GameCtrl gameCtrl = game.gameObject.AddComponent<GameCtrl>();
        gameCtrl.Text_Poetry = AddChild(game, "Text_Poetry").AddComponent<Text>();
        gameCtrl.Block = Block = AddChild(game, "Block").transform;
        Player = AddChild(game, "Player").AddComponent<PlayerCtrl>();

        // The manager stays inactive while its components are added and wired, because
        // AddComponent on an active object runs Awake at once, before MainCanvas or Sounds could
        // be set; SetActive(true) then wakes SceneManager, GameManager and AudioManager in that
        // order.
        GameObject manager = new GameObject("Manager");
        manager.SetActive(false);
        manager.AddComponent<SceneManager>().MainCanvas = MainCanvas;
        manager.AddComponent<GameManager>();
        AudioManager audio = manager.AddComponent<AudioManager>();
        // Fourteen sources, so AudioManager.Play accepts indices 0 to 13.
        audio.Sounds = new AudioSource[14];
        for (int i = 0; i < audio.Sounds.Length; i++)
        {
            audio.Sounds[i] = AddChild(audio, "Sound " + i).AddComponent<AudioSource>();
        }
        manager.SetActive(true);
    }

    /// <summary>
    /// The screen is deactivated before its component is added, so that component's Awake and
    /// OnEnable wait until SceneManager opens it.
    /// </summary>
    T AddScreen<T>(string name) where T : SceneCtrl, new()
    {
        GameObject screen = AddChild(MainCanvas, name);
        screen.SetActive(false);
        return screen.AddComponent<T>();
    }

    static GameObject AddChild(Component parent, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        return child;
    }

    /// <summary>
    /// A tap reaches only the screen on top, and none while SceneManager's ForbidClick is active.
    /// </summary>
    bool Tap(SceneManager.SceneName screen)
    {
        // Needs a child named ForbidClick directly under MainCanvas; while it is active every tap
        // is refused.
        if (MainCanvas.Find("ForbidClick").gameObject.activeSelf)
        {
            Console.WriteLine("tap blocked");
            return false;
        }
        if (SceneManager.CurrentScene != screen)
        {
            Console.WriteLine("no " + screen + " screen on top");
            return false;
        }
        return true;
    }

    /// <summary>
    /// The first word picks the action, and an empty line or unknown word prints the command list;
    /// one frame is always stepped afterwards, so a tap takes effect within this call.
    /// </summary>
    public void Command(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words.Length == 0 ? "" : words[0])
        {
            case "start":
                if (Tap(SceneManager.SceneName.Title)) Title.GameStart();
                break;
            case "down":
                if (Tap(SceneManager.SceneName.Game)) Player.OnPointerDown(new PointerEventData());
                break;
            case "up":
                if (Tap(SceneManager.SceneName.Game)) Player.OnPointerUp(new PointerEventData());
                break;
            case "revive":
                if (Tap(SceneManager.SceneName.GameOver)) GameOver.Resurrect();
                break;
            case "restart":
                if (Tap(SceneManager.SceneName.Finish)) Finish.Restart();
                break;
            case "esc":
                // The key is seen by the frame stepped at the end of this method and cleared when
                // that frame ends, so it counts as pressed for one frame.
                Input.keysDown.Add(KeyCode.Escape);
                break;
            // Runs round(S × targetFrameRate) frames plus the trailing one: "wait 0.2" at 60 fps
            // steps 12 + 1 = 13 frames. A missing or unparsable number falls to the help text;
            // zero or a negative value steps only the trailing frame.
            case "wait" when words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
                for (int i = (int)Math.Round(seconds * Application.targetFrameRate); i > 0; i--)
                {
                    UnityPlayer.Step();
                }
                break;
            case "noad":
                TJSDKBase.Instance.adReady = false;
                break;
            default:
                Console.WriteLine("commands: start, down, up, revive, restart, esc, wait S, noad");
                break;
        }
        UnityPlayer.Step();
        // Block's local x is the distance still to jump; 3.1 prints as "distance: 3.10".
        if (SceneManager.CurrentScene == SceneManager.SceneName.Game)
        {
            Console.WriteLine("distance: " + Block.localPosition.x.ToString("0.00", CultureInfo.InvariantCulture));
        }
    }
}
