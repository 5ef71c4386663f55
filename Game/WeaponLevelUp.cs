/*
 * Popup that either announces a weapon level-up or shows an unlocked skin or BGM item. OnInitSkin
 * loads the prefab and treats a first page argument as a skin id, which switches to skin mode;
 * OnInitSkinDown then finds the widgets and fills them for that mode. In weapon mode it reads the
 * WeaponInfoUI of the current scene, advances that panel's curItem to the next weapon row, and
 * spawns a 3D model that Update spins. Confirming closes the popup and asks WeaponInfoUI to
 * refresh.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WeaponLevelUp : PanelBase
{

    private Image Icon;
    private Text Level;
    private Text UpATK;
    private Text UpEff;
    private WeaponInfoUI weaponInfo;
    /// <summary>
    /// Set when pageArgs carries a skin id; it chooses the layout in OnInitSkinDown and keeps
    /// OnClick and Update off the weapon path.
    /// </summary>
    private bool isSkinFormat;
    private int skinId;
    private GameObject weaponObj;
    /// <summary>
    /// Raised only after the model is instantiated, so Update doesn't touch weaponObj before
    /// SetWeaponModel has run.
    /// </summary>
    private bool start;

    protected override IEnumerator OnInitSkin()
    {
        SetMainSkinPath("Prefabs/UI/Weapon/WeaponLevelUp");
        yield return base.OnInitSkin();
        _type = PanelType.WeaponLevelUp;
        if (pageArgs != null && pageArgs.Length > 0)
        {
            this.isSkinFormat = true;
            // pageArgs[0] must be a boxed int; any other type makes this cast throw.
            this.skinId = (int)pageArgs[0];
        }
    }

    protected override void OnInitSkinDown()
    {
        base.OnInitSkinDown();
        this.SkinTransform.localPosition = new Vector3(0, 0, -100);
        Icon = this.SkinTransform.Find("Item/Icon").GetComponent<Image>();
        Level = this.SkinTransform.Find("Item/Level/Text").GetComponent<Text>();
        UpATK = this.SkinTransform.Find("Item/UpATK").GetComponent<Text>();
        UpEff = this.SkinTransform.Find("Item/UpEffect").GetComponent<Text>();
        if (isSkinFormat)
        {
            // In the BGM scene the skin id is handed to a spawned BGMItem; elsewhere it names a
            // role sprite under Image/Role.
            if (WindowManager.instance.IsScene(WindowType.BgmMain.ToString()))
            {
                this.SkinTransform.Find("Title/Image").Hide();
                this.Icon.transform.Hide();
                this.SkinTransform.Find("Title/Bgm").Show();
                UnityEngine.Object bgmItem = ResourceManager.instance.Load<GameObject>("Prefabs/UI/Weapon/BGMItem", false);
                GameObject bgmItemObj = GameObject.Instantiate(bgmItem, this.Icon.transform.parent) as GameObject;
                BGMItem bItem = bgmItemObj.AddComponent<BGMItem>();
                bItem.SetData(this.skinId);
                bItem.transform.localPosition = new Vector3(10, 15, 0);
            }
            else
            {
                this.SkinTransform.Find("Title/Image").Hide();
                this.SkinTransform.Find("Title/Skin").Show();
                this.Icon.overrideSprite = ResourceManager.instance.Load<Sprite>("Image/Role/" + this.skinId);
                this.Icon.SetNativeSize();
            }
            this.Level.transform.parent.Hide();
            this.UpATK.transform.Hide();
            this.UpEff.transform.Hide();
        }
        else
        {
            this.weaponInfo = WindowManager.instance.GetCurrentScene().GetComponent<WeaponInfoUI>();
            // Order matters: the attack and effect texts come from the current row before curItem
            // moves to row id + 1, while the level text comes from the new row. For row 12, the
            // texts are row 12's and the level is row 13's lv.
            this.UpATK.text = weaponInfo.curItem["attdesc"].ToString();
            this.UpEff.text = weaponInfo.curItem["effdesc"].ToString();
            int id = (int)weaponInfo.curItem["id"] + 1;
            // This replaces curItem on the shared WeaponInfoUI, so that panel sees the next-level
            // row from here on.
            weaponInfo.curItem = CSVHelper.instance.Get_ID_Data("weapon", id);
            // The 2D icon is hidden in weapon mode, but its parent still hosts the 3D model.
            this.Icon.gameObject.Hide();
            this.Level.text = weaponInfo.curItem["lv"].ToString();
            this.SetWeaponModel();
        }
    }

    protected override void OnClick(GameObject click)
    {
        switch (click.name)
        {
            case "ConfirmButton":
                this.CloseImmediate();
                // Only weapon mode has a weaponInfo to refresh; in skin mode it is never assigned.
                if (!this.isSkinFormat)
                {
                    this.weaponInfo.UpdateNoModel();
                }
                break;
        }
    }

    private void SetWeaponModel()
    {
        string filename = "Prefabs/Model/MagicWeapon/" + this.weaponInfo.curItem["weapon_id"].ToString();
        // Low resource quality loads a variant whose path ends in _Low, e.g.
        // Prefabs/Model/MagicWeapon/19_Low.
        if (ResourceManager.instance.m_resourceQuality == ResourceQuality.LOW)
        {
            filename += "_Low";
        }
        UnityEngine.Object go = ResourceManager.instance.Load<GameObject>(filename, false);
        this.weaponObj = GameObject.Instantiate(go, this.Icon.transform.parent) as GameObject;
        // Hand-tuned placement per weapon_id; ids other than 19 to 28 keep the prefab's own local
        // transform under the icon's parent.
        switch (this.weaponInfo.curItem["weapon_id"].ToString())
        {
            case "19":
                this.weaponObj.transform.localPosition = new Vector3(0, -63, -300);
                this.weaponObj.transform.localRotation = Quaternion.Euler(-90, 90, 0);
                this.weaponObj.transform.localScale = new Vector3(700, 700, 700);
                break;
            case "20":
                this.weaponObj.transform.localPosition = new Vector3(65, 0, -300);
                this.weaponObj.transform.localRotation = Quaternion.Euler(-90, -90, 0);
                this.weaponObj.transform.localScale = new Vector3(700, 700, 700);
                break;
            case "21":
                this.weaponObj.transform.localPosition = new Vector3(0, -63, -300);
                this.weaponObj.transform.localRotation = Quaternion.Euler(-90, 90, 0);
                this.weaponObj.transform.localScale = new Vector3(700, 700, 700);
                break;
            case "22":
                this.weaponObj.transform.localPosition = new Vector3(0, -160, -300);
                this.weaponObj.transform.localRotation = Quaternion.Euler(-90, 90, 0);
                this.weaponObj.transform.localScale = new Vector3(600, 600, 600);
                break;
            case "23":
                this.weaponObj.transform.localPosition = new Vector3(-95, 0, -300);
                this.weaponObj.transform.localRotation = Quaternion.Euler(0, 90, 0);
                this.weaponObj.transform.localScale = new Vector3(700, 700, 700);
                break;
            case "24":
                this.weaponObj.transform.localPosition = new Vector3(-30, -45, -300);
                this.weaponObj.transform.localRotation = Quaternion.Euler(-90, 90, 0);
                this.weaponObj.transform.localScale = new Vector3(1000, 1000, 1000);
                break;
            case "25":
                this.weaponObj.transform.localPosition = new Vector3(0, -55, -300);
                this.weaponObj.transform.localRotation = Quaternion.Euler(-90, 90, 0);
                this.weaponObj.transform.localScale = new Vector3(700, 700, 700);
                break;
            case "26":
                this.weaponObj.transform.localPosition = new Vector3(17, -57, -300);
                this.weaponObj.transform.localRotation = Quaternion.Euler(-125, 90, 0);
                this.weaponObj.transform.localScale = new Vector3(700, 700, 700);
                break;
            case "27":
                this.weaponObj.transform.localPosition = new Vector3(-50, -60, -300);
                this.weaponObj.transform.localRotation = Quaternion.Euler(-90, 90, 0);
                this.weaponObj.transform.localScale = new Vector3(700, 700, 700);
                break;
            case "28":
                this.weaponObj.transform.localPosition = new Vector3(0, -50, -300);
                this.weaponObj.transform.localRotation = Quaternion.Euler(0, 180, 90);
                this.weaponObj.transform.localScale = new Vector3(700, 700, 700);
                break;
        }
        this.start = true;
    }

    void Update()
    {
        if (!this.isSkinFormat && start)
            this.weaponObj.transform.RotateAround(this.weaponObj.transform.GetChild(0).position, Vector3.up, 30 * Time.deltaTime);
    }

}
