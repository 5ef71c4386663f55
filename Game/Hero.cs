/*
 * Hero entity that, after base data setup, finds its weapon mount points and resets its movement
 * and aiming state, then uses delayed Invoke calls to place shadows and, for one model type, seat
 * a driver. Weapons are built from a skill name and level into pooled prefabs under the main and
 * secondary mount points, and RefreshWeapon feeds both values from entity data. The shadow plane
 * is a scene object moved only when m_entityData.m_isMe is set. The simple shadow is a child
 * object that is reused or created, then shown or hidden by the quality setting.
 */
using UnityEngine;

public class Hero : Entity
{
	protected Transform[] m_wheel;

	public Transform m_mainWeaponPoint;						                                    //主武器挂载点
	public Transform m_secondaryWeaponPoint;						                               //副武器挂载点
	public Transform m_gunRoot;								                                      //武器转动部分
	public Transform m_gunFireRoot;							                                     //开枪点
	private string m_lastMainWeaponName;							                               //保存上一次使用的武器
	/// <summary>
	/// A zero vector here makes UpdateMainWeaponDir reset m_gunRoot instead of aiming it.
	/// </summary>
	public Vector3 m_lastMainWeaponDirection;						                               //上一次武器朝向

    public Vector3 m_directionMoveInput;                                                     //输入移动方向(外部输入)
    public Vector3 m_directionMoveInputKeep;                                                 //保存输入方向，用于锁定目标移动，主走或者平移，移动端是真实的方向，键盘端是相对的方向，键盘上下左右键是一样的
    public Vector3 m_directionMoveInputLast;                                                 //上一帧输入方向(表示技能和摇杆方向是否有变化)
    public Vector3 m_directionMoveInputStop;                                                 //主走或者平移时的方向(表示角色的朝向和身体朝向)	

    /// <summary>
    /// Both shoot components start at HeroDefine.NoAngle from IniPhysicsEngine.
    /// </summary>
    public int m_shootVectorX;                                                               //输入的开火方向(摇杆X)
    public int m_shootVectorY;                                                               //输入的开火方向(摇杆Y)


    private GameObject m_shadowPlane;                                                       //影子飞机
    private GameObject m_shadowSimple;                                                      //简单的影子


	/// <summary>
	/// Taken from the most recently created weapon so RefreshWeaponScalse can restore it later.
	/// </summary>
	private Vector3 m_weaponScale;								                                    //武器大小

	/// <summary>
	/// The base data must be set first because every step after it reads m_entityData or m_root.
	/// </summary>
	public override void InitData(EntityData entityData)
	{   
		base.InitData(entityData);

		IniPhysicsEngine();
	
		// InitShadowPlane runs at 0.5, 1 and 3 seconds, and each run re-reads m_root's height.
		// Invoke finds methods by name, so renaming these methods silently stops the calls.
		Invoke ("InitShadowPlane", 0.5f);
        Invoke("InitShadowPlane", 1.0f);
        Invoke("InitShadowPlane", 3.0f);

        // The second run finds the shadow made by the first and only resets its position and
        // visibility.
        Invoke("InitShadowSimple", 0.5f);
        Invoke("InitShadowSimple", 1.0f);

        Invoke("InitDriver",0.1f);
	}


    /// <summary>
    /// 虾模型是否带司机
    /// </summary>
    private void InitDriver()
    {
        if (IsShrimp())
        {
            CreateDriver();
        }
    }

    private bool IsShrimp()
    {
        Debuger.DLog("IsShrimp");

        // The int 1 plus string.Empty gives the key "1", and only a value of exactly 1001 counts.
        if (m_entityData.GetInt(1 + string.Empty) == 1001)
        {
            return true;
        }

        return false;
    }

    //创建司机
    private void CreateDriver()
    {
        Debuger.DLog("CreateDriver");

        // The driver is seated under the child named "SitPoint".
        GameObject modelPointDriver = CommonTools.FindChildGameObject(gameObject, "SitPoint");
       
        int modelId = m_entityData.GetInt("DirverModel");        
        // A zero or negative model id means no driver is created.
        if (modelId > 0)
        {
            Debuger.DLog("CreateDriver 1");

            // The driver is built as a HERO model, then its Hero component's m_root is
            // re-parented, zeroed and set to play "Ride".
            GameObject driverModel = EntityManager.instance.CreateModel(EntityType.HERO, modelId, 0);

            if (driverModel)
            {
                Debuger.DLog("CreateDriver 2");

                Hero heroModot = driverModel.GetComponent<Hero>();
                if (heroModot)
                {
                    Debuger.DLog("CreateDriver 3");

                    heroModot.m_root.parent = modelPointDriver.transform;
                    heroModot.m_root.localPosition = Vector3.zero;
                    heroModot.m_root.localEulerAngles = Vector3.zero;

                    heroModot.PlayAni("Ride");
                }
            }
        }
    }



