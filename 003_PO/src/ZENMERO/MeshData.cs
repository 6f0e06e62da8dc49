/*
 * Tracks one renderer's original materials and two lazily built replacement sets, simple and
 * dissolve, and swaps the renderer between them. It also tints, flashes and sets keywords on
 * whatever materials are current. SetData must run first with a renderer that has a material: it
 * captures m_orgMaterials, which the swap methods copy from and RestoreMaterial puts back.
 * Depending on the mesh type, SetData also shows or hides elements through MeshRender and applies
 * skin and hair colors. OnDestroy destroys every material in the three arrays, while Clear only
 * drops the references.
 */
using UnityEngine;
using PO;

namespace ZENMERO {
	// Mesh Renderer data container
	public class MeshData
	{
		/// <summary>
		/// When null, nearly every method returns at once.
		/// </summary>
		public Renderer m_render;
		public Material[] m_orgMaterials;
		public Material[] m_simpleMaterials;
		/// <summary>
		/// Both replacement arrays are built on first use and reused until Clear.
		/// </summary>
		public Material[] m_dissolveMaterials;

		/// <summary>
		/// Captured in SetData only for mesh types outside 0, 1, 2, 3 and 5; it tints every
		/// dissolve material.
		/// </summary>
		private Color m_color = Color.white;
		public int m_meshType = 12;
		public int m_elementId = -1; // 월드맵에서 코스튬 값을 사용한다.
		public bool m_statusMaterial = false;

		/// <summary>
		/// The arrays keep their now-destroyed entries; Clear is what nulls them.
		/// </summary>
		public void OnDestroy()
		{
			if (m_orgMaterials != null)
			{
				for (int i = 0; i < m_orgMaterials.Length; i++)
				{
					if (m_orgMaterials[i] != null)
						Object.Destroy(m_orgMaterials[i]);
				}
			}
			if (m_simpleMaterials != null)
			{
				for (int i = 0; i < m_simpleMaterials.Length; i++)
				{
					if (m_simpleMaterials[i] != null)
						Object.Destroy(m_simpleMaterials[i]);
				}
			}
			if (m_dissolveMaterials != null)
			{
				for (int i = 0; i < m_dissolveMaterials.Length; i++)
				{
					if (m_dissolveMaterials[i] != null)
						Object.Destroy(m_dissolveMaterials[i]);
				}
			}

		}

		/// <summary>
		/// An item whose SubCategory is 4 gets only the skin tint; an unknown element id (null
		/// data) gets both tints.
		/// </summary>
		public void ChangeHeadColor(Color v_skinColor, Color v_hairColor)
		{
			var data = PParam.Instance.GetData_Item(m_elementId);
			if (data != null)
			{
				if (data.SubCategory == 4)// 가면은 헤어 색갈이를 할 필요가 없다.
				{
					ChangeColor(v_skinColor, "player_ut");// 리얼 모델 적용
				}
				else
				{
					ChangeColor(v_skinColor, "player_ut");// 리얼 모델 적용
					ChangeColor(v_hairColor, "Hair_ut3");// 리얼 모델 적용
				}
			}
			else
			{
				ChangeColor(v_skinColor, "player_ut");// 리얼 모델 적용
				ChangeColor(v_hairColor, "Hair_ut3");// 리얼 모델 적용
			}
		}

		public void ChangeHairColor(Color v_hairColor)
		{
			var data = PParam.Instance.GetData_Item(m_elementId);
			if (data == null || data.SubCategory != 4)
				ChangeColor(v_hairColor, "Hair_ut3");// 리얼 모델 적용
		}

		public void ChangeHeadSkinColor(Color v_skinColor)
		{
			ChangeColor(v_skinColor, "player_ut");// 리얼 모델 적용
		}

