/*
 * Holds the game's asset paths as string constants, plus two static fields set up at runtime: a
 * quality suffix table and the preload data file path. Every member other than qualityPath and
 * PreLoadFilePath is const, so its value is copied into each calling assembly at compile time, and
 * a changed path only takes effect once those callers are recompiled. Paths are grouped by folder:
 * UI, entity, skill, scene and 2D effects, items, parts, environment, atlases and sounds. Entries
 * ending in "/" are folder prefixes meant to have a name appended, while the others each name a
 * single asset, with no file extension and no leading slash.
 */
using System;
using UnityEngine;

public class ResourceDefine
{
    /// <summary>
    /// Two suffixes: index 0 is "_Low" and index 1 is empty, so a base such as "Hero" becomes
    /// "Hero_Low" or stays "Hero". Any other index throws IndexOutOfRangeException, and because the
    /// array is static and not readonly, any code can replace it or overwrite its entries.
    /// </summary>
    public static string[] qualityPath = new string[]
    {
        "_Low",
        string.Empty
    };

    /// <summary>
    /// Built once from Application.streamingAssetsPath when the class is first touched, not at compile time.
    /// It points into the StreamingAssets location of the running platform, in the editor and in
    /// player builds.
    /// </summary>
    public static string PreLoadFilePath = Application.streamingAssetsPath + "/PreLoad.dat";

    /// <summary>
    /// The three network prompt prefabs share Prefabs/UI/Network.
    /// </summary>
    public const string SelectIP = "Prefabs/UI/Network/SelectIP";

    public const string SelectLine = "Prefabs/UI/Network/SelectLine";

    public const string GM = "Prefabs/UI/Network/GM";

    public const string BloodSliderPath = "Prefabs/UI/Entity/BloodSlider";

    public const string BottomLightRingPath = "Prefabs/UI/Entity/BottomLightRing";

    /// <summary>
    /// SkillRangeObjPath resolves to a prefab named RangPrefObj, so searching the assets for the
    /// field's name will not find it.
    /// </summary>
    public const string SkillRangeObjPath = "Prefabs/UI/Entity/RangPrefObj";

    public const string FlyTextPath = "Prefabs/UI/Entity/FlyText";

    /// <summary>
    /// RangeCheckPoint points at Arrow1 while RangeCheckPointEx points at Arrow; both live in
    /// Prefabs/Help.
    /// </summary>
    public const string RangeCheckPoint = "Prefabs/Help/Arrow1";

    public const string OutSideTouchPanel = "Prefabs/Help/OutSideTouchPanel";

    public const string RangeCheckPointEx = "Prefabs/Help/Arrow";

    public const string ItemText = "Prefabs/Item/Text/ItemText";

    public const string HallUI = "Prefabs/Hall/HallUI";

    public const string HeroLightPath = "Prefabs/Light/HeroLight";

    /// <summary>
    /// GrayMat keeps the space in "Gray Colored" and lives under Color, apart from Mat_Grey, which
    /// points to Materials/grey; these are two separate assets.
    /// </summary>
    public const string GrayMat = "Color/Gray Colored";

    /// <summary>
    /// Folder prefixes end in "/" so a name can be appended directly, e.g. EntityHeroBasePath + "A"
    /// gives "Prefabs/Model/Hero/A". The hero, monster, magic item and magic weapon folders all sit
    /// inside EntityModelBasePath.
    /// </summary>
    public const string EntityModelBasePath = "Prefabs/Model/";

    public const string EntityHeroBasePath = "Prefabs/Model/Hero/";

    public const string EntityMonsterBasePath = "Prefabs/Model/Monster/";

    public const string MagicItemPath = "Prefabs/Model/MagicItem/";

    /// <summary>
    /// Four effect folder prefixes; many full paths below begin with one of them, e.g.
    /// BloodPoolPath equals EffectEntityBasePath + "BloodPool".
    /// </summary>
    public const string EffectEntityBasePath = "Prefabs/Effect/Entity/";

    public const string EffectSkillBasePath = "Prefabs/Effect/Skill/";

