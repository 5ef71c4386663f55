/*
 * Drives an on-screen arrow that points from the local player toward one hero. The hero is the
 * nearest living teammate (green) until a MiniMapUpdate_Ad broadcast names an entity id, after
 * which it is that entity (red). Init must be called with the player's root first: it stores the
 * player, registers the broadcast and computes the half-size of the rectangle the arrow sits on.
 * In each LateUpdate, FindTarget picks the target and also updates voice members by distance. The
 * player's voice line replays every 30 s, then the arrow is rotated toward the target and pinned
 * to the rectangle edge.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using WelvoVo;
public class RangeCheckPoint : MonoBehaviour {
    /// <summary>
    /// The id is set by ChangeTarget; 0 means none is set, so FindTarget falls back to the nearest
    /// teammate.
    /// </summary>
    uint jupi_EntityId;
    Transform player;
    Entity playerEntity;
    Image arrowImage;
    float range = 5.0f;

    int playNumber = 1;//玩家在史诗战场原声播放序列
    float playerTalkCD;//史诗战场原声播放间隔
    bool underCD;//是否在计时

    /// <summary>
    /// Half-width and half-height of the edge rectangle in local UI units, set once in Init.
    /// </summary>
    float width;
    float height;

    Transform FindTarget()
    {
        Transform target = null;
        // -1 marks that no candidate has been found yet.
        float nearestDis = -1;

        int team = playerEntity.m_entityData.GetInt((int)EntityProp.ROLE_CAMPID + string.Empty);
        foreach (var item in MonoSingleton<HeroManager>.instance.m_heroList)
        {
            Hero entity = item.Value as Hero;
            EntityData entityData = entity.m_entityData;

            if (entityData.m_isMe)
            {
                continue;
            }

            if (!entity.IsAlive())
            {
                continue;
            }

            float dis = (player.position - entity.m_root.position).magnitude;

            // In the Game scene, each living hero other than the player is accepted into voice
            // within 3 units and refused beyond that. A break on the named entity ends the loop,
            // so heroes after it are not updated that frame.
            if (SceneManager.GetActiveScene().name.Equals(SceneType.Game.ToString()))
            {
                if (dis < 3)
                {
                    MonoSingleton<VoiceSDKMgr>.instance.ReceiveMember(entityData.m_entityID.ToString());
                }
                else
                {
                    MonoSingleton<VoiceSDKMgr>.instance.RefuseMember(entityData.m_entityID.ToString());
                }
            }
            if (jupi_EntityId.Equals(0u))
            {
                if (team == entityData.GetInt((int)EntityProp.ROLE_CAMPID + string.Empty))
                {
                    // Takes a teammate only if it is closer than the best so far and not standing
                    // at exactly the player's position.
                    if ((nearestDis < 0 || nearestDis > dis) && player.position != entity.m_root.position)
                    {
                        nearestDis = dis;
                        target = entity.m_root;
                        arrowImage.color = new Color(0, 1, 0);
                    }
                }
            }
            else if (entityData.m_entityID.Equals(jupi_EntityId))
            {
                // The named entity wins regardless of distance or camp, and the search stops.
                nearestDis = dis;
                target = entity.m_root;
                arrowImage.color = new Color(1, 0, 0);
                break;
            }


        }


        // With no candidate, nearestDis is still -1, so the player is returned. A target closer
        // than 3 also gives the player; LateUpdate hides the arrow in both cases.
        if (nearestDis < 3)
        {
            target = player;
        }

        return target;
    }

    public void Init(Transform root)
    {
        player = root;
        playerEntity = player.GetComponent<Entity>();
        arrowImage = transform.GetComponent<Image>();
        MonoSingleton<BrodcastManager>.instance.RegedistEventCallBack(BroadCastIDEnum.MiniMapUpdate_Ad, ChangeTarget);
        float widthCenter = 642;
        // Screen width is scaled to a 750-high reference, halved, and 25 is taken off as a margin.
        // Height is scaled to a 1334-wide reference the same way. Each result is averaged with a
        // fixed centre value. At 1920x1080, widthScreen is 1920/1.44/2-25 ≈ 641.7, giving width ≈
        // 641.8. heightScreen is 1080/1.439/2-25 ≈ 350.2, giving height ≈ 350.1.
        float widthScreen = (MainManager.currentScreenResolution.x / (MainManager.currentScreenResolution.y / 750) / 2) - 25;
        float heightCenter = 350;
        float heightScreen = (MainManager.currentScreenResolution.y / (MainManager.currentScreenResolution.x / 1334) / 2) - 25;
        width = (widthCenter + widthScreen) / 2;
        height = (heightCenter + heightScreen) / 2;
    }

    void ChangeTarget(BroadCastIDEnum EventID, params object[] args)
    {
        // args must be a uint id and a bool, or the casts throw. When isAdd is false the stored id
        // is left unchanged.
        uint target = (uint)args[0];
        bool isAdd = (bool)args[1];
        if (isAdd)
        {
            jupi_EntityId = target;
        }
    }

    public void Relive()
    {
        // Clears the cooldown so the next LateUpdate replays the voice line at once if the player
        // is alive.
        underCD = false;
    }

    void AddPlayNumber()
    {
        playNumber += 1;
        // Cycles the clip number 1, 2, 3, 1, …
        if (playNumber > 3)
        {
            playNumber = 1;
        }
    }


    void LateUpdate()
    {
        if (player != null)
        {

            if (underCD)
            {
                // Counts the 30 s cooldown down in scaled game time.
                playerTalkCD -= Time.deltaTime;
                if (playerTalkCD <= 0)
                {
                    underCD = false;
                }
            }

            Transform target = FindTarget();
            if (target == null)
            {
                transform.localScale = Vector3.zero;
                return;
            }

            if (underCD == false && playerEntity.IsAlive())//播放史诗战场原声
            {
                // The sound plays through HeroManager's m_heroWC, and its path ends with the
                // current number, e.g. "/mouth2", before the number advances.
                underCD = true;

                playerTalkCD = 30;
                HeroWithControl hero = MonoSingleton<HeroManager>.instance.m_heroWC;
                hero.audioManager.PlaySound((int)AudioType.MouthCannon, "Sounds/Character/" + hero.m_entityData.GetString("modelDir") + "/mouth" + playNumber);
                AddPlayNumber();
            }

            if (target == player)
            {
                transform.localScale = Vector3.zero;
            }
            else
            {
                transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
            }

            // Projects a point one world unit from the player toward the target, so the direction
            // stays meaningful even when the target is far off screen.
            Vector3 xvector = player.position + (target.position - player.position).normalized;

            Vector3 pos = Camera.main.WorldToScreenPoint(xvector);
            Vector3 playerPos = Camera.main.WorldToScreenPoint(player.position);

            // Screen x,y are moved into x,z so that Vector3.forward stands for screen up in the
            // angle math.
            pos = new Vector3(pos.x, 0, pos.y);
            playerPos = new Vector3(playerPos.x, 0, playerPos.y);

            Vector3 dir = (pos - playerPos).normalized;
            dir.y = 0;

            // angle is measured from screen up and lies between 0 and 180 degrees. Cross(dir,
            // forward).y equals -dir.x, so axis.y > 0 means the target is to the left.
            float _cosi = Vector3.Dot(dir, Vector3.forward);
            float angle = Mathf.Acos(_cosi) * Mathf.Rad2Deg;

            Vector3 axis = Vector3.Cross(dir, Vector3.forward);

            // The sign puts the angle on the correct side, and the -90 offsets the sprite's Z
            // rotation from the up-based angle.
            transform.rotation = Quaternion.Euler(new Vector3(0, 0, angle * (axis.y > 0 ? 1 : -1) - 90));

            Vector3 curVector = Vector3.zero;

            if (angle == 0)
            {
                curVector = new Vector3(0, height, 0);
            }
            else if (angle == 180)
            {
                curVector = new Vector3(0, -height, 0);
            }
            else
            {
                // x = height·|tan| is where the ray meets the top edge. At 30° with height 350, x
                // is 202, which is inside width 642, so the arrow sits at (202, 350). At 80°, x is
                // about 1985, so it clamps to x = 642 and y = 642/5.67 ≈ 113.
                float t = Mathf.Tan(angle * (float)(Mathf.Deg2Rad));
                t = Mathf.Abs(t);
                curVector.x = height * t;
                if (curVector.x > -width && curVector.x < width)
                {
                    curVector.y = height;
                }
                else
                {
                    curVector.x = width;
                    // Guards the division, since y would otherwise divide by a zero slope.
                    if (t != 0)
                    {
                        curVector.y = curVector.x / t;
                    }
                }
                // Past 90° the target is below, so the point moves to the lower edge; 120° gives
                // (606, -350).
                if (angle > 90)
                {
                    curVector.y = -curVector.y;
                }

                if (axis.y > 0)
                {
                    curVector.x = -curVector.x;
                }
            }

            transform.localPosition = curVector;
        }
    }



}
