/// <summary>
/// Sound folder paths and the global music and effect switches.
/// </summary>
public class SoundDefine
{
    public static string musicBaseDir = "Sounds/Music/";

    public static string effectBaseDir = "Sounds/Effect/";

    /// <summary>
    /// Background music is split into dir, mode and environment folders.
    /// </summary>
    public static string gameBgBaseDir = "Sounds/Music/GameScene/Background/dir/";

    public static string gameModeBaseDir = "Sounds/Music/GameScene/Background/mode/";

    public static string gameEviBaseDir = "Sounds/Music/GameScene/Background/environment/";

    public static string mainBgBaseDir = "Sounds/Music/MainScene/Background/";

    /// <summary>
    /// Seconds between background checks; 300 is five minutes.
    /// </summary>
    public static float defaultBGCheckTime = 300f;

    /// <summary>
    /// Both switches start false until set elsewhere.
    /// </summary>
    public static bool IsMusicTurnOn;

    public static bool IsEffectTurnOn;

    /// <summary>
    /// Plays the confirm sound when isYes is true and the cancel sound otherwise, at volume 1.
    /// </summary>
    public static void PlayEffectOfButton(bool isYes)
    {
        string text = "UI/buttonYes";
        if (!isYes)
        {
            text = "UI/buttonNo";
        }
        // Runs whatever IsEffectTurnOn holds; this method does not check it.
        MonoSingleton<SoundManager>.instance.m_entitySound.PlaySound(text, 1f);
    }
}