    public override void EntityUpdate()
	{		
		base.EntityUpdate ();
	}



	protected virtual void IniPhysicsEngine()
	{          
		m_isAutoRotate = false;
		// Each mount point is optional, and if the child is missing the field keeps whatever value
		// it already had.
		if (CommonTools.FindChildGameObject (gameObject, "WeaponPoint")) {
			m_mainWeaponPoint = CommonTools.FindChildGameObject (gameObject, "WeaponPoint").transform;			
		}
		if (CommonTools.FindChildGameObject (gameObject, "WeaponPointSecondary")) {
			m_secondaryWeaponPoint = CommonTools.FindChildGameObject (gameObject, "WeaponPointSecondary").transform;			
		}
		                       
		m_lastMainWeaponName = string.Empty;

        
        m_speed = 0f;
        m_lastMainWeaponDirection = Vector3.zero;
        m_directionMoveInputStop = Vector3.zero;
        m_shootVectorX = HeroDefine.NoAngle;
        m_shootVectorY = HeroDefine.NoAngle;
    }


	public void DelayResetShadowPlane(float delayTime)
	{
		Invoke("InitShadowPlane",delayTime);
	}

	public void InitShadowPlane()
	{
        if (m_entityData.m_isMe)
		{
            m_shadowPlane = GameObject.Find("ShadowPlane");
            if (m_shadowPlane)
            {
                // Only the height changes, to 0.03 above m_root. The plane's x and z are kept.
                m_shadowPlane.transform.position = new Vector3(
                    m_shadowPlane.transform.position.x,
                    m_root.position.y + 0.03f,
                    m_shadowPlane.transform.position.z
                    );
            }
		}
	}


    public void InitShadowSimple()
    {
        //只有创建影子是为空，多次创建影子显示标志bug
      
        if (m_shadowSimple == null)
        {
            // transform.Find with a plain name checks direct children only. Because a created copy
            // is renamed "ShadowSimple", later calls reuse it instead of making duplicates.
            Transform tran = gameObject.transform.Find("ShadowSimple");
            if (tran)
            {
                m_shadowSimple = tran.gameObject;
            }

            if (m_shadowSimple == null)
            {
                GameObject obj = ResourceManager.instance.Load<GameObject>("Prefabs/Help/ShadowSimple");
                if (obj)
                {
                    m_shadowSimple = Instantiate(obj);
                }
                if (m_shadowSimple)
                {
                    m_shadowSimple.name = "ShadowSimple";
                    m_shadowSimple.transform.SetParent(m_root);
                    m_shadowSimple.transform.localPosition = new Vector3(0, 0.03f, 0);
                    m_shadowSimple.transform.localEulerAngles = Vector3.zero;
                }
            }
        }
        else  //每次剔骨一体，切回时重置影子点位置
        {
            m_shadowSimple.transform.localPosition = new Vector3(0, 0.03f, 0);
        }
        
        
       

        // Quality level 2 hides the shadow and any other level shows it. With no settings data
        // loaded, the active state is left as it is.
        if (DataManager.instance.m_settingdata != null)
        {
            if(DataManager.instance.m_settingdata.GetVal(SettingProp.QUALITY_LEVEL) == 2)
            {
                m_shadowSimple.SetActive(false);
            }
            else
            {
                m_shadowSimple.SetActive(true);
            }      
        }
    }


	/// <summary>
	/// Does nothing until a shadow exists. A show request goes through InitShadowSimple, so quality
	/// level 2 still hides it.
	/// </summary>
	public void ShowShadowSimple(bool isShow=true)
	{
        if (m_shadowSimple)
        {
            m_shadowSimple.SetActive(isShow);
            if (isShow)
            {
                InitShadowSimple();
            }
        }
    }


