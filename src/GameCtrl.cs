using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The round of play: hold on the player to charge, let go to jump towards the next block.
/// </summary>
public class GameCtrl : MonoBehaviour
{
    public static GameCtrl instance;

    public static bool Bo_Charged;
    public static int Score;
    public static int StepCount;
    static float Charge;

    /// <summary>
    /// The best score, persisted in PlayerPrefs under "Record" as DataManager.ID is.
    /// </summary>
    public static int Record
    {
        set
        {
            PlayerPrefs.SetInt("Record", value);
        }
        get
        {
            return PlayerPrefs.GetInt("Record", 0);
        }
    }

    /// <summary>
    /// The next block: its x is its distance from the player.
    /// </summary>
    public Transform Block;
    public Text Text_Poetry;
    public float MinDistance = 1.5f;
    public float MaxDistance = 4f;
    public float BlockWidth = 1f;
    // Distance jumped per second of charge.
    public float JumpPower = 4f;

    void Awake()
    {
        instance = this;
        NewBlock();
    }

    void Update()
    {
        if (Bo_Charged)
        {
            Charge += Time.deltaTime;
        }
        else if (Charge > 0)
        {
            Jump(Charge * JumpPower);
            Charge = 0;
        }
    }

    void Jump(float distance)
    {
        Debug.Log("Jump " + distance.ToString("0.00"));
        // Landing within half the block's width of its centre counts.
        if (System.Math.Abs(distance - Block.localPosition.x) <= BlockWidth / 2)
        {
            Score++;
            if (Score > Record)
            {
                Record = Score;
            }
            Text_Poetry.text = DataManager.GetPoetryContent();
            NewBlock();
        }
        else
        {
            SceneManager.instance.OpenScene(SceneManager.SceneName.GameOver);
        }
    }

    void NewBlock()
    {
        Block.localPosition = new Vector3(Random.Range(MinDistance, MaxDistance), 0, 0);
    }

    /// <summary>
    /// After a watched ad: the player stands again before the same block, the score kept.
    /// </summary>
    public void Resurrect()
    {
        Charge = 0;
    }

    /// <summary>
    /// Starts a new round: the record stays.
    /// </summary>
    public static void GameRestart()
    {
        Score = 0;
        StepCount = 0;
        Charge = 0;
    }
}
