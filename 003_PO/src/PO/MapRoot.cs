/*
 * Component on a map's root object that holds references to its camera, light, sky, terrain, fog
 * and portals, plus server sector bounds. Awake hides the cutscene fog, registers the map with the
 * World singleton if one exists and notes any EnvironmentEvent component. Init, called later,
 * takes the current camera, finds the portal and flying-background children and passes the object
 * to DoorManager.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
	public class MapRoot : MonoBehaviour
	{
		public const string GameObjectName = "MapRoot";
		public GameObject gimmicksGO;
		public Camera mainCamera;
		public Light mainLight;
		public GameObject skyDome;
		public Terrain terrain;
		public GameObject flyingBack;
		public GameObject portalRootGO;
		public VolumetricFog volumeFog;
		public VolumetricFog cutsceneVolumeFog;
		public VolumeFogType volumeFogType;
		public bool HasEnvironmetEvent { get; private set; }
		public bool ignoreFollowFogPosY;
		public bool ignoreJumpPosY;
		public float serverSectorStartX;
		public float serverSectorStartY;
		public float serverSectorWidth;
		public float serverSectorHeight;
		public float serverSectorSize;

		private void Awake()
		{
			if (this.cutsceneVolumeFog != null)
			{
				// The cutscene fog starts inactive, and nothing in this class turns it back on.
				this.cutsceneVolumeFog.gameObject.SetActive(false);
			}

			if (null != SingletonMB<World>.Instance)
			{
				// Awake한 순간에 설정함. World 초기화는 Init부 이후에되기 때문에, Init 전에 Awake가 되어 안전함.
				SingletonMB<World>.Instance.setMapRoot(this);
			}

			if (null != this.GetComponent<EnvironmentEvent>())
			{
				HasEnvironmetEvent = true;
			}
		}

		public void Init()
		{
			// 초기화 문제로 인해 UIStack 같은 부분에서 카메라 찾는 부분에서 오류 발생함.
			mainCamera = SingletonMB<CameraAnchor>.Instance.CurrentCamera;

			portalRootGO = Utility.findChild(this.gameObject, "Portal", false, false);
			// When no such child exists, flyingBack keeps its inspector value; a found child
			// starts hidden.
			if (transform.FindInChild("flyingBack") != null)
			{
				flyingBack = transform.FindInChild("flyingBack").gameObject;
				flyingBack.SetActive(false);
			}

			// DoorManager에 이벤팅 넣는 부분
			Singleton<DoorManager>.Instance.Init(gameObject);
		}

		public List<Material> mapPropMaterials = new List<Material>();
		public Color mapPropOriginalColor = Color.white;
		public List<GameObject> eventSystemMapProb = new List<GameObject>();
	}
}
