/*
 * Holds game-wide flags and choices, such as the jar, stick and candy colour, in one lazily
 * created object. Its static reference keeps it alive across scene loads.
 */
using UnityEngine;

public class GameManager {

    private static GameManager instance = null;
    public string s_DialogObjectName = string.Empty;

    public bool checkSplash = true;

    public bool b_FirstTimeGame;
    public bool b_IsFirstTime;
    public bool b_ExitDialogEnable;

    public int jarCount;
    public int stickCount;
    public int candyColor;

    /// <summary>
    /// The private constructor makes Instance the only way to get the object.
    /// </summary>
    private GameManager()
    {
    }

    public static GameManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameManager();
            }
            return instance;
        }
    }
}
