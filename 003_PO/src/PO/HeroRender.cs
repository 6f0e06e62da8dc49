/*
 * Renders a hero's body meshes through the MeshRender base. Child renderers are sorted into face,
 * head, chest, neck, gloves or any by their object names, and skin colour is applied to the
 * matching parts. UpdateMesh rebuilds the material data from a model, refits bounds and shows it.
 * The level of detail follows the shader-level option and the squared camera distance, switching
 * material keywords on every mesh data entry. ChangeParts swaps or adds the mesh data for one part
 * type when equipment changes, keeping visibility and forced hiding in step.
 */
using PO;
using UnityEngine;
using ZENMERO;

namespace PO
{
	public class HeroRender : MeshRender
	{
		protected const string FACE_NAME = "face";
		protected const string HEAD_NAME = "head";
	    protected const string CHEST_NAME = "chest";
	    protected const string NECK_NAME = "neck";
	    protected const string GLOVE_NAME = "glove";

		/// <summary>
		/// Clears stored data, then registers every renderer except trail and particle renderers,
		/// which never get mesh data. The switch is case-sensitive, so a renderer named "Face"
		/// falls to Any.
		/// </summary>
		protected override void SetOrinalMaterials(Renderer[] v_rd)
		{
			Clear();
			for (int i = 0; i < v_rd.Length; i++)
			{
				if (!(v_rd[i] is TrailRenderer) && !(v_rd[i] is ParticleSystemRenderer))
				{
					MeshRender.eMeshType e_MESH_TYPE;
					string name = v_rd[i].name;
					switch (name)
					{
					case HeroRender.FACE_NAME:
						e_MESH_TYPE = MeshRender.eMeshType.Face;
						break;
					case HeroRender.HEAD_NAME:
						e_MESH_TYPE = MeshRender.eMeshType.Head;
						break;
	                case HeroRender.CHEST_NAME:
	                    e_MESH_TYPE = MeshRender.eMeshType.Chest;
	                    break;
	                case HeroRender.NECK_NAME:
	                    e_MESH_TYPE = MeshRender.eMeshType.Neck;
	                    break;
	                case HeroRender.GLOVE_NAME:
	                    e_MESH_TYPE = MeshRender.eMeshType.Gloves;
	                    break;
	                default:
						e_MESH_TYPE = MeshRender.eMeshType.Any;
						break;
					}
					this.AddData(v_rd[i], e_MESH_TYPE);
					// Face and Chest are taken by the first two branches, so only Gloves and Neck
					// reach ChangePartsSkinColor, and Head and Any get no skin colour change here.
					if (e_MESH_TYPE == MeshRender.eMeshType.Face)
					{
						this.ChangeHairPartsSkinColor(this.m_skinColor);
					}
					else if (e_MESH_TYPE == MeshRender.eMeshType.Chest)
					{
						this.ChangeChestPartsSkinColor();
					}
					else if (e_MESH_TYPE == MeshRender.eMeshType.Gloves || e_MESH_TYPE == MeshRender.eMeshType.Chest || e_MESH_TYPE == MeshRender.eMeshType.Face || e_MESH_TYPE == MeshRender.eMeshType.Neck)
					{
	                    this.ChangePartsSkinColor(e_MESH_TYPE, this.m_skinColor);
					}
				}
			}
		}

		/// <summary>
		/// Left empty, so the ResetShaderParam step in UpdateMesh does nothing for heroes.
		/// </summary>
		protected override void ResetShaderParam()
		{
		}

		public override void UpdateMesh(GameObject v_go)
		{
			// Passing true includes inactive children, so parts currently switched off are
			// registered too. An empty model yields an empty array and still reaches Show.
			Renderer[] componentsInChildren = v_go.GetComponentsInChildren<Renderer>(true);
			if (componentsInChildren == null)
			{
				return;
			}
			this.SetOrinalMaterials(componentsInChildren);
			this.ChangeBounds();
			this.ResetShaderParam();
			this.m_active = true;
			this.Show();
		}

		/// <summary>
		/// Show sets the fade rate to full (1) and enables every renderer, and Hide mirrors it with
		/// 0 and disables them.
		/// </summary>
		public override void Show()
		{
			this.m_renderState = MeshRender.eRenderState.Show;
			this.m_fadeRate = 1f;
			this.ActiveAllRenderers(true);
		}

		public override void Hide()
		{
			this.m_renderState = MeshRender.eRenderState.Hidden;
			this.m_fadeRate = 0f;
			this.ActiveAllRenderers(false);
		}

