/*
 * A chat bubble that follows an entity. LateUpdate projects the entity root through Camera.main
 * into the canvas camera's space and lifts the bubble by m_Dis. Init fills the text and hides the
 * bubble. DoPlay sizes the frame, scales it up from zero, holds it for 2 seconds, then
 * DestroySelfEx returns it to the pool and plays the next bubble queued for the same entity in
 * CoseMessageData.instance.neighbourChat, where the head of each list is the bubble currently
 * playing.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DG.Tweening;

public class CoseFrame : MonoBehaviour {

    private int m_entityID;
    private Entity m_entity;
    private Canvas m_canvas;
    private float m_Dis;
    private EmojiText m_emojiText;

	// Use this for initialization
	void Awake () {
        // Worked example: at 2668×1500, top_height = 1500 / (2668 / 1334) = 750, dis_scale = (750
        // + 750) / 2 = 750, and m_Dis = 750 × 130 / 750 = 130.
        float top_height = MainManager.currentScreenResolution.y / (MainManager.currentScreenResolution.x / 1334);
        float dis_scale = (750 + top_height) / 2;
        m_Dis = dis_scale * 130 / 750;
        m_entity = null;
        m_entityID = 0;
        m_canvas = GameObject.Find("Canvas").GetComponent<Canvas>();
    }

    void LateUpdate () {
        if (m_entity != null)
        {
            Vector3 entityPos = Camera.main.WorldToScreenPoint(m_entity.m_root.transform.position);
            Vector3 pos = m_canvas.worldCamera.ScreenToWorldPoint(entityPos);
            this.transform.position = pos;
            this.transform.localPosition = new Vector3(this.transform.localPosition.x, this.transform.localPosition.y + m_Dis,0);
        }
    }

    public void Init(string text, Entity entity,int entityID)
    {
        gameObject.SetActive(false);
        m_entityID = entityID;
        m_entity = entity;
        m_emojiText = transform.Find("Frame/Text").GetComponent<EmojiText>();
        m_emojiText.text = text;  
    }

    public void DoPlay()
    {
        Vector2 size_g = new Vector2(40, 40);
        float button1_size_x = 125f;
        float textMesh_width = button1_size_x;
        float textMesh_height = m_emojiText.preferredHeight;
        // Frame width is 125 unless the text is narrower, in which case it is the preferred width
        // but at least 40; height is at least 40. For example, a preferred width of 30 gives 40,
        // 80 gives 80, and 200 gives 125. The frame then adds 30 and 10 padding.
        if (button1_size_x > m_emojiText.preferredWidth)
        {
            if (size_g.x > m_emojiText.preferredWidth)
            {
                textMesh_width = (float)size_g.x;     //按钮自己的长度
            }
            else
            {
                textMesh_width = m_emojiText.preferredWidth;
            }
        }
        if (size_g.y > m_emojiText.preferredHeight)
        {
            textMesh_height = (float)size_g.y;      //按钮自己的宽度
        }
        this.transform.Find("Frame").GetComponent<RectTransform>().sizeDelta = new Vector2(textMesh_width + 30f, textMesh_height + 10f);
        this.transform.localScale = Vector3.zero;
        this.gameObject.SetActive(true);

        Sequence bubble = DOTween.Sequence();
        bubble.Append(this.transform.DOScale(1f, 0.2f).SetEase(Ease.Linear))
            .AppendInterval(2)
            .AppendCallback(DestroySelfEx);
    }

    void DestroySelfEx()
    {
        //仅仅是设置为false ，而不是直接销毁游戏物体
        gameObject.SetActive(false);
        MonoSingleton<ObjectPoolManager>.instance.PoolFree("Prefabs/UI/Cose/CoseFrame", gameObject);
        Dictionary<int, List<CoseFrame>> dicCose = CoseMessageData.instance.neighbourChat;
        // An entity ID of 0 means the bubble is not queued. RemoveAt(0) assumes this bubble is the
        // head of its entity's list, so the next entry becomes the head and starts playing.
        if (m_entityID != 0 && dicCose.ContainsKey(m_entityID))
        {
            dicCose[m_entityID].RemoveAt(0);
            if (dicCose[m_entityID].Count > 0 && dicCose[m_entityID][0] != null)
            {
                dicCose[m_entityID][0].DoPlay();
            }
        }

    }
}
