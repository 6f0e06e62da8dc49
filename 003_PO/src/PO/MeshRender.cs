/*
 * Manages the renderers of one unit model as a list of MeshData entries, each tagged with an int
 * mesh type, and drives visibility, part swaps, skin and hair colours, shadows and timed material
 * effects across them. InitMeshData must run before Update does anything, since Update returns
 * early while m_root is null. InitMeshData sets the model and root, rebuilds m_matData from the
 * model's renderers, gathers fx objects, clamps head bounds and resets shader state. Each frame,
 * Update advances the dissolve and hit effects and, when distance LOD is on, passes a scaled
 * squared camera distance to the overridable UpdateDistanceFromCamera. InitManager must run before
 * ChangeFadeRate, because it creates the shared MaterialPropertyBlock. Static fields hold shaders,
 * a texture and cut-scene state shared by every instance.
 */
using System.Collections.Generic;
using UnityEngine;
using ZENMERO;

namespace PO
{
	//-------------------------------------------------------------------------------------------
	public class MeshRender
	{
		public enum eLodLevel
		{
			None = 0,
			Level_0 = 1,
			Level_1 = 2,
			Level_2 = 3
		}

		public enum eMaterialType
		{
			Skin = 0,
			Hair = 1,
			All = 2
		}

		public enum eMaterialEffectType
		{
			None = 0,
			Hit = 1,
			Dissolve = 2,
			Statue = 3
		}

		public enum eMeshType
		{
			Head = 0,
			Face = 1,
			Neck = 2,
			Chest = 3,
			Boots = 4,
			Gloves = 5,
			Weapon = 6,
			Right = 7,
			Left = 8,
			Right_Sub = 9,
			Left_Sub = 10,
			Shield = 11,
			Any = 12,
			Max = 13
		}

		public enum eQualityLevel
		{
			Low = 0,
			High = 1
		}

		public enum eRenderState
		{
			Show = 0,
			Hidden = 1,
			FadeIn = 2,
			FadeOut = 3,
			Dissolved = 4
		}

		/// <summary>
		/// Property ids are looked up once and cached; ChangeFadeRate writes _Transparency through
		/// them.
		/// </summary>
		public static class Uniforms
		{
			internal static readonly int _Transparency = Shader.PropertyToID("_Transparency");
			internal static readonly int _Color = Shader.PropertyToID("_Color");
			internal static readonly int _Detail = Shader.PropertyToID("_Detail");
		}

		private const float _SkmLevelDistance = 10f;
		public const string HAIR_SHADER_NAME = "Hair_ut3";
		public const string SKIN_SHADER_NAME = "player_ut";

		private UnitRef m_targetUnit;

		//-------------------------------------------------------------------------------------------
		protected List<MeshData> m_matData = new List<MeshData>();

		/// <summary>
		/// Starts as Hidden, so a hit flash is refused and a dissolve only marks the state as
		/// Dissolved until a subclass changes the state.
		/// </summary>
		protected float m_fadeTimer = 2f;
		protected eRenderState m_renderState = eRenderState.Hidden;
		protected eQualityLevel m_renderLevel = eQualityLevel.High;
		// distance between the mesh and the camera.
		protected float m_level2Distance = 1225f;
		/// <summary>
		/// These thresholds are squared so they compare directly with the squared distance from
		/// Update: 400 is 20 units and 1225 is 35 units. ChangeLodDistance stores the square of its
		/// arguments.
		/// </summary>
		protected float m_level1Distance = 400f;
		/// <summary>
		/// Compared in UpdateSmrLevel against m_sqrDistance; 100 is a squared distance of 10 units.
		/// </summary>
		protected float m_skmLevelDistance = 100f;

		private List<Material> _statue_materials = new List<Material>();

		//-------------------------------------------------------------------------------------------
		protected GameObject m_model;
		protected Transform m_root;
		protected Animator m_animator;

		//-------------------------------------------------------------------------------------------
		// LOD
		protected float m_sqrDistance = 0.0f;
		protected bool m_active = false;
		protected bool m_distanceLod = false;
		protected bool m_initManager = false;
		protected MaterialPropertyBlock m_property;

		//-------------------------------------------------------------------------------------------
        // Shader handling
        protected static bool m_initShader = false;
        public static Shader m_simpleShader;
        public static Shader m_dissolveShader;
        public static Texture m_dissoveTexture;

        protected float m_fadeRate = 0.0f;
		protected bool m_visible = true;

		protected Options.UnitShaderLevel m_unitShaderLevel = Options.UnitShaderLevel.Full;

		//-------------------------------------------------------------------------------------------
		// material effect 
		protected eMaterialEffectType _material_effect_type = eMaterialEffectType.None;
		/// <summary>
		/// Becomes true once a dissolve has been requested; update_materialFx then accumulates
		/// _dissolve_time until it reaches _dissolve_start_time.
		/// </summary>
		private bool _changed_dissolve = false;
		private float _dissolve_time = 0f;
		private float _dissolve_start_time = 0f;
		/// <summary>
		/// Makes the shader swap and fx spawn happen once per dissolve, even though the timer keeps
		/// running.
		/// </summary>
		private bool _dissolve_started = false;
		private float _hit_timer = 0f;
		private float _statue_change_time = 0f;
		private bool _is_statue = false;

