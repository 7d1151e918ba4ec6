using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// State the scenes share: one instance for the whole run, made when it is first asked for and
/// kept across scene loads.
/// </summary>
public class GameManager : MonoBehaviour
{
    static GameManager instance;

    public static GameManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameObject("GameManager").AddComponent<GameManager>();
                DontDestroyOnLoad(instance.gameObject);
            }
            return instance;
        }
    }

    // The next stage open on the stage map, and the next product open on the factory map.
    public int count1, count2;
    // The outfit picked in the fitting room.
    public int dress_code;
    // Where the dragged item was picked up.
    public Vector3 is_old_position;
    // The dresses and the kites put in the basket.
    public List<int> list1 = new List<int>();
    public List<int> lst = new List<int>();
    // Set by the kite choice.
    public int next, win;
    // Rounds played on the kite day.
    public int scene_counter, dress_counter;
    // The string cut in the free flight: 0 the player's, 1 the rival's.
    public int cuttedKite;

    // The kites picked on the kite choice, 1 to 10, which it saves as prefs.
    public int teamAKiteNumber { get { return PlayerPrefs.GetInt("IndianKites"); } }
    public int teamBKiteNumber { get { return PlayerPrefs.GetInt("PakistanKites"); } }
}
