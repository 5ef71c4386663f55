/*
 * Shows a radial picker of the player's equipped faces and actions and sends the chosen one to the
 * server. Once the skin loads it registers itself with ExpressData, requests the owned list and
 * attaches an ExpressSetRound handler to the ring. That handler calls ShowExpression, which sends
 * a taunt and closes the window. Tapping the floor also closes it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using WelvoVo;
using UnityEngine.UI;

public class ExpressRound : SceneBase
{
    private List<int> m_activeIcons;
    private Transform m_round;

    protected override IEnumerator OnInitSkin()
    {
        SetMainSkinPath("Prefabs/UI/Expression/ExpressRound");
        yield return base.OnInitSkin();
    }

    protected override void OnInitSkinDown()
    {
        base.OnInitSkinDown();
        m_activeIcons = new List<int>();
        ExpressData.instance.expressRound = this;
        LOGIC_CS_GET_OWN_FACE_PROTO msg = new LOGIC_CS_GET_OWN_FACE_PROTO();
        NetworkManager.instance.SendMsg((int)Net_Event.LOGIC_CS_GET_OWN_FACE, msg);

        m_round= SkinTransform.Find("ERound");
        // Stretches the skin root to fill its parent so the floor catches taps anywhere.
        RectTransform rectTransform = SkinTransform.GetComponent<RectTransform>();
        rectTransform.anchorMin = Vector2.zero;
        rectTransform.anchorMax = Vector2.one;
        rectTransform.offsetMin = Vector2.zero;
        rectTransform.offsetMax = Vector2.zero;
        ExpressSetRound esr=m_round.gameObject.AddComponent<ExpressSetRound>();
        esr.m_expressRound = this;
        
        SkinTransform.Find("Floor").GetComponent<Button>().onClick.AddListener(() =>
        {
            DestroyThis();
        });

    }

    private void DestroyThis()
    {
        // Closes only when the window manager reports this window type as the current scene.
        bool isType = MonoSingleton<WindowManager>.instance.IsScene(WindowType.ExpressRound.ToString());
        if (isType)
        {
            MonoSingleton<WindowManager>.instance.CloseCurrent();
        }
    }

    public void GetData(LOGIC_SC_GET_OWN_FACE_RET_PROTO msg)
    {
        m_activeIcons = msg.face_cfg;
        // Slot i uses child "Express_i"; slots 1 to 3 take sprites from the face atlas and later
        // ones from the action atlas, named by the id's string. An id of 0 or a missing child
        // leaves that slot untouched.
        for (int i = 1; i<=m_activeIcons.Count; i++)
        {
            Transform tf= m_round.Find("Express_"+i);
            if(tf!=null&&m_activeIcons[i-1]!=0)
            {
                Image img= tf.GetComponent<Image>();
                img.enabled = true;
                string path = "Image/Atlas/dongzuo";
                if (i <= 3)
                {
                    path= "Image/Atlas/biaoqing";
                }
                img.overrideSprite = ResourceManager.instance.m_atlasToos.LoadAtlasSprite(path, m_activeIcons[i-1].ToString());
            }
        }
    }

    /// <summary>
    /// 表情动作
    /// </summary>
    public void ShowExpression(int posId)
    {
        // Taunt type is 1 for slots 1 to 3 and 2 for later slots, matching the atlas split in
        // GetData.
        if (m_activeIcons != null && posId >= 1 && posId <= m_activeIcons.Count && m_activeIcons[posId - 1] != 0)
        {
            
            FIGHT_CS_TAUNT_PROTO msg = new FIGHT_CS_TAUNT_PROTO();
            msg.taunt_type= posId<= 3? 1:2;
            msg.taunt_id = m_activeIcons[posId - 1];
            NetworkManager.instance.SendMsg((int)Net_Event.FIGHT_CS_TAUNT, msg);
            DestroyThis();
        }
    }
}