		//-------------------------------------------------------------------------------------------
		// LOD
		protected eLodLevel m_lodLevel;

		//-------------------------------------------------------------------------------------------
		private List<GameObject> m_allFxLists = new List<GameObject>();
		public bool m_showCostume = false;
		public Hero.HelmetViewOptionInfo HelmetViewInfo;
		/// <summary>
		/// The multiplier is static, so StartCutScene sets it to 0 for every instance at once, and
		/// every instance's camera distance then reads as 0.
		/// </summary>
		protected static bool m_cutScenePlaying = false;
		protected static float m_cutScenePlayingCameraDistance = 1.0f;

		/// <summary>
		/// Cached on first use and never refreshed here; if the camera object is destroyed, Unity's
		/// null check makes it resolve again.
		/// </summary>
		private Transform _main_cam_transform;
		public GlobalFxSettingData.DissolveSettingData m_dissoveSettingData;

		//-------------------------------------------------------------------------------------------
		public Color m_skinColor = Color.white;
		public Color m_hairColor = Color.white;
		/// <summary>
		/// Indexed by mesh type, from Head (0) to Any (12); ChangeParts reads it so that a slot
		/// hidden by HideElement stays inactive when new parts arrive.
		/// </summary>
		public bool[] m_forceHide = new bool[(int)eMeshType.Max];

		//-------------------------------------------------------------------------------------------
		public static void ChangeMaterialColor(GameObject v_go, Color v_color)
		{
			// Reading materials gives each renderer its own material instances in Unity, so the
			// colour change does not reach other objects that share the original material.
			SkinnedMeshRenderer[] rds = v_go.GetComponentsInChildren<SkinnedMeshRenderer>();
			for (int i = 0; i < rds.Length; ++i)
			{
				Material[] mats = rds[i].materials;
				for (int j = 0; j < mats.Length; ++j)
				{
					// Materials whose shader lacks _Color are skipped, so mixed shaders under one
					// object are tolerated.
					if (mats[j] != null && mats[j].HasProperty("_Color"))
					{
						mats[j].SetColor("_Color", v_color);
					}
				}
			}
		}

		//-------------------------------------------------------------------------------------------
		public void OnDestroy()
		{
			// Forwards cleanup to each entry but leaves the list itself populated.
			for (int i = 0; i < m_matData.Count; ++i)
            {
                if (m_matData[i] != null)
                {
                    m_matData[i].OnDestroy();
                }
			}
		}

		//-------------------------------------------------------------------------------------------
		public virtual void Update(float v_time)
		{
			if (m_root == null) return;

			// Material effects advance even when distance LOD is off.
			update_materialFx(v_time);

			if (m_distanceLod == true)
			{
				// CameraAnchor 가 없으면 Camera.main 을 사용하도록 한다.
				if (_main_cam_transform == null)
				{
					if (SingletonMB<CameraAnchor>.Instance != null)
					{
						_main_cam_transform = SingletonMB<CameraAnchor>.Instance.CurrentCamera.transform;
					}
					else if (Camera.main != null)
					{
						_main_cam_transform = Camera.main.transform;
					}
				}

				if (_main_cam_transform != null)
				{
					float final_dis = 0;
					// The squared distance is scaled by the cut-scene factor. For example, a
					// camera 20 units away gives 400, or 0 during a cut scene, which keeps every
					// unit at its nearest detail level.
					final_dis = (_main_cam_transform.position - m_root.position).sqrMagnitude * m_cutScenePlayingCameraDistance;
					this.UpdateDistanceFromCamera(final_dis);
					return;
				}

				// With no camera found, the distance is reported as 0, which treats the unit as
				// right next to the camera.
				this.UpdateDistanceFromCamera(0f);

			}
		}
		
		public void SetVisible(bool v_visible)
		{
			// Only stored here; it takes effect when ChangeParts next enables or disables a
			// renderer.
			m_visible = v_visible;
		}

		/// <summary>
		/// v_instantly is not used in this class; the call simply routes to the overridable Show or
		/// Hide.
		/// </summary>
		public virtual void ShowMesh(bool v_visible, bool v_instantly)
		{
			if (v_visible == true)
			{
				Show();
			}
			else
			{
				Hide();
			}
		}

		public void InitManager()
		{
			// Static setup runs before the per-instance check, so whichever instance initialises
			// first fills the shared shaders for all instances.
			InitStaticValues();

			if (m_initManager == false)
			{
				// The property block is shared by all of this instance's entries through
				// ChangeFadeRate; calling ChangeFadeRate before this point would hit a null block.
				m_property = new MaterialPropertyBlock();
				m_property.Clear();

				m_initManager = true;
			}
		}

