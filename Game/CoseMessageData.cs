/*
 * Keeps received chat messages per chat type in a lazily created singleton, holding at most 50 per
 * type. AddData turns a CHAT_INFO_PROTO into a StructCoseMessage and stores it. It then passes the
 * message directly to the registered CoseShow, and broadcasts it to the registered CoseLayer only
 * when the message is for that layer's page and no replay is running. In the Hall scene, neighbour
 * messages also get a pooled speech bubble above the speaker, queued per entity in neighbourChat.
 */
using WelvoVo;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public struct StructCoseMessage
{
    public int icon;
    public int level;
    public int chatTime;
    public int chatType;
    public long player_id;
    public long target_id;
    public string name;
    public string speakContent;

    /// <summary>
    /// Two messages count as equal when their player_id matches, so List Contains or Remove would
    /// match any message from the same player.
    /// </summary>
    public override bool Equals(object obj)
    {
         if (obj == null)
        {
            return false;
        }
        if (obj is StructCoseMessage)
        {
            return player_id.Equals(((StructCoseMessage)obj).player_id);
        }
        return base.Equals(obj);
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }
}

public class CoseMessageData
{
    private static CoseMessageData _instance;
    private Dictionary<int, List<StructCoseMessage>> chatData;//聊天内容
    public CoseLayer _coseLayer;
    public CoseShow _coseShow;

    public Dictionary<int, List<CoseFrame>> neighbourChat = new Dictionary<int, List<CoseFrame>>();

	public CoseMessageData(){
		chatData = new Dictionary<int, List<StructCoseMessage>>();
	}

    public static CoseMessageData instance {
		get { 
			// The instance is created on first access and lives until the process ends.
			if (_instance == null) {
				_instance = new CoseMessageData();
			}
			return _instance;
		}
	}

    public void AddData(CHAT_INFO_PROTO _info) {
        StructCoseMessage _data = new StructCoseMessage();
        _data.chatTime = _info.chat_time;
        _data.icon = _info.icon;
        _data.speakContent = _info.chat_contex;
        _data.player_id = _info.player_id;
        _data.target_id = _info.target_id;
        _data.level = _info.level;
        _data.name = _info.name;
        _data.chatType = _info.chat_type;

        List<StructCoseMessage> list;
        int key = _info.chat_type;
        // The list for a chat type is created on its first message.
        chatData.TryGetValue(key, out list);
        if (list == null) {
            list = new List<StructCoseMessage>();
            chatData.Add(key, list);
        }
        // The cap is 50 per type: the 51st message drops the oldest at index 0 before it is added.
        if (list.Count >= 50) {
            list.RemoveAt(0);
        }
        list.Add(_data);
        // CoseShow receives every message regardless of its chat type.
        if (null != _coseShow)
        {
            _coseShow.UpdateCoseShow(_data);
        }
        if (null != _coseLayer)
        {
            // Live messages for other pages, or ones arriving during SetCoseData's replay, are
            // stored but not broadcast.
            if (key == _coseLayer.m_CurrentPage && _coseLayer.isCoseReadOver) {
                BrodcastManager.instance.Brosat(BroadCastIDEnum.Cose_Message, new object[] { _data });
            }
        }
        if (SceneManager.GetActiveScene().name.Equals(SceneType.Hall.ToString())) {
            if (_info.chat_type == (int)EnumMessageType.NEIGHBOUR)
            {
                // When the group is missing it is created on the scene layer as the first sibling,
                // which draws it behind the other children of that layer.
                GameObject go = GameObject.Find("Canvas/SceneLayer/CoseFrameGroup");
                if (go == null)
                {
                    go = new GameObject("CoseFrameGroup");
                    LayerManager.instance.SetLayer(go, LayerType.SceneLayer, false);
                    go.transform.SetAsFirstSibling();
                }
                // No bubble is shown when the speaker's entity is not found.
                Entity entity = MonoSingleton<EntityManager>.instance.GetEntity((uint)_info.entityID);
                if (null != entity)
                {
                    string path = "Prefabs/UI/Cose/CoseFrame";
                    // A frame from the pool keeps the anchors and parent it got when first
                    // created; only a new frame gets them set and is added to the pool.
                    GameObject coseFrame = (GameObject)ObjectPoolManager.instance.PoolGet(path);
                    if (null == coseFrame)
                    {
                        coseFrame = ResourceManager.instance.CreateGameObject(path, false, null);
                        coseFrame.transform.SetParent(go.transform);
                        RectTransform rt = coseFrame.GetComponent<RectTransform>();
                        rt.anchorMax = new Vector2(0.5f, 0f);
                        rt.anchorMin = new Vector2(0.5f, 0f);
                        rt.pivot = new Vector2(0.5f, 0f);
                        ObjectPoolManager.instance.PoolAdd(path, coseFrame, true);
                    }
                    coseFrame.transform.SetAsLastSibling();
                    int scale = 1;
                    // The pointer is mirrored with x scale -1 when the speaker stands left of the
                    // hero.
                    if (entity.m_root.transform.position.x < MonoSingleton<HeroManager>.instance.m_heroWC.m_root.transform.position.x)
                    {
                        scale = -1;
                    }
                    coseFrame.transform.Find("Frame/Point").localScale = new Vector3(scale, 1, 1);
                    CoseFrame cf = coseFrame.GetComponent<CoseFrame>();
                    if (null == cf)
                    {
                        cf = coseFrame.AddComponent<CoseFrame>();
                    }

                    if (!neighbourChat.ContainsKey(_info.entityID))
                    {
                        neighbourChat.Add(_info.entityID, new List<CoseFrame>());
                    }

                    cf.Init(_info.chat_contex, entity, _info.entityID);
                    neighbourChat[_info.entityID].Add(cf);
                    // Playback starts only when this bubble is the sole one queued for the entity;
                    // later bubbles are only added to the list here.
                    if (neighbourChat[_info.entityID].Count == 1)
                    {
                        neighbourChat[_info.entityID][0].DoPlay();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns the stored list itself rather than a copy, or null when no message of that type
    /// exists.
    /// </summary>
    public List<StructCoseMessage> GetChatData(int chatType) {
        if (!chatData.ContainsKey(chatType)) {
            return null;
        }
        return chatData[chatType];
    }

    /// <summary>
    /// Clears the stored messages of every type but leaves neighbourChat unchanged.
    /// </summary>
    public void DestroyChatData() {
		if (null != chatData && chatData.Count > 0) {
			chatData.Clear ();
		}
	}
}