		/// <summary>
		/// Type 0 is head, 3 is costume, and 1, 2 and 5 get the skin color; every other type
		/// records its base color. m_forceHide is indexed by v_meshType, so it must cover that
		/// index.
		/// </summary>
		public void SetData(Renderer v_rd, int v_meshType, MeshRender v_mr, int v_elementId = -1)
		{
			m_render = v_rd;
			m_meshType = v_meshType;
			m_elementId = v_elementId;
			if (v_rd != null && v_rd.material != null)
			{
				m_orgMaterials = v_rd.materials;

				m_render.gameObject.SetActive(!v_mr.m_forceHide[v_meshType]);

				if (v_meshType == 0)
				{
					// The head part is equipped only while no costume is showing.
					if (!v_mr.m_showCostume)
						v_mr.AfterEquipHeadPart(this);

					this.ChangeHeadColor(v_mr.m_skinColor, v_mr.m_hairColor);
					return;
				}
				else if (v_meshType == 3)
				{
					// With costume info, face (1) and neck (2) follow HideFace and HideNeck, while
					// elements 0, 5 and 4 are always hidden. Without it, the costume is taken off
					// and m_showCostume is cleared.
					var data = PParam.Instance.GetData_CostumeInfo(m_elementId);
					if (data != null)
					{
						if (data.HideFace == 1)
							v_mr.HideElement(1);
						else
							v_mr.ShowElement(1);
						if (data.HideNeck == 1)
							v_mr.HideElement(2);
						else
							v_mr.ShowElement(2);
						v_mr.HideElement(0);
						v_mr.HideElement(5);
						v_mr.HideElement(4);
						ChangeColor(v_mr.m_skinColor, "player_ut");
						v_mr.m_showCostume = true;
					}
					else
					{
						v_mr.TakeOffTheCostume();

						ChangeColor(v_mr.m_skinColor, "player_ut");
						v_mr.m_showCostume = false;
					}

					return;
				}
				else if (v_meshType == 5 || v_meshType == 3 ||
					v_meshType == 1 || v_meshType == 2)
				{
					// The skin color goes to every material with _Color, whatever its shader.
					ChangeColor(v_mr.m_skinColor);
					return;
				}
				
				// Only reached by the other types, so m_color otherwise keeps its prior value,
				// which starts as white.
				if(v_rd.material.HasProperty(MeshRender.Uniforms._Color))
				{
					m_color = v_rd.material.GetColor(MeshRender.Uniforms._Color);
				}
				else
				{
					m_color = Color.white;
				}
			}
		}

		/// <summary>
		/// Materials are not destroyed here, so OnDestroy must run before this for them to be
		/// released.
		/// </summary>
		public void Clear()
		{
			m_render = null;
			// m_dissolveMaterials is cleared here too, so a reused MeshData builds a new dissolve
			// set.
			m_orgMaterials = null;
			m_dissolveMaterials = null;
			m_simpleMaterials = null;
			m_statusMaterial = false;
		}

		public void ChangeFadeRate(MaterialPropertyBlock v_mpb, float v_fadeRate)
		{
			if (m_render == null)
				return;

			// The fade value travels inside v_mpb, which replaces the renderer's whole property
			// block.
			m_render.SetPropertyBlock(v_mpb);
		}

		public void SetEndFading()
		{
			if (m_render == null)
				return;

			// 패이드 인/아웃이 끝나면.. 마테리얼은 리셋해버린다.
			m_render.SetPropertyBlock(null);
		}

		public void ActiveRenderer(bool v_b)
		{
			if (m_render != null)
			{
				if (m_render.enabled != v_b)
					m_render.enabled = v_b;
			}
		}

		public void ChangeMaterial(MeshRender v_mgr, Shader v_shader, bool v_createMaterial = false)
		{
			if (m_render == null)
				return;

			// v_shader matters only on the first build; later calls with another shader still get
			// the cached set. Each copy takes the original's main texture and _Color.
			if (m_simpleMaterials == null)
			{
				m_simpleMaterials = new Material[m_orgMaterials.Length];

				for (int i = 0; i < m_simpleMaterials.Length; i++)
				{
					m_simpleMaterials[i] = new Material(v_shader);
					if (m_orgMaterials[i] != null)
					{
						m_simpleMaterials[i].mainTexture = m_orgMaterials[i].mainTexture;
						if(m_orgMaterials[i].HasProperty(MeshRender.Uniforms._Color))
						{
							Color color = m_orgMaterials[i].GetColor(MeshRender.Uniforms._Color);
							// 일단 SimpleMaterial의 색상은 원래 컬러와 우선 같게 해준다.
							m_simpleMaterials[i].SetColor(MeshRender.Uniforms._Color, color);
						}
					}
				}
			}
			m_render.materials = m_simpleMaterials;
		}