		private void InitStaticValues()
		{
			// m_initShader is static, so the global matrices, shaders and texture are set once per
			// process rather than once per unit.
			if (m_initShader == false)
			{
				Matrix4x4 mat = new Matrix4x4();
				{
					mat.SetColumn(0, new Vector4(0.058f, 0.529f, 0.176f, 0.647f));
					mat.SetColumn(1, new Vector4(0.764f, 0.294f, 0.882f, 0.411f));
					mat.SetColumn(2, new Vector4(0.235f, 0.705f, 0.117f, 0.588f));
					mat.SetColumn(3, new Vector4(0.941f, 0.47f, 0.823f, 0.352f));
				}
				Matrix4x4 threshold = new Matrix4x4();
				{
					threshold.SetColumn(0, new Vector4(1, 0, 0, 0));
					threshold.SetColumn(1, new Vector4(0, 1, 0, 0));
					threshold.SetColumn(2, new Vector4(0, 0, 1, 0));
					threshold.SetColumn(3, new Vector4(0, 0, 0, 1));
				}

				Shader.SetGlobalMatrix("_StippleThreshold", mat);
				Shader.SetGlobalMatrix("_StippleAccess", threshold);

				// for manual shader bundle
				m_simpleShader = ShaderContainer.find("ProjectOne/PoDiffuseStipple");
				m_dissolveShader = ShaderContainer.find("Custom/ClipPixelForMobile");
				m_dissoveTexture = Resources.Load("Shader/ClipPixelDetail") as Texture;

				m_initShader = true;
			}
		}

		//---------------------------------------------------------------------
		// mesh showing and hiding protocol
		protected void ActiveAllRenderers(bool v_b)
		{
			for (int i = 0; i < m_matData.Count; ++i)
				m_matData[i].ActiveRenderer(v_b);
		}

		public virtual void Show()
		{
		}

		public virtual void Hide()
		{
		}

		/// <summary>
		/// Converts the element type by a direct cast, so this relies on Hero.ElementType values
		/// lining up with eMeshType.
		/// </summary>
		public void HideElement(Hero.ElementType v_type)
		{
			int type = GetMeshType(v_type);
			HideElement(type);
		}

		public bool IsHideNeckOption(Hero.ElementType v_type)
		{
			int type = GetMeshType(v_type);

			// Any marks untyped renderers, so it is never a slot and cannot carry item data.
			if (type == (int)eMeshType.Any)
				return false;

			MeshData data = GetMeshData(type);

			if (data == null)
				return false;

			// The item table is looked up by the element id stored on the slot's entry; any
			// nonzero HideNeck counts as hiding.
			PParam3.PParamData_One.Data_Item item_data = PParam.Instance.GetData_Item(data.m_elementId);

			if (item_data != null && item_data.HideNeck != 0)
			{
				return true;
			}

			return false;
		}
		public void ShowElement(Hero.ElementType v_type)
		{
			int type = GetMeshType(v_type);
			ShowElement(type);
		}

		/// <summary>
		/// The force-hide flag is set even when the slot has no entry yet, so a part equipped later
		/// still starts hidden. A type outside 0 to 12 would index past m_forceHide.
		/// </summary>
		public void HideElement(int v_type)
		{
			if (v_type == (int)eMeshType.Any)
				return;

			MeshData data = GetMeshData(v_type);
			m_forceHide[v_type] = true;
			if (data != null)
			{
				if (data.m_render != null)
				{
					data.m_render.gameObject.SetActive(false);
				}
			}
		}

        public void ShowElement(int v_type)
        {
            if (v_type == (int)eMeshType.Any)
                return;

            // Clearing the flag lets the next ChangeParts activate this slot again.
            m_forceHide[v_type] = false;
            MeshData data = GetMeshData(v_type);

            if (data != null)
            {
                if (data.m_render != null)
                {
                    data.m_render.gameObject.SetActive(true);
                }
            }
        }

        private void HideElement(MeshData v_meshData, bool v_hide)
		{
			if (v_meshData == null || v_meshData.m_render == null)
				return;

			// Clears the force-hide flag in either case; TakeOffTheCostume calls this with false,
			// which reactivates the part.
			m_forceHide[v_meshData.m_meshType] = false;

            v_meshData.m_render.gameObject.SetActive(!v_hide);
		}

		/// <summary>
		/// Face visibility follows the head item's HideFace, checked for exactly 1. For the neck, a
		/// chest item that hides the neck wins over the head item, and only then does the head
		/// item's HideNeck decide. When the head has no item data, the neck follows the chest alone
		/// and the face is shown.
		/// </summary>
		public void AfterEquipHeadPart(MeshData v_data)
        {
            if (v_data == null) return;

            PParam3.PParamData_One.Data_Item item_data = PParam.Instance.GetData_Item(v_data.m_elementId);

            if (item_data != null)
            {
                if (item_data.HideFace == 1)
                {
                    HideElement((int)eMeshType.Face);
                }
                else
                {
                    ShowElement((int)eMeshType.Face);
                }

                // This chest check comes before the head's own HideNeck, so a neck hidden by the
                // chest cannot be shown again by a head item.
                if (IsHideNeckOption(Hero.ElementType.Chest))
                {
                    HideElement((int)eMeshType.Neck);
                    return;
                }

                if (item_data.HideNeck == 1)
                {
                    HideElement((int)eMeshType.Neck);
                    return;
                }
                else
                {
                    ShowElement((int)eMeshType.Neck);
                    return;
                }
            }
            if (IsHideNeckOption(Hero.ElementType.Chest))
            {
                HideElement((int)eMeshType.Neck);
            }
            else
            {
                ShowElement((int)eMeshType.Neck);
            }

            ShowElement((int)eMeshType.Face);
        }

