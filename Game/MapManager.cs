/*
 * Holds the walkable and fly-over grids for the active scene and converts between world positions
 * and grid cells for pathfinding and placement. Awake first registers for the poison-update
 * message, finds the Plane object and loads the debug cube prefabs. It then sets grid dimensions
 * from the scene name and, only after that, optionally draws debug cubes, because drawing needs
 * both the prefabs and the dimensions. IsBlock, GetMapGridPos, GridToPos and the direction helpers
 * all share one block size and one set of cell counts, and GetNearPos and GetAroundPos are built
 * on top of them.
 */
using UnityEngine;
using System;
using WelvoVo;
/// <summary>
/// 场景管理器，保存场景格子的阻挡信息
/// 之间使用0/1来填充
/// 当发出寻路命令的时候，会调用IsBlock（x,y）的方式进行判断；
/// </summary>
public class MapManager : MonoSingleton<MapManager>
{
	public bool isDebug = false;//格子显示
	private GameObject plane;
	private float m_width = 0;
	private float m_height = 0;
	private int m_widthNum = 0;
	private int m_heightNum = 0;
	private float m_blockSize = 0;
	/// <summary>
	/// Indexed [row, column] as [z cell, x cell]. A value of 1 draws a red cube in debug mode, and
	/// only 0 counts as walkable in IsBlock.
	/// </summary>
	public int[,] m_blockArray;	//获取场景的阻挡信息
	/// <summary>
	/// Only assigned outside the Hall scene, so in the Hall IsFlyBlock treats every cell as
	/// blocked.
	/// </summary>
	private int[,] m_flyBlockArray;
	private float m_blockHeight = 0.2f;
	private GameObject[,] m_blockCubeArray;
	private GameObject m_cubeRed;
	private GameObject m_cubeBlue;
	private Poision m_poision;
	private SkyFire m_skyFire;
	public void Awake()
	{
		RegNetMsgHandler ();
		plane = GameObject.Find("Plane");
		InitMaterial();
		InitMapInfo();
		CheckDebugMode();
		// Instantiates the poison and sky-fire objects; NetMsgHandler later updates the Poision
		// component kept here.
		CreateSceneObject ();
		//test code
		Debuger.Log(MapDefine.blockArray.GetLength(0));
		Debuger.Log(MapDefine.blockArray.GetLength(1));

	}

	private void CheckDebugMode()
	{
		if(isDebug)
		{
			ResetBlock();
		}
	}