    public const string EffectSceneBasePath = "Prefabs/Effect/Scene/";

    public const string EffectItemBasePath = "Prefabs/Effect/Item/";

    public const string BloodPoolPath = "Prefabs/Effect/Entity/BloodPool";

    public const string ReviveLightPath = "Prefabs/Effect/Entity/ReviveLight";

    public const string LevelUpPath = "Prefabs/Effect/Entity/LevelUp";

    public const string EvolutionPath = "Prefabs/Effect/Entity/Evolution";

    /// <summary>
    /// Every entry from here through ZhenDeCircle sits in Prefabs/Effect/Skill and names one
    /// prefab.
    /// </summary>
    public const string CiLangLeaveAirEffect = "Prefabs/Effect/Skill/CiLangLeaveAirEffect";

    public const string CiLangLeaveGroundEffect = "Prefabs/Effect/Skill/CiLangLeaveGroundEffect";

    public const string CiLangLeavesRawEffect = "Prefabs/Effect/Skill/CiLangLeavesRawEffect";

    public const string CiLangSmokeEffect = "Prefabs/Effect/Skill/CiLangSmokeEffect";

    public const string YaSeHitGroudEffect = "Prefabs/Effect/Skill/YaSeHitGroudEffect";

    public const string AiXiIceBallBig = "Prefabs/Effect/Skill/AiXiIceBallBig";

    public const string AiXiIceBallSmall = "Prefabs/Effect/Skill/AiXiIceBallSmall";

    public const string AiXiIceBallBigExplode = "Prefabs/Effect/Skill/AiXiIceBallBigExplode";

    public const string AiXiIceBallSmallExplode = "Prefabs/Effect/Skill/AiXiIceBallSmallExplode";

    public const string AiXiIceGround = "Prefabs/Effect/Skill/AiXiIceGround";

    public const string AiXiIceRain = "Prefabs/Effect/Skill/AiXiIceRain";

    public const string GetHealth = "Prefabs/Effect/Skill/GetHealth";

    public const string GetSpeed = "Prefabs/Effect/Skill/GetSpeed";

    public const string Fresh = "Prefabs/Effect/Skill/Fresh";

    public const string ClearDebug = "Prefabs/Effect/Skill/ClearDebug";

    public const string DeGuLaChange = "Prefabs/Effect/Skill/DeGuLaChange";

    public const string DeGuLaChangeBack = "Prefabs/Effect/Skill/DeGuLaChangeBack";

    public const string ZhenDeCircle = "Prefabs/Effect/Skill/ZhenDeCircle";

    /// <summary>
    /// The next two entries use Prefabs/Effect/2D, which has no prefix constant of its own.
    /// </summary>
    public const string BoxDestroyPath = "Prefabs/Effect/Item/BoxDestroy";

    public const string BossMapPath = "Prefabs/Effect/2D/BossInMap";

    public const string SuperSkillIcon = "Prefabs/Effect/2D/SuperSkillIcon";

    public const string RocketJumpPath = "Prefabs/Effect/Skill/RocketJump";

    public const string LightingToEffect = "Prefabs/Effect/Skill/LightingTo";

    public const string ElectricRoundEffect = "Prefabs/Effect/Skill/ElectricRound";

    public const string JumpHit = "Prefabs/Effect/Skill/JumpHit";

    public const string ElectricSmallBallExplode = "Prefabs/Effect/Skill/ElectricSmallBallExplode";

    public const string LightningWithAura = "Prefabs/Effect/Skill/LightningWithAura";

    public const string LaserOnCircle = "Prefabs/Effect/Skill/LaserOnCircle";

    public const string SelfExplode = "Prefabs/Effect/Skill/SelfExplode";

    public const string Shock = "Prefabs/Effect/Skill/Shock";

    public const string SurrondBall = "Prefabs/Effect/Skill/SurrondBall";

    public const string HammerUp = "Prefabs/Effect/Skill/HammerUp";

    public const string HammerBoom = "Prefabs/Effect/Skill/HammerBoom";

    public const string ThunderOut = "Prefabs/Effect/Skill/ThunderOut";