        public void TakeOffTheCostume()
		{
			// Reactivates the head, chest, boots and gloves objects and clears their force-hide
			// flags. For the head, it then re-applies the face and neck rules for the equipped
			// head item.
			for (int i = 0; i < m_matData.Count; ++i)
			{
				MeshData data = m_matData[i];
				if (data != null && data.m_render != null)
				{
					if (data.m_meshType == (int)eMeshType.Head)
					{
						HideElement(data, false);
						AfterEquipHeadPart(data);
					}

					else if (data.m_meshType == (int)eMeshType.Chest ||
							 data.m_meshType == (int)eMeshType.Boots ||
							 data.m_meshType == (int)eMeshType.Gloves)
					{
						HideElement(data, false);
					}
				}
			}
		}


		public void ChangeSkinnedMeshQulity(bool v_low)
		{
			for (int i = 0; i < m_matData.Count; ++i)
				m_matData[i].ChangeQuality(v_low);
		}

		public void Disable()
		{
			m_active = false;
		}

		public void SetRim(Color colorVal, float powerVal)
		{
			for (int i = 0; i < m_matData.Count; ++i)
				m_matData[i].SetRim(colorVal, powerVal);
		}

		/// <summary>
		/// Enabling hides the mesh through the subclass Hide, and disabling shows it. m_lodLevel is
		/// reset to None so the level is worked out again from the next distance.
		/// </summary>
		public void EnableDistanceLod(bool v)
		{
			if (v)
			{
				Hide();
			}
			else
			{
				Show();
			}

			m_distanceLod = v;
			m_lodLevel = eLodLevel.None;
		}

		// instance death or prefab refresing ( hero, player, monsters . does not contain effect unit )
		protected virtual void SetOrinalMaterials(Renderer[] v_rd)
		{
			// Existing entries are cleared first, so repeated calls rebuild the list instead of
			// appending to it.
			Clear();

			for (int i = 0; i < v_rd.Length; ++i)
			{
				// Trail and particle renderers are left out of the managed list, so fading, colour
				// and shadow changes do not touch them.
				if (v_rd[i] is TrailRenderer) continue;
				if (v_rd[i] is ParticleSystemRenderer) continue;

				// Every kept renderer is tagged Any, so AddData always creates a fresh entry for
				// it.
				AddData(v_rd[i], eMeshType.Any);
			}
		}

		//---------------------------------------------------------------------
		private void FindAllFx(GameObject v_go)
		{
			// Passing true also gathers renderers on inactive children.
			Renderer[] rds = v_go.GetComponentsInChildren<Renderer>(true);

			SetOrinalMaterials(rds);

			// Without the includeInactive flag, Unity only returns components on active objects,
			// so fx that start inactive are not listed. An object carrying both components is
			// listed twice, which ShowAllFx tolerates because it compares activeSelf first.
			FXAsset_AutoDeactivator[] fxas = v_go.GetComponentsInChildren<FXAsset_AutoDeactivator>();
			FXHelper[] fxhs = v_go.GetComponentsInChildren<FXHelper>();

			m_allFxLists.Clear();

            for (int i = 0; i < fxas.Length; ++i)
            {
                m_allFxLists.Add(fxas[i].gameObject);
            }

            for (int i = 0; i < fxhs.Length; ++i)
            {
                m_allFxLists.Add(fxhs[i].gameObject);
            }
		}

		protected void ShowAllFx(bool v_show)
		{
			for (int i = 0; i < m_allFxLists.Count; ++i)
			{
				// Unity's null check also skips fx objects destroyed since they were collected.
				if (m_allFxLists[i] != null)
				{
					if (m_allFxLists[i].activeSelf != v_show)
						m_allFxLists[i].SetActive(v_show);
				}
			}
		}

		//---------------------------------------------------------------------
		public void InitMeshData(GameObject v_go
		                         , Transform v_root
		                         , bool v_initMeshData = true
								 , UnitRef v_unit = null)
		{

            if (v_go == null)
                return;

            m_targetUnit = v_unit;

			m_model = v_go;

			// With no separate root, distances in Update are measured from the model's own
			// transform.
			if (v_root == null)
				m_root = m_model.transform;
			else
				m_root = v_root;

			m_animator = v_go.GetComponent<Animator>();

			// When v_initMeshData is false, the existing entries are kept, and bounds and shader
			// state are reset on them.
			if (v_initMeshData)
			{
				Renderer[] rds = v_go.GetComponentsInChildren<Renderer>(true);

				SetOrinalMaterials(rds);

				FindAllFx(v_go);
			}
			ChangeBounds();
			ResetShaderParam();

			// Until this point IsShow reports true, whatever m_renderState holds.
			m_active = true;
		}

		public bool IsShow()
		{
			// An inactive or Disabled mesh always counts as shown.
			if (m_active == false) return true;

			return (m_renderState == eRenderState.Show);
		}

