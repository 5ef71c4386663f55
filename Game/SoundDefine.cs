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
    /// Channels of AudioManager.PlaySound: the AudioType values. Pickup, weapon and item sounds
    /// have a source each, the character types share one, voice waits for it to be free.
    /// </summary>
    public const int pickupType = (int)AudioType.PickUpWeapon;
    public const int itemType = (int)AudioType.ItemUse;
    public const int characterType = (int)AudioType.FallIntoTrap;
    public const int characterWalkType = (int)AudioType.Dead;
    public const int characterRunType = (int)AudioType.Relive;
    public const int voiceType = (int)AudioType.MouthCannon;
    public const int skillType = (int)AudioType.SkillEffect;
    public const int weaponType = (int)AudioType.WeaponEffect;

    /// <summary>
    /// Plays the confirm sound when isYes is true and the cancel sound otherwise, at volume 1.
    /// </summary>
    public static void PlayEffectOfButton(bool isYes = true)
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