		/// <summary>
		/// Does nothing when the level is unchanged. Otherwise it stores the level and switches the
		/// material keyword on every mesh data entry.
		/// </summary>
		private void ChangeLevel(MeshRender.eLodLevel v_lodLevel)
		{
			if (this.m_lodLevel == v_lodLevel)
			{
				return;
			}
			this.m_lodLevel = v_lodLevel;
			for (int i = 0; i < this.m_matData.Count; i++)
			{
				this.m_matData[i].ChangeMaterialKeyword(v_lodLevel);
			}
		}

		/// <summary>
		/// Takes a squared distance. With m_level1Distance of 100, a hero 9 units away (81) uses
		/// Level_0 and one 11 units away (121) uses Level_2. It returns early when not visible,
		/// when distance LOD is off, when dissolved, or when the distance is unchanged. Only the
		/// Dist option switches levels here, but UpdateSmrLevel runs under every option.
		/// </summary>
		public override void UpdateDistanceFromCamera(float v_sqrDistance)
		{
			if (!this.m_visible || !this.m_distanceLod)
			{
				return;
			}
			if (this.m_renderState == MeshRender.eRenderState.Dissolved)
			{
				return;
			}
			if (v_sqrDistance == this.m_sqrDistance)
			{
				return;
			}
			this.m_sqrDistance = v_sqrDistance;
			if (this.m_unitShaderLevel == Options.UnitShaderLevel.Dist)
			{
				if (v_sqrDistance < this.m_level1Distance)
				{
					this.ChangeLevel(MeshRender.eLodLevel.Level_0);
				}
				else
				{
					this.ChangeLevel(MeshRender.eLodLevel.Level_2);
				}
			}
			this.UpdateSmrLevel();
		}

		/// <summary>
		/// Full and Dist both start at Level_0, with Dist then adjusted by
		/// UpdateDistanceFromCamera. Any other option forces Level_2.
		/// </summary>
		public override void ChangeUnitShaderLevel(Options.UnitShaderLevel v_level)
		{
			this.m_unitShaderLevel = v_level;
			if (v_level != Options.UnitShaderLevel.Full)
			{
				if (v_level != Options.UnitShaderLevel.Dist)
				{
					this.ChangeLevel(MeshRender.eLodLevel.Level_2);
				}
				else
				{
					this.ChangeLevel(MeshRender.eLodLevel.Level_0);
				}
			}
			else
			{
				this.ChangeLevel(MeshRender.eLodLevel.Level_0);
			}
		}

		/// <summary>
		/// A null object or type 12 is ignored. With no data for the type, a renderer on the object
		/// itself yields one entry, and otherwise each child renderer yields its own entry. With
		/// existing data, a renderer on the object is reused in place, while an object without one
		/// gets per-child entries.
		/// </summary>
		public override void ChangeParts(int v_type, GameObject v_go, int v_elementId)
		{
			if (v_go == null || v_type == 12)
			{
				return;
			}
			Renderer renderer = null;
			MeshData meshData = base.GetMeshData(v_type);
			if (meshData == null)
			{
				renderer = v_go.GetComponent<Renderer>();
				if (renderer == null)
				{
					Renderer[] componentsInChildren = v_go.GetComponentsInChildren<Renderer>();
					for (int i = 0; i < componentsInChildren.Length; i++)
					{
						meshData = new MeshData();
						meshData.SetData(componentsInChildren[i], v_type, this, v_elementId);
						m_matData.Add(meshData);
					}
				}
				else
				{
					meshData = new MeshData();
					meshData.SetData(renderer, v_type, this, v_elementId);
					m_matData.Add(meshData);
				}
			}
			else
			{
				renderer = v_go.GetComponent<Renderer>();
				if (renderer == null)
				{
					// The previous MeshData for this type is replaced by one MeshData per child,
					// as in the branch above.
					m_matData.Remove(meshData);
					Renderer[] componentsInChildren2 = v_go.GetComponentsInChildren<Renderer>();
					for (int j = 0; j < componentsInChildren2.Length; j++)
					{
						meshData = new MeshData();
						meshData.SetData(componentsInChildren2[j], v_type, this, v_elementId);
						m_matData.Add(meshData);
						// Each new child renderer follows the hero's visibility, and its object is
						// activated unless the part type is force-hidden. The no-data branch above
						// does not do this for child renderers.
						componentsInChildren2[j].enabled = m_visible;
						if (!m_forceHide[v_type])
						{
	                        componentsInChildren2[j].gameObject.SetActive(true);
						}
					}
				}
				else
				{
					meshData.SetData(renderer, v_type, this, v_elementId);
				}
			}
			// renderer stays null in both child branches, so this step only applies when the
			// object itself has a Renderer.
			if (renderer != null)
			{
				renderer.enabled = m_visible;
				if (!m_forceHide[v_type])
				{
	                renderer.gameObject.SetActive(true);
				}
			}
		}
	}
}