		public void ChangeBounds()
		{
			//head 스킨 매쉬의 경우 포커스 스킬 사용시 아이캐쳐때문에 2.5배로 늘어나 시야 밖으로 나가는 경우가 많음.
			//그로인해 화면이 일순간 회색으로 물드는 이슈가 있음. 
			//bounds를 최대한 갖다 붙였지만 제대로 계산이 되지 않아 생긴 문제라 강제로 수정해주는 코드.
			for (int i = 0; i < m_matData.Count; ++i)
			{
				SkinnedMeshRenderer smr = m_matData[i].m_render as SkinnedMeshRenderer;

				if (smr != null)
				{
					Bounds bounds = smr.bounds;

					// Only the x extent is tested. For example, extents.x of 2.5 qualifies and the
					// renderer gets a 1.8-unit cube centred on its local origin, while 0.8 or 6 is
					// left unchanged.
					if (bounds.extents.x < 5 && bounds.extents.x > 1 && bounds.extents.x != 0.9f)
					{
						Vector3 extents = bounds.extents;

						extents.x = 0.9f;
						extents.y = 0.9f;
						extents.z = 0.9f;

						bounds.extents = extents;
						bounds.center = Vector3.zero;

						smr.localBounds = bounds;
					}
				}
			}
		}


		//---------------------------------------------------------------------
		protected void ChangeFadeRate(float v_rate)
		{
			// The same transparency is written into the shared block and then passed to each entry
			// along with that block.
			m_property.SetFloat(Uniforms._Transparency, v_rate);
            for (int i = 0; i < m_matData.Count; ++i)
            {
                m_matData[i].ChangeFadeRate(m_property, v_rate);
            }
		}

        protected void ChangeAllMaterials(Shader v_shader)
		{
            for (int i = 0; i < m_matData.Count; ++i)
                m_matData[i].ChangeMaterial(this, v_shader, false);
		}

        protected void ChangeAllMaterialsToDissolve(Shader v_shader)
        {
            for (int i = 0; i < m_matData.Count; ++i)
                m_matData[i].ChangeMaterialToDissolve(this, v_shader, false);
        }

        protected void SetEndFading()
		{
			for (int i = 0; i < m_matData.Count; ++i)
				m_matData[i].SetEndFading();
		}

		protected void RestoreAllMaterials()
		{
			for (int i = 0; i < m_matData.Count; ++i)
				m_matData[i].RestoreMaterial();
		}

		//---------------------------------------------------------------------
		protected void Clear()
		{
			for (int i = 0; i < m_matData.Count; ++i)
				m_matData[i].Clear();

			m_matData.Clear();
		}

		/// <summary>
		/// An Any renderer always gets a new entry. A typed renderer reuses the first entry found
		/// for its slot, and that entry is appended to the list again. The element id is passed as
		/// -1 here.
		/// </summary>
		protected MeshData AddData(Renderer v_rd, eMeshType v_meshType)
		{
			if (v_rd == null) return null;

			MeshData newData = null;

			if (v_meshType != eMeshType.Any)
			{
				int mType = (int)v_meshType;

				newData = GetMeshData(mType);
			}

			if (newData == null)
			{
				newData = new MeshData();
			}

			newData.SetData(v_rd, (int)v_meshType, this, -1);

			m_matData.Add(newData);

			return newData;
		}

		//-------------------------------------------------------------------------------------------
		protected void UpdateSmrLevel()
		{
			// A squared distance above the threshold switches skinned meshes to low quality. With
			// the default of 100, a camera 12 units away (144) gives low quality, while 8 units
			// away (64) gives high quality.
			if (m_skmLevelDistance < m_sqrDistance)
			{
				ChangeSkinnedMeshQulity(true);
			}
			else
			{
				ChangeSkinnedMeshQulity(false);
			}
		}


		//---------------------------------------------------------------------
		public virtual void UpdateDistanceFromCamera(float v_sqrDistance)
		{

		}

        public virtual void ResetOriginalMaterial()
        {

        }

		public virtual void UpdateMesh(GameObject v_go)
		{
		}

        public void ChangeParts(Hero.ElementType v_type, GameObject v_go , int v_elementId)
        {          
            ChangeParts(GetMeshType(v_type), v_go , v_elementId);
        }

        public virtual void ChangeWeapon(Hero.WeaponHandType v_type, GameObject v_go , int v_elementId)
		{
            ChangeParts(GetMeshType(v_type), v_go, v_elementId);
        }

        /// <summary>
        /// Reuses the slot's entry, or creates one, and binds it to the Renderer on v_go's own
        /// object only, not its children; SetData still runs when v_go has no Renderer.
        /// </summary>
        public virtual void ChangeParts(int v_type, GameObject v_go, int v_elementId)
		{
			if (v_go == null)
				return;

			if (v_type == (int)eMeshType.Any)
				return;

			Renderer v_rd = null;
			MeshData v_data = GetMeshData(v_type);

			if (v_data == null)
			{
				v_data = new MeshData();

				v_rd = v_go.GetComponent<Renderer>();
				v_data.SetData(v_rd, v_type, this , v_elementId);
				m_matData.Add(v_data);
			}
			else
			{
				v_rd = v_go.GetComponent<Renderer>();
				v_data.SetData(v_rd, v_type, this, v_elementId);
			}

			if (v_rd != null)
			{
				// The renderer's enabled state follows the last SetVisible value, while the
				// object's active state follows the force-hide flag. An object that is
				// force-hidden is left in whatever active state it already had.
				v_rd.enabled = m_visible;

                if (m_forceHide[v_type] == false)
                {
                    v_rd.gameObject.SetActive(true);
                }
			}
		}