    /// <summary>
    /// DS_Effect1 to DS_Effect3 map in order to DsFire, DsStick and DsShit in the entity effect
    /// folder.
    /// </summary>
    public const string DS_Effect1 = "Prefabs/Effect/Entity/DsFire";

    public const string DS_Effect2 = "Prefabs/Effect/Entity/DsStick";

    public const string DS_Effect3 = "Prefabs/Effect/Entity/DsShit";

    public const string Muaichui = "Prefabs/Effect/Skill/Muaichui";

    public const string MuaichuiEx = "Prefabs/Effect/Skill/MuaichuiEx";

    public const string Shensuoquantou = "Prefabs/Effect/Skill/Shensuoquantou";

    public const string Pingdiguo = "Prefabs/Effect/Skill/Pingdiguo";

    public const string Liuliuqiu = "Prefabs/Effect/Skill/Liuliuqiu";

    public const string LiuliuqiuTail = "Prefabs/Effect/Skill/LiuliuqiuTail";

    public const string LvmaoziUp = "Prefabs/Effect/Skill/LvmaoziUp";

    public const string LvmaoziEffect = "Prefabs/Effect/Skill/LvmaoziEffect";

    public const string LabaEffect = "Prefabs/Effect/Skill/LabaEffect";

    public const string XianrenzhangEffect = "Prefabs/Effect/Skill/XianrenzhangEffect";

    public const string WaterGunEffect = "Prefabs/Effect/Skill/WaterGunEffect";

    /// <summary>
    /// Flying bombs pair with separate effect prefabs, e.g. FlyFreshBomb with FreshBombEffect and
    /// FlyPoisonBomb with PoisonBombEffect.
    /// </summary>
    public const string FlyDanceBomb = "Prefabs/Effect/Skill/FlyDanceBomb";

    public const string FlyBomb = "Prefabs/Effect/Skill/FlyBomb";

    public const string FlyFreshBomb = "Prefabs/Effect/Skill/FlyFreshBomb";

    public const string FlyIceBomb = "Prefabs/Effect/Skill/FlyIceBomb";

    public const string FreshBombEffect = "Prefabs/Effect/Skill/FreshBombEffect";

    public const string FlyPoisonBomb = "Prefabs/Effect/Skill/FlyPoisonBomb";

    public const string PoisonBombEffect = "Prefabs/Effect/Skill/PoisonBombEffect";

    /// <summary>
    /// These three are entity effects even though they sit among skill entries.
    /// </summary>
    public const string SeaweedEffect = "Prefabs/Effect/Entity/SeaweedEffect";

    public const string ChangeHorseBuff = "Prefabs/Effect/Entity/ChangeHorseBuff";

    public const string HealthBuffEffect = "Prefabs/Effect/Entity/HealthBuffEffect";

    public const string RocketExplode = "Prefabs/Effect/Skill/RocketExplode";

    public const string DanceBombExplode = "Prefabs/Effect/Skill/DanceBombExplode";

    public const string Transfer = "Prefabs/Effect/Skill/Transfer";

    public const string BoxHurtRed = "Prefabs/Effect/Item/BoxHurtRed";

    public const string BoxHurtBlue = "Prefabs/Effect/Item/BoxHurtBlue";

    public const string IceBoomEffect = "Prefabs/Effect/Skill/IceBoomEffect";

    public const string LionRoar = "Prefabs/Effect/Skill/LionRoar";

    public const string RocketFire = "Prefabs/Effect/Skill/RocketFire";

    public const string BoomEffect = "Prefabs/Effect/Skill/BoomEffect";

    public const string TornadoSmall = "Prefabs/Effect/Skill/TornadoSmall";

    public const string TornadoBig = "Prefabs/Effect/Skill/TornadoBig";

    /// <summary>
    /// Eight 2D effects share Prefabs/Effect/2D, along with BossMapPath and SuperSkillIcon above.
    /// </summary>
    public const string WhiteFlash = "Prefabs/Effect/2D/WhiteFlash";

    public const string BlackCloseEye = "Prefabs/Effect/2D/BlackCloseEye";