		public void ChangeMaterialToDissolve(MeshRender v_mgr, Shader v_shader, bool v_createMaterial = false)
		{
			if (m_render == null)
				return;
			// Unlike the simple set, each copy uses the single m_color rather than its own
			// original color. The dissolve texture and clip settings are added only where the
			// original had _Color, and v_mgr is read there, so it must not be null.
			if (m_dissolveMaterials == null)
			{
				m_dissolveMaterials = new Material[m_orgMaterials.Length];

				for (int i = 0; i < m_dissolveMaterials.Length; i++)
				{
					m_dissolveMaterials[i] = new Material(v_shader);
					if (m_orgMaterials[i] != null)
					{
						m_dissolveMaterials[i].mainTexture = m_orgMaterials[i].mainTexture;
						// Color도 받아온다, 이쪽은 기존의 Color를 살린다.
						// 색갈이 변경되는 경우가 있으니, 이름으로 확인하지말고, 프로퍼티로 확인한다.
						if (m_orgMaterials[i].HasProperty(MeshRender.Uniforms._Color))
						{
							m_dissolveMaterials[i].SetColor(MeshRender.Uniforms._Color, m_color);
							m_dissolveMaterials[i].SetTexture(MeshRender.Uniforms._Detail, MeshRender.m_dissoveTexture);
							if (v_mgr.m_dissoveSettingData != null)
							{
								// 설정 값을 적용시켜준다.
								m_dissolveMaterials[i].SetColor("_ClipColor1", v_mgr.m_dissoveSettingData.m_dissolveColor1);
								m_dissolveMaterials[i].SetColor("_ClipColor2", v_mgr.m_dissoveSettingData.m_dissolveColor2);
								m_dissolveMaterials[i].SetColor("_ClipColor3", v_mgr.m_dissoveSettingData.m_dissolveColor3);
								m_dissolveMaterials[i].SetColor("_ClipColor4", v_mgr.m_dissoveSettingData.m_dissolveColor4);
								m_dissolveMaterials[i].SetFloat("_ClipColorInt", v_mgr.m_dissoveSettingData.m_dissolveIntensity);
							}
						}
					}
				}
			}
			m_render.materials = m_dissolveMaterials;
		}

		public void RestoreMaterial()
		{
			if (m_render == null)
				return;
			// _HitIntensity is zeroed so a hit flash that was active before the swap does not stay
			// on the originals.
			m_render.materials = m_orgMaterials;

			// 혹시 모르니.. 맞았을 상태를 없애준다.
			for (int i = 0; i < m_render.materials.Length; i++)
			{
				if (m_render.materials[i].HasProperty("_HitIntensity"))
				{
					m_render.materials[i].SetFloat("_HitIntensity", 0f);
				}
			}
		}

		public void SetRim(Color colorVal, float powerVal)
		{
			if (m_render == null)
				return;

			for (int i = 0; i < m_render.materials.Length; i++)
			{
				// Materials using the boss shader keep their own rim.
				if (m_render.materials[i].shader.name != "ProjectOne/player_ut_boss" && m_render.materials[i].HasProperty("_RimColor"))
				{
					m_render.materials[i].SetColor("_RimColor", colorVal);
					m_render.materials[i].SetFloat("_RimPower", powerVal);
				}
			}
		}

		public void ChangeDissoveValue(float v_val)
		{
			if (m_render == null)
				return;

			// Writes go to the dissolve set even when it is not assigned. The set must have been
			// built by ChangeMaterialToDissolve first.
			for (int i = 0; i < m_dissolveMaterials.Length; i++)
			{
				if (m_dissolveMaterials[i].HasProperty("_ClipAmount"))
				{
					m_dissolveMaterials[i].SetFloat("_ClipAmount", v_val);
				}
			}
		}

		public void ChangeHitValue(float v_val)
		{
			if (m_render == null)
				return;

			for (int i = 0; i < m_render.materials.Length; i++)
			{
				if (m_render.materials[i].HasProperty("_HitIntensity"))
				{
					m_render.materials[i].SetFloat("_HitIntensity", v_val);
				}
			}
		}

		// 맞았을 때만 Rim 색갈 넣기 위해서 호출해준다.
		public void beHit(MeshRender v_mgr)
		{
			if (m_render == null)
				return;

			// Only materials with _RimColor get the flash; _HitAmount is also set where present.
			// RestoreMaterial or ChangeHitValue(0) turns it off.
			for (int i = 0; i < m_render.materials.Length; i++)
			{
				if (m_render.materials[i].HasProperty("_RimColor"))
				{
					m_render.materials[i].SetFloat("_HitIntensity", Config.HitBrightingValue);
					if (m_render.materials[i].HasProperty("_HitAmount"))
						m_render.materials[i].SetFloat("_HitAmount", Config.HitBrightingValue);
				}
			}
		}