		//-----------------------------------------------------------------------------
		public virtual void update_materialFx(float elapsed_time)
		{
            // The dissolve waits for its start time, then swaps every entry to the dissolve shader
            // once and spawns the optional fx at the unit's centre dummy, or at the model position
            // when the unit reference fails its check.
            if (_changed_dissolve == true)
            {
                _dissolve_time += elapsed_time;
                if (_dissolve_time >= _dissolve_start_time && !_dissolve_started)
                {
                    _changeDissolveShader();

                    _dissolve_started = true;
                    _material_effect_type = eMaterialEffectType.Dissolve;
                    if (m_dissoveSettingData != null && !string.IsNullOrEmpty(m_dissoveSettingData.m_fxFileName))
                    {
                        FXHelper fx = HideSingletonMB<FXContainer>.Instance.getFX(m_dissoveSettingData.m_fxFileName.Trim(), FXHelper.eFxLodLevel.High, false);
                        if (fx != null && m_model != null)
                        {

							if (Ref.check(m_targetUnit))
							{
								fx.setPosition(m_targetUnit.get().getDummyPosition(DummyBone.DummyBoneType.Center));
							}
							else
							{
								fx.setPosition(m_model.transform.position);
							}
                        }
                    }
                }
            }

            if (_material_effect_type == eMaterialEffectType.Dissolve)
            {
                // The value sent to the shaders is the time since the dissolve started. For
                // example, with a start time of 0.5 and 0.8 seconds accumulated, it is 0.3, which
                // the setting data may remap before use.
                float v_value = _dissolve_time - _dissolve_start_time;
                if (m_dissoveSettingData != null)
                {
                    float t_value = m_dissoveSettingData.GetDissolveValue(v_value);
                    ChangeDissoveValue(t_value);
                }
                else
                {
                    ChangeDissoveValue(v_value);
                }
            }
            else if (_material_effect_type == eMaterialEffectType.Hit)
            {
                _hit_timer -= elapsed_time;
                // The flash fades linearly with the remaining time. If Config gave a 0.2 s
                // duration and a value of 1, then 0.05 s after the hit the value would be 1 × 0.15
                // / 0.2 = 0.75; at or below zero it is forced to 0 and the effect ends.
                float hit_value = Config.HitBrightingValue * (_hit_timer / Config.HitBrightingTime);

                if (_hit_timer <= 0)
                {
                    _material_effect_type = eMaterialEffectType.None;
                    hit_value = 0;
                }
                ChangeHitValue(hit_value);
            }
        }
		//-----------------------------------------------------------------------------
        public void StartMaterialFx(eMaterialEffectType v_type , float v_value = 0f , GlobalFxSettingData.DissolveSettingData v_dissolveSettingData = null)
        {
            if (v_type == eMaterialEffectType.Dissolve)
            {
                m_dissoveSettingData = v_dissolveSettingData;
                // A unit that is already hidden skips the animation and is just marked Dissolved,
                // which also blocks later hit flashes.
                if (m_renderState == eRenderState.Hidden)
                {
                    _material_effect_type = eMaterialEffectType.None;
                    m_renderState = eRenderState.Dissolved;
                }
                else
                {
                    _changed_dissolve = true;
                    if (m_dissoveSettingData != null)
                    {
                        // With setting data, the start delay comes from it, and the unit's
                        // animation speed is changed; without it, v_value is the delay in seconds.
                        _dissolve_start_time = m_dissoveSettingData.GetDissolveStartTime(v_value);

                        if (Ref.check(m_targetUnit))
                        {
                            m_targetUnit.get().ChangeCurrentAniSpeed(m_dissoveSettingData.m_animationSpeed);
                        }
                    }
					else
					{
						_dissolve_start_time = v_value;
					}
                }
            }
            else if (v_type == eMaterialEffectType.Hit)
            {
                // Hit flashes are ignored while hidden or dissolved. Any effect type other than
                // Dissolve or Hit is ignored as well.
                if (m_renderState!=eRenderState.Hidden&&m_renderState!=eRenderState.Dissolved)
                {
                    _material_effect_type = v_type;
                    _hit_timer = Config.HitBrightingTime;
                    for (int i = 0; i < m_matData.Count; ++i)
                        m_matData[i].beHit(this);
                }                
            }
        }


        public void ToStatueMode(bool isStatue, float changeTime)
        {
            if (_material_effect_type == eMaterialEffectType.Dissolve)
            {
                return;
            }

            // Statue mode needs statue materials to have been gathered; when none exist, it logs
            // and leaves the effect state untouched.
            if (_statue_materials.Count == 0)
            {
                Logger.error("스테츄 매터리얼을 찾을수없다, 유닛에ClipPixelForMobile_Blend쉐이더를 이용해 스테츄용 매터리얼이 세팅되어야함");
				return;
            }

            _statue_change_time = changeTime;
            _is_statue = isStatue;
            _material_effect_type = eMaterialEffectType.Statue;
        }