	private void InitMapInfo()
	{

		// The Hall scene uses 100 x 100 cells of 0.2, a 20 x 20 area; any other scene uses 225 x
		// 200 cells, a 45 x 40 area. The lookup methods here read only the cell counts and the
		// block size.
		if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name.Equals(SceneType.Hall.ToString()))
		{
			//初始宽高
			m_width = 20;
			m_height = 20;
			//阻挡信息
			m_blockArray = MapDefine.blockArray;
			//格子信息
			m_blockSize = 0.2f;
			//地图的整体数量
			m_widthNum = 100;
			//高数量
			m_heightNum = 100;
			//格子高度
			m_blockHeight = 0.1f;
		}
		else
		{
			//初始宽高
			m_width = 45;
			m_height = 40;
			//阻挡信息
			m_blockArray = MapDefine.blockArray;
			m_flyBlockArray = MapDefine.flyBlockArray;
			//格子信息
			m_blockSize = 0.2f;
			//地图的整体数量
			m_widthNum = 225;
			//高数量
			m_heightNum = 200;
			//格子高度
			m_blockHeight = 0.1f;
		}
	}
	/// <summary>
	/// 获取材质的方法，这种方式比较容易GC
	/// </summary>
	private void InitMaterial()
	{
		m_cubeRed = MonoSingleton<ResourceManager>.instance.Load <GameObject>("Prefabs/Map/BlockCubeRed");
		m_cubeBlue = MonoSingleton<ResourceManager>.instance.Load<GameObject>("Prefabs/Map/BlockCubeBlue");
	}
	/// <summary>
	/// 初始化调试格子，显示阻挡信息
	/// </summary>
	private void ResetBlock()
	{
		// Laid out [height, width] to match m_blockArray. There is one cube per cell, so the large
		// scene creates 45,000 objects.
		m_blockCubeArray = new GameObject[m_heightNum, m_widthNum];
		for (int j = 0; j < m_heightNum; j++)
		{
			for (int i = 0; i < m_widthNum; i++)
			{
				GameObject obj;
				if (m_blockArray[j, i] == 1)
				{
					obj = Instantiate(m_cubeRed);
				}
				else
				{
					obj = Instantiate(m_cubeBlue);
				}				
				obj.name = "BlockCube";
				// Each cube is sized to exactly one cell so neighbours tile the plane. For
				// example, column 3 is centred 3 * 0.2 + 0.1 = 0.7 from the plane's x.
				obj.transform.localScale = new Vector3(m_blockSize, m_blockHeight, m_blockSize);
				// x坐标的偏移量+宽度的偏移量+每块的中点偏移量
				float x = plane.transform.position.x + i * m_blockSize + m_blockSize / 2;
				// z坐标的偏移量+长度的偏移量+每块的中点偏移量
				float z = plane.transform.position.z + j * m_blockSize + m_blockSize / 2;
				//y坐标的偏移量+高度的偏移量
				float y = plane.transform.position.y + m_blockHeight / 2;

				//位置
				obj.transform.localPosition = new Vector3(x, y, z);


				m_blockCubeArray[j, i] = obj;
			}
		}
	}

	/// <summary>
	/// 通过给定的方格点返回布尔值判断是否可以通行
	/// </summary>
	public bool IsBlock(int widthNum, int heightNum)
	{
		// Coordinates outside the grid count as blocked, so callers need no bounds check of their
		// own; only a cell value of exactly 0 is passable.
		if (widthNum >= 0 && widthNum < m_widthNum && heightNum >= 0 && heightNum < m_heightNum)
		{
			if(m_blockArray[heightNum, widthNum] == 0)
				return false;
		}
		return true;
	}

	public bool IsFlyBlock(int widthNum, int heightNum)
	{
		if (widthNum >= 0 && widthNum < m_widthNum && heightNum >= 0 && heightNum < m_heightNum)
		{
			// Uses the same bounds rule as IsBlock, and a missing fly grid leaves every cell
			// blocked.
			if(m_flyBlockArray != null&& m_flyBlockArray[heightNum, widthNum] == 0)
				return false;
		}
		return true;
	}

	public bool IsFlyBlock(Vector3 pos)
	{
		// Converts to a cell first; the Vector2 carries the x cell in x and the z cell in y.
		Vector2 tempPos = GetMapGridPos (pos, MapDirection.Center);
		int x = (int)tempPos.x;
		int y = (int)tempPos.y;
		return IsFlyBlock(x,y);
	}

	public bool IsBlock(Vector3 pos)
	{
		Vector2 tempPos = GetMapGridPos (pos, MapDirection.Center);
		int x = (int)tempPos.x;
		int y = (int)tempPos.y;
		return IsBlock(x,y);
	}

	//请使用GetMapGridPos方法来避免创建新对象！
	public Vector3 GetMapPos(Vector3 pos,MapDirection dir)
	{
		// Floors world x and z by the block size. For example, x = 1.05 gives 1.05 / 0.2 = 5.25,
		// which is cell 5.
		int x = Mathf.FloorToInt(pos.x / m_blockSize);
		int z = Mathf.FloorToInt(pos.z / m_blockSize);
		// Shifts one cell toward dir: Up and Down change z by one, Right and Left change x by one,
		// and diagonals change both.
		switch(dir)
		{
		case MapDirection.Center:
			break;
		case MapDirection.Up:
			z += 1;
			break;
		case MapDirection.RightUp:
			x += 1;
			z += 1;
			break;
		case MapDirection.Right:
			x += 1;
			break;
		case MapDirection.RightDown:
			x += 1;
			z -= 1;
			break;
		case MapDirection.Down:
			z -= 1;
			break;
		case MapDirection.LeftDown:
			x -= 1;
			z -= 1;
			break;
		case MapDirection.Left:
			x -= 1;
			break;
		case MapDirection.LeftUp:
			x -= 1;
			z += 1;
			break;
		default:
			break;
		}

		// A neighbour that leaves the grid yields MapDefine.noPoint rather than a clamped cell. An
		// in-range result takes its height from MapDefine.defaultY.
		if (x >= 0 && x < m_widthNum && z >= 0 && z < m_heightNum)
		{
			float px = plane.transform.position.x + x * m_blockSize + m_blockSize / 2;
			float pz = plane.transform.position.z + z * m_blockSize + m_blockSize / 2;
			float py = MapDefine.defaultY;
			return new Vector3(px,py,pz);
		}
		else
		{
			return MapDefine.noPoint;
		}

	}
	//获取节点的格子坐标
	public Vector2 GetMapGridPos(Vector3 pos,MapDirection dir = MapDirection.Center)
	{
		int x = Mathf.FloorToInt(pos.x / m_blockSize);
		int z = Mathf.FloorToInt(pos.z / m_blockSize);
		switch(dir)
		{
		case MapDirection.Center:
			break;
		case MapDirection.Up:
			z += 1;
			break;
		case MapDirection.RightUp:
			x += 1;
			z += 1;
			break;
		case MapDirection.Right:
			x += 1;
			break;
		case MapDirection.RightDown:
			x += 1;
			z -= 1;
			break;
		case MapDirection.Down:
			z -= 1;
			break;
		case MapDirection.LeftDown:
			x -= 1;
			z -= 1;
			break;
		case MapDirection.Left:
			x -= 1;
			break;
		case MapDirection.LeftUp:
			x -= 1;
			z += 1;
			break;
		default:
			break;
		}

		if (x >= 0 && x < m_widthNum && z >= 0 && z < m_heightNum)
		{			
			// Returns cell indices, not world coordinates; out of range returns noPoint converted
			// to a Vector2.
			return new Vector2(x,z);
		}
		else
		{
			return MapDefine.noPoint;
		}
		
	}

	//通过格子坐标返回当前格子的中心点坐标
	public Vector3 GridToPos(int widthNum, int heightNum)
	{
		// Gives the centre of the cell at MapDefine.defaultY height, or noPoint for indices
		// outside the grid.
		if (widthNum >= 0 && widthNum < m_widthNum && heightNum >= 0 && heightNum < m_heightNum)
		{
			// x坐标的偏移量+宽度的偏移量+每块的中点偏移量
			float px = plane.transform.position.x + widthNum * m_blockSize + m_blockSize / 2;
			// z坐标的偏移量+长度的偏移量+每块的中点偏移量
			float pz = plane.transform.position.z + heightNum * m_blockSize + m_blockSize / 2;
			//y坐标的偏移量+高度的偏移量
			float py = MapDefine.defaultY;

			return new Vector3(px,py,pz);
		}		
		return MapDefine.noPoint;
	}

	//根据两个坐标返回一个方向，对应地图的9宫格
	public MapDirection GetDirection(Vector3 fromPos,Vector3 toPos)
	{
		// Both positions are reduced to cells, so two points in one cell give Center even when
		// they differ. Because y of each Vector2 is the z cell, Up means increasing z; for
		// example, cell (5,5) to (6,4) gives RightDown.
		Vector2 fromGridPos = GetMapGridPos(fromPos,MapDirection.Center);
		Vector2 toGridPos = GetMapGridPos(toPos,MapDirection.Center);

		MapDirection dir = MapDirection.Center;

		if(fromGridPos.x == toGridPos.x && fromGridPos.y == toGridPos.y)
		{
			dir = MapDirection.Center;
		}
		else if(fromGridPos.x == toGridPos.x && fromGridPos.y < toGridPos.y)
		{
			dir = MapDirection.Up;
		}
		else if(fromGridPos.x < toGridPos.x && fromGridPos.y < toGridPos.y)
		{
			dir = MapDirection.RightUp;
		}
		else if(fromGridPos.x < toGridPos.x && fromGridPos.y == toGridPos.y)
		{
			dir = MapDirection.Right;
		}
		else if(fromGridPos.x < toGridPos.x && fromGridPos.y > toGridPos.y)
		{
			dir = MapDirection.RightDown;
		}
		else if(fromGridPos.x == toGridPos.x && fromGridPos.y > toGridPos.y)
		{
			dir = MapDirection.Down;
		}
		else if(fromGridPos.x > toGridPos.x && fromGridPos.y > toGridPos.y)
		{
			dir = MapDirection.LeftDown;
		}
		else if(fromGridPos.x > toGridPos.x && fromGridPos.y == toGridPos.y)
		{
			dir = MapDirection.Left;
		}
		else if(fromGridPos.x > toGridPos.x && fromGridPos.y < toGridPos.y)
		{
			dir = MapDirection.LeftUp;
		}

		return dir;
	}

	//固定距离距离
	//从toPos向fromPos方向逐格前进，返回不超过distance的最远格子中心点
	public Vector3 GetNearPos(Vector3 fromPos,Vector3 toPos,float distance)
	{
		// The direction runs from toPos toward fromPos and stays fixed for the whole walk; when
		// both share a cell, fromPos is returned unchanged.
		MapDirection dir = GetDirection(toPos,fromPos);

		if(dir == MapDirection.Center)
		{
			return fromPos;
		}

		// Upper bound on steps, using 0.2, which matches m_blockSize in both scenes. For example,
		// a distance of 0.5 allows at most two steps.
		int count = Mathf.FloorToInt(distance / 0.2f);

		Vector2 pos = GetMapGridPos(toPos,MapDirection.Center);
		for(int i = 0; i < count; i++)
		{
			// Moves one cell from the current centre and keeps it only while it stays on the grid
			// and within distance of toPos in a straight line. Diagonal steps are about 0.283
			// each: with toPos at a cell centre and distance 0.5, one diagonal step fits but two
			// (0.566) do not.
			Vector3 temp = GetMapPos(GridToPos((int)pos.x,(int)pos.y),dir);
			if(temp != MapDefine.noPoint && Vector3.Distance(temp,toPos) <= distance)
			{
				pos = GetMapGridPos(temp,MapDirection.Center);
			}
			else
			{
				break;
			}
		}

		// Returns the last accepted cell's centre, which is toPos's own cell when no step fits.
		return GridToPos((int)pos.x,(int)pos.y);

	}

	public Vector3 GetAroundPos(Vector3 fromPos,Vector3 toPos)
	{
		Vector3 newToPos = MapDefine.noPoint;

		// Neighbours of toPos's cell are tried starting from the one facing fromPos, then by
		// increasing offset through GetNearDirection.
		MapDirection centerDir = GetDirection(toPos,fromPos);
		for(int i = 0; i <= 8; i++)
		{
			MapDirection dir = GetNearDirection(centerDir,i);
			if(dir != MapDirection.Center)
			{
				Vector2 newGridPos = GetMapGridPos(toPos,dir);
				// The first unblocked neighbour wins; if every neighbour is blocked or off the
				// grid, the result stays noPoint.
				if(!IsBlock((int)newGridPos.x,(int)newGridPos.y))
				{
					newToPos = GridToPos((int)newGridPos.x,(int)newGridPos.y);
					break;
				}
			}
		}
		return newToPos;

	}


	public MapDirection GetNearDirection(MapDirection dir,int index)
	{
		// Rotates by index over the enum's integer values with wraparound. A sum above 8 is
		// reduced modulo 8 (10 gives 2, 16 gives 0), and a sum of 0 or below has 8 added (0 gives
		// 8).
		int dirIndex = (int)dir + index;
		MapDirection newDir;
		if(dirIndex > 8)
		{
			newDir = (MapDirection)(dirIndex % 8);
		}
		else if(dirIndex <= 0)
		{
			newDir = (MapDirection)(8 + dirIndex);
		}
		else
		{
			newDir = (MapDirection)dirIndex;
		}
		return newDir;
	}

	private void CreateSceneObject()
	{
		GameObject obj = GameObject.Instantiate(MonoSingleton<ResourceManager>.instance.Load<GameObject> ("Prefabs/Environment/Poision"));
		if (obj) 
		{
			m_poision = obj.GetComponent<Poision> ();
		}

		obj = Instantiate(MonoSingleton<ResourceManager>.instance.Load<GameObject>("Prefabs/Environment/SkyFire"));
		if (obj) 
		{
			m_skyFire = obj.GetComponent<SkyFire> ();
		}

	}

	public void AddSceneEffect( int skillId, int gridX ,int gridY)
	{
		// Converts the grid coordinates first, then drops the effect when EntityManager reports
		// the cell outside the local view.
		Vector3 pos = MonoSingleton<MapManager>.instance.GridToPos (gridX, gridY);
		if (!MonoSingleton<EntityManager> .instance.IsInLocalView( gridX, gridY))
		{
			return;
		}

		// Each listed skill id plays one effect at the cell centre, and id 15 also plays a
		// positioned sound; any other id does nothing.
		switch(skillId)
		{
		case 15:
			MonoSingleton<SoundManager>.instance.m_entitySound.PlaySoundWithPos ("Scene/SkyFireFall", pos);
			MonoSingleton<EffectManager>.instance.PlayEffect ("Prefabs/Effect/Scene/SkyFireBall", pos);
			break;
		case 16:
			MonoSingleton<EffectManager>.instance.PlayEffect ("Prefabs/Effect/Skill/ElectricSmallBallExplode", pos);
			break;
		case 40013:
			MonoSingleton<EffectManager>.instance.PlayEffect ("Prefabs/Effect/Scene/SatelliteFire", pos);
			break;
		case 30021:
			MonoSingleton<EffectManager>.instance.PlayEffect ("Prefabs/Effect/Scene/LandmineBoomExYellow", pos);
			break;
		case 30022:
			MonoSingleton<EffectManager>.instance.PlayEffect ("Prefabs/Effect/Scene/LandmineBoomExGreen", pos);
			break;
		case 30024:
			MonoSingleton<EffectManager>.instance.PlayEffect ("Prefabs/Effect/Scene/LandmineBoomExBlue", pos);
			break;
		case 31:
			// Played 0.1 above the cell centre.
			MonoSingleton<EffectManager>.instance.PlayEffect ("Prefabs/Effect/Skill/SelfExplode", pos + new Vector3(0.0f,0.1f,0.0f));
			break;
		case 32:
			MonoSingleton<EffectManager>.instance.PlayEffect ("Prefabs/Effect/Skill/Shock", pos);
			break;
		case 1019:
			MonoSingleton<EffectManager>.instance.PlayEffect ("Prefabs/Effect/Skill/RocketExplode", pos);
			break;
		}
	}

	//消息处理注册
	void RegNetMsgHandler()
	{
		// Only the poison-zone update is routed here, through NetworkManager, which calls
		// NetMsgHandler with the message body and its size.
		int[] msgIDs = new int[]{((int)Net_Event.FIGHT_SC_POSION_UPDATE)};
		MonoSingleton<NetworkManager> .instance.RegisterMsgHandler(msgIDs, NetMsgHandler);
	}

	void NetMsgHandler(int nMessageID, byte[] pBuffer, int nSize)
	{
		switch (nMessageID)
		{
		case ((int)Net_Event.FIGHT_SC_POSION_UPDATE):
		{
			WelvoVo.FIGHT_SC_POSION_UPDATE_PROTO netMsg = ProtobufHelper.ToProtoBuf<WelvoVo.FIGHT_SC_POSION_UPDATE_PROTO>(pBuffer,nSize);
			Debuger.DLog("<color=yellow>FIGHT_SC_POSION_UPDATE:" + CommonTools.ObjectToJson(netMsg) + "</color>");
			// Server values arrive as integers scaled by 100, so 1250 becomes 12.5, and the
			// server's y is used as world z.
			float x = ((float)netMsg.x)/100;
			float y = ((float)netMsg.y)/100;
			float speed = ((float)netMsg.speed)/100;
			float r = ((float)netMsg.radius)/100;
			m_poision.SetPoisionOutPos(new Vector3(x,MapDefine.defaultY,y));
			m_poision.SetPoisionActive (false,true);
			m_poision.SetPoisionSpeed (speed);
			m_poision.SetPoisionOutRadius (r);
			// The minimap broadcast passes radius, x and y in that order.
			MonoSingleton<BrodcastManager>.instance.Brosat (BroadCastIDEnum.MiniMapUpdate_poision, r, x, y);
			break;
		}
		}
	}

}
