/*
 * Handles broadcast events for an equipment entry button and a gold label. Showing the entry turns
 * the button on. A money change rewrites the gold text, hides every prompt slot, and then, while
 * the button is active, fills the slots in order from EquipData's prompt list.
 */
using UnityEngine;
using WelvoVo;
using UnityEngine.UI;
using System.Collections.Generic;

public class EquipManager : MonoSingleton<EquipManager> {

    private Button equipBtn;
    private Text moneyText;
    private EquipPrompt[] equipPrompt;

    public bool IsShowPlayerInfo;

    void Awake() {
        Init();
    }

    void Init() {
   
    }

    void EquipNetEvent(int nMessageID, byte[] pBuffer, int nSize) {
        switch (nMessageID) {

        }
    }

   void RefreshGold(BroadCastIDEnum eventID, object[] args) {
       switch (eventID) {
           case BroadCastIDEnum.Equip_Show_Inlet:
               if (!equipBtn.isActiveAndEnabled) {
                     equipBtn.gameObject.SetActive(true);
               }
               break;
           case BroadCastIDEnum.Player_Money_Change:
               moneyText.text = EquipData.instance.CurrGold.ToString();
               for (int i = 0; i < equipPrompt.Length; i++) {
                   equipPrompt[i].gameObject.SetActive(false);
               }
               if (equipBtn.isActiveAndEnabled) {
                   List<CSVLine> promptList = EquipData.instance.GetPromptData();
                   // Slots at index promptList.Count or higher get no SetData call. With three
                   // slots and two prompts, the third slot keeps the inactive state set by the
                   // reset loop above.
                   for (int i = 0; i < equipPrompt.Length; i++) {
                       if (promptList.Count > i) {
                           equipPrompt[i].SetData(promptList[i]);
                       }
                   }
               }
               break;
       }
   }

    void OnClick(string _name) {
        switch (_name) {
            case "equipBtn":
                    break;

         }
    }
}