        /// <summary>
        /// Clears dissolve and statue progress, but leaves m_renderState, the hit timer and any
        /// materials already swapped unchanged.
        /// </summary>
        public void ResetManagerParam()
        {
            _changed_dissolve = false;
            _dissolve_time = 0;
            _dissolve_start_time = 0;
            _dissolve_started = false;
            _material_effect_type = eMaterialEffectType.None;
            _is_statue = false;
            _statue_change_time = 0;
		}

		protected virtual void ResetShaderParam()
        {
            // Shadow casting is switched back on for every managed renderer, then the statue
            // material list is rebuilt by asking each entry to set up its statue shader.
            SetShaowCastingMode(UnityEngine.Rendering.ShadowCastingMode.On);
            for (int i=0;i<_statue_materials.Count;++i)
            {
                if (_statue_materials[i] != null)
                {
                    _statue_materials[i] = null;
                }
            }

            _statue_materials.Clear();

            _SetStatueShader();
        }

        private void ChangeDissoveValue(float v_value)
        {
            for (int i = 0; i < m_matData.Count; ++i)
                m_matData[i].ChangeDissoveValue(v_value);
        }

        private void ChangeHitValue(float v_value)
        {
            for (int i = 0; i < m_matData.Count; ++i)
                m_matData[i].ChangeHitValue(v_value);
        }

		public void ChangeLodDistance(float v_level1_diistance, float v_level2_distance)
		{
			// Arguments are plain distances and are stored squared. For example, 20 and 35 give
			// 400 and 1225, the defaults.
			m_level2Distance = v_level2_distance * v_level2_distance;
			m_level1Distance = v_level1_diistance * v_level1_diistance;
		}

        public void SetShaowCastingMode(UnityEngine.Rendering.ShadowCastingMode v_mode)
        {
            for (int i = 0; i < m_matData.Count; ++i)
            {
                if (m_matData[i] != null && m_matData[i].m_render != null)
                {
                    m_matData[i].m_render.shadowCastingMode = v_mode;
                }
            }
        }

        private void _changeDissolveShader()
        {
            ChangeAllMaterialsToDissolve(m_dissolveShader);
        }

        public void SetShaowReceiveMode(bool v_b)
        {
            for (int i = 0; i < m_matData.Count; ++i)
            {
                if (m_matData[i] != null && m_matData[i].m_render!=null)
                {
                    m_matData[i].m_render.receiveShadows = v_b;
                }
            }
        }

        public void _SetStatueShader()
        {
            for (int i=0;i<m_matData.Count;++i)
            {
                m_matData[i]._SetStatueShader(this);
            }
        }

		public virtual void ChangeUnitShaderLevel(Options.UnitShaderLevel v_level)
        {
        }