		public void _SetStatueShader(MeshRender v_mgr)
		{
			
		}

		public void ChangeMaterialKeyword(MeshRender.eLodLevel v_level)
		{
			if (m_render == null)
				return;

			// Exactly one of QLV_0, QLV_1 and QLV_2 stays enabled per material; any level other
			// than Level_1 or Level_2 maps to QLV_0.
			for (int i = 0; i < m_render.materials.Length; i++)
			{
				if (v_level == MeshRender.eLodLevel.Level_1)
				{
					m_render.materials[i].EnableKeyword("QLV_1");
					m_render.materials[i].DisableKeyword("QLV_0");
					m_render.materials[i].DisableKeyword("QLV_2");
				}
				else if (v_level == MeshRender.eLodLevel.Level_2)
				{
					m_render.materials[i].EnableKeyword("QLV_2");
					m_render.materials[i].DisableKeyword("QLV_0");
					m_render.materials[i].DisableKeyword("QLV_1");
				}
				else
				{
					m_render.materials[i].EnableKeyword("QLV_0");
					m_render.materials[i].DisableKeyword("QLV_1");
					m_render.materials[i].DisableKeyword("QLV_2");
				}
			}
		}

		public void ChangeQuality(bool v_low)
		{
			if (m_render == null)
				return;

			// Only skinned renderers change: low quality means one bone per vertex, otherwise
			// Unity picks.
			SkinnedMeshRenderer sk = m_render as SkinnedMeshRenderer;
			if (sk != null)
			{
				if (v_low)
				{
					if (sk.quality != SkinQuality.Bone1)
						sk.quality = SkinQuality.Bone1;
				}
				else
				{
					if (sk.quality != SkinQuality.Auto)
						sk.quality = SkinQuality.Auto;
				}
			}
		}

		public void ChangeColor(Color v_color)
		{
			if (m_render == null || m_render.materials == null)
				return;

			for (int i = 0; i < m_render.materials.Length; i++)
			{
				if (m_render.materials[i].HasProperty(MeshRender.Uniforms._Color))
					m_render.materials[i].SetColor(MeshRender.Uniforms._Color, v_color);
			}
		}

		/// <summary>
		/// Matching is by substring, so "player_ut" also matches "ProjectOne/player_ut_boss".
		/// </summary>
		public void ChangeColor(Color v_color, string v_shaderName)
		{
			if (m_render == null || m_render.materials == null)
				return;
			for (int i = 0; i < m_render.materials.Length; i++)
			{
				if (m_render.materials[i].shader.name.Contains(v_shaderName) && m_render.materials[i].HasProperty(MeshRender.Uniforms._Color))
					m_render.materials[i].SetColor("_Color", v_color);
			}
		}

		/// <summary>
		/// Any color property works here, not only _Color.
		/// </summary>
		public void ChangeColor(string v_propertyName, Color v_color)
		{
			if (m_render == null || m_render.materials == null)
				return;

			for (int i = 0; i < m_render.materials.Length; i++)
			{
				if (m_render.materials[i].HasProperty(v_propertyName))
					m_render.materials[i].SetColor(v_propertyName, v_color);
			}
		}

		public void SetVector(string v_str, Vector4 v_vec)
		{
			if (m_render != null && m_render.material != null)
			{
				m_render.material.SetVector(v_str, v_vec);
			}
		}

		public SkinnedMeshRenderer GetSkinnedMeshRenderer()
		{
			return m_render as SkinnedMeshRenderer;
		}

		/// <summary>
		/// Unlike most methods here, this one and the two below do not check m_render for null.
		/// </summary>
		public void ChangeTexture(Texture tex)
		{
			m_render.material.SetTexture("_MainTex", tex);
		}

		public void ChangeMaterial(Material face_material)
		{
			m_render.material = face_material;
		}

		public bool IsSameMaterial(Material face_material)
		{
			// Substring match: a renderer material named "Face_A (Instance)" contains "Face_A", so
			// this returns true.
			if(m_render.material.name.Contains(face_material.name))
			{
				return true;
			}
			return false;
		}
	} // class MeshData
} // namespace