    public const string GreenPoision = "Prefabs/Effect/2D/GreenPoision";

    public const string DuanWeiDown = "Prefabs/Effect/2D/DuanWeiDown";

    public const string DuanWeiUp = "Prefabs/Effect/2D/DuanWeiUp";

    public const string StarDown = "Prefabs/Effect/2D/StarDown";

    public const string StarUp = "Prefabs/Effect/2D/StarUp";

    public const string FlagBoxThunder = "Prefabs/Effect/2D/FlagBoxThunder";

    /// <summary>
    /// Item folder prefixes; AttackBuffPath through SpeedBuffPath equal ItemBuffBasePath plus a
    /// name, and each Box path equals ItemBoxBasePath plus a name.
    /// </summary>
    public const string ItemBoxBasePath = "Prefabs/Item/Box/";

    public const string ItemBuffBasePath = "Prefabs/Item/Buff/";

    public const string ItemWeaponBasePath = "Prefabs/Item/Weapon/";

    public const string ItemSkillBasePath = "Prefabs/Item/Skill/";

    /// <summary>
    /// These two are effects under Prefabs/Effect/Item, not under the Prefabs/Item folders named by
    /// the prefixes above.
    /// </summary>
    public const string ItemBottomPath = "Prefabs/Effect/Item/ItemBottom";

    public const string ItemDestroyPath = "Prefabs/Effect/Item/ItemDestroy";

    public const string AttackBuffPath = "Prefabs/Item/Buff/AttackBuff";

    public const string DefenceBuffPath = "Prefabs/Item/Buff/DefenceBuff";

    public const string HealthBuffPath = "Prefabs/Item/Buff/HealthBuff";

    public const string MagicAttackBuffPath = "Prefabs/Item/Buff/MagicAttackBuff";

    public const string MagicDefenceBufPath = "Prefabs/Item/Buff/MagicDefenceBuf";

    public const string MapViewBuffPath = "Prefabs/Item/Buff/MapViewBuff";

    public const string SpeedBuffPath = "Prefabs/Item/Buff/SpeedBuff";

    /// <summary>
    /// Box paths exist only for numbers 1, 2, 3, 6 and 7.
    /// </summary>
    public const string Box1Path = "Prefabs/Item/Box/Box1";

    public const string Box2Path = "Prefabs/Item/Box/Box2";

    public const string Box3Path = "Prefabs/Item/Box/Box3";

    public const string Box6Path = "Prefabs/Item/Box/Box6";

    public const string Box7Path = "Prefabs/Item/Box/Box7";

    /// <summary>
    /// Reusable parts in Prefabs/Parts; Parts_RuneGood points to RuneGoods, with a trailing s that
    /// the field name lacks.
    /// </summary>
    public const string Parts_AwardCell1 = "Prefabs/Parts/AwardCell1";

    public const string Parts_ChantingBar = "Prefabs/Parts/ChantingBar";

    public const string Parts_RuneGood = "Prefabs/Parts/RuneGoods";

    public const string Parts_StoneBg = "Prefabs/Parts/StoneBg";

    public const string PiPingEffect = "Prefabs/Effect/Item/PiPingEffect";

    /// <summary>
    /// Weather, Poision and SkyFire are environment prefabs, while SkyFireEffect is a separate ball
    /// effect in the scene effect folder.
    /// </summary>
    public const string Weather = "Prefabs/Environment/Weather";

    public const string Poision = "Prefabs/Environment/Poision";

    public const string SkyFire = "Prefabs/Environment/SkyFire";

    public const string SkyFireEffect = "Prefabs/Effect/Scene/SkyFireBall";

    public const string LandmineEffect = "Prefabs/Effect/Scene/LandmineBoom";

    /// <summary>
    /// LandmineBoomEx has a default plus yellow, green and blue variants, next to the plain
    /// LandmineBoom.
    /// </summary>
    public const string LandmineExEffect = "Prefabs/Effect/Scene/LandmineBoomEx";

    public const string LandmineExEffectYellow = "Prefabs/Effect/Scene/LandmineBoomExYellow";