		/// <summary>
		/// Returns the shared mesh of the first entry for this slot that has a SkinnedMeshRenderer;
		/// entries whose renderer is of another kind are passed over.
		/// </summary>
		public Mesh GetMesh(int v_meshType)
		{
			for (int i = 0; i < m_matData.Count; ++i)
			{
				if (m_matData[i] != null)
				{
					if (m_matData[i].m_meshType == v_meshType && m_matData[i].m_render != null)
					{
						SkinnedMeshRenderer smr = m_matData[i].m_render as SkinnedMeshRenderer;

						if (smr != null)
							return smr.sharedMesh;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Returns the first entry for the slot that has any renderer, cast to a skinned renderer.
		/// This gives null when that renderer is of another kind, even if a later entry is skinned.
		/// </summary>
		public SkinnedMeshRenderer GetSkinnedMeshRenderer(eMeshType v_meshType)
		{
			for (int i = 0; i < m_matData.Count; ++i)
			{
				if (m_matData[i] != null)
				{
					if (m_matData[i].m_meshType == (int)v_meshType && m_matData[i].m_render != null)
					{
						return m_matData[i].m_render as SkinnedMeshRenderer;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Like the other per-slot setters below, only the first matching entry with a renderer is
		/// changed.
		/// </summary>
		public void ChangePartsSkinColor(eMeshType v_meshType, Color v_color)
		{
			for (int i = 0; i < m_matData.Count; ++i)
			{
				if (m_matData[i] != null)
				{
					if (m_matData[i].m_meshType == (int)v_meshType && m_matData[i].m_render != null)
					{
						m_matData[i].ChangeColor(v_color, SKIN_SHADER_NAME);
						return;
					}
				}
			}
		}

        public void ChangeFaceSkinColor(eMeshType v_meshType, Color v_color)
        {
            for (int i = 0; i < m_matData.Count; ++i)
            {
                if (m_matData[i] != null)
                {
                    if (m_matData[i].m_meshType == (int)v_meshType && m_matData[i].m_render != null)
                    {
                        m_matData[i].ChangeColor(v_color);
                        return;
                    }
                }
            }
        }

		public void ChangeFaceTexture(Texture tex)
		{
			for (int i = 0; i < m_matData.Count; ++i)
			{
				if (m_matData[i] != null)
				{
					if (m_matData[i].m_meshType == (int)eMeshType.Face && m_matData[i].m_render != null)
					{
						m_matData[i].ChangeTexture(tex);
						return;
					}
				}
			}
		}

		public void ChangeMaterial(eMeshType mesh_type, Material comp_material)
		{
			for (int i = 0; i < m_matData.Count; ++i)
			{
				if (m_matData[i] != null)
				{
					if (m_matData[i].m_meshType == (int)mesh_type && m_matData[i].m_render != null)
					{
						m_matData[i].ChangeMaterial(comp_material);
						return;
					}
				}
			}
		}

		public bool IsSameMaterial(eMeshType mesh_type, Material comp_material)
		{
			for (int i = 0; i < m_matData.Count; ++i)
			{
				if (m_matData[i] != null)
				{
					if (m_matData[i].m_meshType == (int)mesh_type && m_matData[i].m_render != null)
					{
						return m_matData[i].IsSameMaterial(comp_material);
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Uses the stored m_skinColor on skin-shader materials and resets hair-shader materials to
		/// white.
		/// </summary>
		public void ChangeChestPartsSkinColor()
		{
			for (int i = 0; i < m_matData.Count; ++i)
			{
				if (m_matData[i] != null)
				{
					if (m_matData[i].m_meshType == (int)eMeshType.Chest && m_matData[i].m_render != null)
					{
						m_matData[i].ChangeColor(m_skinColor, SKIN_SHADER_NAME);
						m_matData[i].ChangeColor(Color.white, HAIR_SHADER_NAME);
						return;
					}
				}
			}
		}


		public void ChangeHairPartsSkinColor(Color v_skinColor)
		{
			for (int i = 0; i < m_matData.Count; ++i)
			{
				if (m_matData[i] != null)
				{
					if (m_matData[i].m_meshType == (int)eMeshType.Head && m_matData[i].m_render != null)
					{
						m_matData[i].ChangeHeadSkinColor(v_skinColor);
						return;
					}
				}
			}
		}

		public void ChangeHairPartsColor(Color v_hairColor)
		{
			for (int i = 0; i < m_matData.Count; ++i)
			{
				if (m_matData[i] != null)
				{
					if (m_matData[i].m_meshType == (int)eMeshType.Head && m_matData[i].m_render != null)
					{
						m_matData[i].ChangeHairColor(v_hairColor);
						return;
					}
				}
			}
		}

		public void ChangeSkinColor(Color v_color)
		{
			// Stored first, so the head branch below, which reads m_skinColor, gets the same
			// colour as the other parts.
			SetSkinColor(v_color);

			for (int i = 0; i < m_matData.Count; ++i)
			{
				if (m_matData[i] != null)
				{
					if (m_matData[i].m_meshType == (int)eMeshType.Face)//얼굴
					{
						m_matData[i].ChangeColor(v_color);
					}
					else if (m_matData[i].m_meshType == (int)eMeshType.Chest)//몸
					{
						m_matData[i].ChangeColor(v_color, SKIN_SHADER_NAME);
					}
					else if (m_matData[i].m_meshType == (int)eMeshType.Neck)//목(망토)
					{
						m_matData[i].ChangeColor(v_color);
					}
					else if (m_matData[i].m_meshType == (int)eMeshType.Gloves) //손
					{
						m_matData[i].ChangeColor(v_color, SKIN_SHADER_NAME);
					}
					else if (m_matData[i].m_meshType == (int)eMeshType.Head) //머리
					{
						m_matData[i].ChangeHeadSkinColor(m_skinColor);
					}
				}
			}
		}

		public MeshData GetMeshData(int v_meshType)
		{
			for (int i = 0; i < m_matData.Count; ++i)
			{
				if (m_matData[i] != null)
				{
					if (m_matData[i].m_meshType == v_meshType)
					{
						return m_matData[i];
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Unlike GetMeshData, entries for the slot that have no renderer are skipped, so a later
		/// entry with a renderer can be returned.
		/// </summary>
		public MeshData GetValidMeshData(eMeshType v_meshType)
		{
			for (int i = 0; i < m_matData.Count; ++i)
			{
				if (m_matData[i] != null)
				{
					if (m_matData[i].m_meshType == (int)v_meshType)
					{
						if (m_matData[i].m_render != null)
							return m_matData[i];
						 
					}
				}
			}

			return null;
		}

		public static void StartCutScene()
		{
			m_cutScenePlaying = true;
			// A factor of 0 makes Update report a distance of 0 for every instance, until
			// EndCutScene restores the factor to 1.
			m_cutScenePlayingCameraDistance = 0f;
		}

		public static void EndCutScene()
		{
			m_cutScenePlaying = false;
			m_cutScenePlayingCameraDistance = 1f;
		}


		public void SetSkinColor(Color v_color)
		{
			m_skinColor = v_color;
		}

		public void SetHairColor(Color v_color)
		{
			m_hairColor = v_color;
		}

		public int GetMeshType(Hero.WeaponHandType v_type)
        {
            // Weapon hand types are offset from Weapon (6). For example, a hand type with value 1
            // maps to 7, which is Right.
            return ((int)v_type) + ((int)eMeshType.Weapon);
        }

        public int GetMeshType(Hero.ElementType v_type)
        {
            return (int)v_type;
        }
    }
}