	/// <summary>
	/// "0" clears the main point without creating a weapon. The secondary point is always cleared
	/// and is filled only for skill "21" at level 4 or higher, so skill "21" at level 4 puts the
	/// prefab ".../MagicWeapon/214" on both points.
	/// </summary>
	public void UpdateMainWeapon(string skillName,int level=0)
	{        
		Debuger.DLog( "UpdateMainWeapon skillName = "+skillName );

		if (m_mainWeaponPoint) 
		{ 			
			CommonTools.RemoveAllChildren(m_mainWeaponPoint.gameObject);

			if (!skillName.Equals("0")) 
			{
				CreateWeapon(m_mainWeaponPoint,skillName,level);
			}

            // Only recorded when a main mount point exists.
            m_lastMainWeaponName = skillName;
		}

		if (m_secondaryWeaponPoint) 
		{
			CommonTools.RemoveAllChildren (m_secondaryWeaponPoint.gameObject);
           
            //特殊武器 机枪
			if (skillName.Equals("21") && level>=4) {
				CreateWeapon (m_secondaryWeaponPoint, skillName,level);
			}
		}
	}


	//创建武器
	private void CreateWeapon(Transform parent,string skillName,int level){
		GameObject weapon = null;

		// The level is appended straight to the skill name, so skill "5" at level 2 loads
		// "Prefabs/Model/MagicWeapon/52".
		string weaponPath = "Prefabs/Model/MagicWeapon/"+skillName + level;            
       

        // The pool is tried first. On a miss the prefab is loaded, instantiated and registered
        // with the pool under the same path. A pooled hit is reactivated.
        weapon = (GameObject)ObjectPoolManager.instance.PoolGet(weaponPath);                                          

		if( weapon == null)
		{
			GameObject weaponModel = ResourceManager.instance.Load<GameObject>(weaponPath);
			if (weaponModel) 
			{  				
				weapon = Instantiate(weaponModel);     

				ObjectPoolManager.instance.PoolAdd(weaponPath,weapon,true);
			}
		}else{
			weapon.SetActive(true);
		}



		if (weapon && parent) 
		{
			weapon.transform.SetParent (parent);
			weapon.transform.localPosition = Vector3.zero;
			weapon.transform.localEulerAngles = Vector3.zero;
			// RefreshWeaponScalse finds the weapon by this name.
			weapon.name = "Weapon";

			// When both points get a weapon, the secondary one is created last, so its scale is
			// the one kept.
			m_weaponScale = weapon.transform.localScale;
		}
	}

	public void RefreshWeapon()
	{
		// Key "118" supplies the skill and key "121" the level. A stored 0 becomes "0", which
		// means no main weapon.
		UpdateMainWeapon (m_entityData.GetInt (118 + string.Empty) + string.Empty, m_entityData.GetInt (121 + string.Empty));
	}

	public void RefreshWeaponScalse(Transform parent)
	{
		//更新大小
		Transform weapon = parent.transform.Find ("Weapon");
		if (weapon) {
            weapon.localScale = m_weaponScale;
		}
	}

	//更新武器的朝向
	public void UpdateMainWeaponDir()
	{
		if (m_gunRoot) 
		{
			if (m_lastMainWeaponDirection != Vector3.zero) 
			{
				// LookAt with a Vector3 turns the gun toward that world position, not along a
				// direction.
				m_gunRoot.LookAt (m_lastMainWeaponDirection);
			} else {
				m_gunRoot.localPosition = Vector3.zero;
				m_gunRoot.localEulerAngles = Vector3.zero;
			}
		}
	}

	//设置武器的可见性
	public void SetWeaponVisible(bool isVisible)
	{
		// Scaling the mount points to zero hides the weapons while leaving their objects active.
		if (isVisible) {			
			m_mainWeaponPoint.localScale = Vector3.one;
			m_secondaryWeaponPoint.localScale = Vector3.one;

		} else {
			m_mainWeaponPoint.localScale = Vector3.zero;
			m_secondaryWeaponPoint.localScale = Vector3.zero;
		}
	}

	#region 射击状态
	//进入射击状态
	public void EnterShootState(int skillIndex = 0)
	{
       
	}

	public void UpdateShootAngle(Vector2 direction)
	{
       
	}

	//退出射击状态
	public void ExitShootState()
	{
       	
	}
	#endregion
}