    public const string LandmineExEffectGreen = "Prefabs/Effect/Scene/LandmineBoomExGreen";

    public const string LandmineExEffectBlue = "Prefabs/Effect/Scene/LandmineBoomExBlue";

    public const string LightningEffect = "Prefabs/Effect/Scene/Lightning";

    public const string SatelliteFireEffect = "Prefabs/Effect/Scene/SatelliteFire";

    /// <summary>
    /// WeaponPath is a folder prefix inside the model folder, unlike the FireGun entries after it,
    /// which are full paths.
    /// </summary>
    public const string WeaponPath = "Prefabs/Model/MagicWeapon/";

    /// <summary>
    /// Colour variants come in sets: FireGun plus yellow, green and purple; FireBottle plus red,
    /// yellow and green, each with a matching Explode entry; and LaserOn in yellow, green and blue.
    /// </summary>
    public const string FireGunPath = "Prefabs/Effect/Skill/FireGun";

    public const string FireGunYellowPath = "Prefabs/Effect/Skill/FireGunYellow";

    public const string FireGunGreenPath = "Prefabs/Effect/Skill/FireGunGreen";

    public const string FireGunPurplePath = "Prefabs/Effect/Skill/FireGunPurple";

    public const string ElectricSilencePath = "Prefabs/Effect/Skill/ElectricSilence";

    /// <summary>
    /// GatlinFire has a plain entry plus small, middle and big sizes.
    /// </summary>
    public const string GatlinFirePath = "Prefabs/Effect/Skill/GatlinFire";

    public const string GatlinFireSmallPath = "Prefabs/Effect/Skill/GatlinFireSmall";

    public const string GatlinFireMiddlePath = "Prefabs/Effect/Skill/GatlinFireMiddle";

    public const string GatlinFireBigPath = "Prefabs/Effect/Skill/GatlinFireBig";

    public const string FireBottlePath = "Prefabs/Effect/Skill/FireBottle";

    public const string FireBottleRedPath = "Prefabs/Effect/Skill/FireBottleRed";

    public const string FireBottleYellowPath = "Prefabs/Effect/Skill/FireBottleYellow";

    public const string FireBottleGreenPath = "Prefabs/Effect/Skill/FireBottleGreen";

    public const string FireBottleExplodePath = "Prefabs/Effect/Skill/FireBottleExplode";

    public const string FireBottleRedExplodePath = "Prefabs/Effect/Skill/FireBottleRedExplode";

    public const string FireBottleYellowExplodePath = "Prefabs/Effect/Skill/FireBottleYellowExplode";

    public const string FireBottleGreenExplodePath = "Prefabs/Effect/Skill/FireBottleGreenExplode";

    public const string LaserOnYellowPath = "Prefabs/Effect/Skill/LaserOnYellow";

    public const string LaserOnGreenPath = "Prefabs/Effect/Skill/LaserOnGreen";

    public const string LaserOnBluePath = "Prefabs/Effect/Skill/LaserOnBlue";

    public const string ThumperExplodePath = "Prefabs/Effect/Skill/ThumperExplode";

    public const string BombEffectPath = "Prefabs/Effect/Skill/BombEffect";

    public const string SmokeBombEffectPath = "Prefabs/Effect/Skill/SmokeBombEffect";

    /// <summary>
    /// This holds the same string as FreshBombEffect, so both names load one asset; editing only
    /// one of them makes them point to different assets.
    /// </summary>
    public const string FreshBombEffectPath = "Prefabs/Effect/Skill/FreshBombEffect";

    public const string SmokeBombPath = "Prefabs/Effect/Skill/SmokeBomb";

    public const string FreshBombPath = "Prefabs/Effect/Skill/FreshBomb";

    public const string BombPath = "Prefabs/Effect/Skill/Bomb";

    /// <summary>
    /// AxeSlash entries exist for 18R and for 21 to 25 in L and R pairs; there is no 18L.
    /// </summary>
    public const string AxeSlash18R = "Prefabs/Effect/Skill/AxeSlash18R";

    public const string AxeSlash21L = "Prefabs/Effect/Skill/AxeSlash21L";

    public const string AxeSlash21R = "Prefabs/Effect/Skill/AxeSlash21R";

    public const string AxeSlash22L = "Prefabs/Effect/Skill/AxeSlash22L";

    public const string AxeSlash22R = "Prefabs/Effect/Skill/AxeSlash22R";

    public const string AxeSlash23L = "Prefabs/Effect/Skill/AxeSlash23L";

    public const string AxeSlash23R = "Prefabs/Effect/Skill/AxeSlash23R";

    public const string AxeSlash24L = "Prefabs/Effect/Skill/AxeSlash24L";

    public const string AxeSlash24R = "Prefabs/Effect/Skill/AxeSlash24R";

    public const string AxeSlash25L = "Prefabs/Effect/Skill/AxeSlash25L";

    public const string AxeSlash25R = "Prefabs/Effect/Skill/AxeSlash25R";

    public const string HuluoboSlash = "Prefabs/Effect/Skill/HuluoboSlash";

    public const string ChiJiGuoSlash = "Prefabs/Effect/Skill/ChiJiGuoSlash";

    public const string ShadowPlane = "Prefabs/Help/ShadowPlane";

    public const string ShadowSimple = "Prefabs/Help/ShadowSimple";

    /// <summary>
    /// Cose entries share Prefabs/UI/Cose; CosePlayerInfo points to PlayerPanel and
    /// CoseOperatorFloor to OperatorFloor, names that differ from the fields.
    /// </summary>
    public const string CoseShow = "Prefabs/UI/Cose/CoseShow";

    public const string CoseContent1 = "Prefabs/UI/Cose/CoseContent1";

    public const string CoseShowLayer = "Prefabs/UI/Cose/CoseShowLayer";

    public const string CoseLayer = "Prefabs/UI/Cose/CoseLayer";

    public const string CoseContent = "Prefabs/UI/Cose/CoseContent";

    public const string CosePlayerInfo = "Prefabs/UI/Cose/PlayerPanel";

    public const string CoseOperatorFloor = "Prefabs/UI/Cose/OperatorFloor";

    public const string CoseFrame = "Prefabs/UI/Cose/CoseFrame";

    /// <summary>
    /// These name assets under Image/Atlas rather than prefabs; Cose_Face points to emoji_pic.
    /// </summary>
    public const string Cose_Face = "Image/Atlas/emoji_pic";

    public const string Grade_LV = "Image/Atlas/gradeLV";

    public const string Honour_Icon = "Image/Atlas/honourIcon";

    public const string Team_Seat_Img = "Image/Atlas/team";

    public const string Atlas_Common = "Image/Atlas/common";

    public const string Atlas_Bar = "Image/Atlas/bar";

    public const string Atlas_Button = "Image/Atlas/button";

    public const string Atlas_Element = "Image/Atlas/element";

    public const string Atlas_Frame = "Image/Atlas/frame";

    public const string Atlas_Nine = "Image/Atlas/nine";

    public const string Express_dongzuo = "Image/Atlas/dongzuo";

    public const string Express_biaoqing = "Image/Atlas/biaoqing";

    /// <summary>
    /// Expression UI prefabs sit in Prefabs/UI/Expression, while Express_dongzuo and
    /// Express_biaoqing above are atlases.
    /// </summary>
    public const string Express_IconA = "Prefabs/UI/Expression/ExpressIconA";

    public const string Express_IconB = "Prefabs/UI/Expression/ExpressIconB";

    public const string Express_Round = "Prefabs/UI/Expression/ExpressRound";

    public const string Express_Get = "Prefabs/UI/Expression/ExpressionGet";

    public const string Flag_Card = "Prefabs/UI/Flag/Card";

    public const string Mat_Grey = "Materials/grey";

    /// <summary>
    /// NewBGM_Sys ends in "/" and is a prefix under Sounds with a file name appended, like the
    /// model and item folder prefixes.
    /// </summary>
    public const string NewBGM_Sys = "Sounds/NewBGM/";
}
