/*
 * Drives a camera's post-processing from a PoPostFxData asset through a shared PoPostFxContext.
 * Enabling runs SetActiveFxForCutScene, which builds the component list in Init, binds camera and
 * data, and sets a forced update. OnPreCull then runs UpdateData whenever the data is dirty or an
 * update is forced. UpdateData applies the cross-effect rules, asks each component whether it is
 * available, sets the camera depth flags, and routes color grading and vignette parameters into
 * the depth-of-field or bloom material. OnRenderImage chains bloom, motion blur and depth of field
 * through temporary targets, and the static option sets choose which effects the data enables.
 */
using UnityEngine;
using System.Collections.Generic;

namespace PO
{
	[RequireComponent(typeof(Camera)), DisallowMultipleComponent]
	public class PoPostFx : MonoBehaviour
	{
		/// <summary>
		/// One set of effect switches. ChangeIngameState, ChangeLobbyState and ChangeCutsceneState
		/// copy a set into the data's enabled flags.
		/// </summary>
		public class GraphicsOpionsInfo
		{
			public bool m_bloom;
			public bool m_motionBlur;
			public bool m_dof;
			public bool m_colorGrading;
			public bool m_vignette;
			public bool m_grain;
		}

		private PoPostFxContext m_context = new PoPostFxContext();

		private List<PoPostFxComponent> m_components = new List<PoPostFxComponent>();
		/// <summary>
		/// When set, OnEnable applies the cutscene option set to this camera before activating.
		/// </summary>
		public bool m_npcCamara;
		public PoPostFxData m_data;
		public Transform m_focalTransform;
		private bool m_init;

		private PoBloomComponent m_bloom;
		private PoBlurComponent m_blur;
		private PoMotionBlurComponent m_motionBlur;
		private PoDepthOfFieldComponent m_depthOfField;
		[System.NonSerialized]
		public PoColorGradingComponent m_colorGrading;
		private PoVignetteComponent m_vignetteComponent;

		private bool m_active;

		[System.NonSerialized]
		private bool m_forceUpdate;
		[System.NonSerialized]
		public bool m_forceDisable;


		/// <summary>
		/// These are static, so every PoPostFx shares them. SetGraphicsOption writes all three sets
		/// at once.
		/// </summary>
		public static GraphicsOpionsInfo m_ingame_opions = new GraphicsOpionsInfo();
		public static GraphicsOpionsInfo m_lobby_opions = new GraphicsOpionsInfo();
		public static GraphicsOpionsInfo m_cutscene_opions = new GraphicsOpionsInfo();


		public void SetEnableAndEtc(bool v)
		{
			// HDR stays off if the component is disabled or if Main.s_hdrSupportPixelCheckPass is
			// false.
			AllowHdr(v && Main.s_hdrSupportPixelCheckPass);
			this.enabled = v;
		}

		void OnDestroy()
		{
			// Components exist only after Init, so this loop is skipped until the first successful
			// initialisation.
			if (m_data != null && m_init)
			{
				for (int i = 0; i < m_components.Count; i++)
				{
					if (m_components[i] != null)
					{
						m_components[i].OnDestroy();
					}
				}
			}
		}

		public void AllowHdr(bool v)
		{
			Camera camera = GetComponent<Camera>();
			if (camera != null)
			{
				camera.allowHDR = v;
			}
		}

		void Awake()
		{
		}

		void OnEnable()
		{
			if (!Main.s_hdrSupportPixelCheckPass)
			{
				AllowHdr(false);
			}
			else
			{
				AllowHdr(true);
			}
			if (m_npcCamara)
			{
				// ChangeCutsceneState returns early while the context has no data, so the data is
				// bound first.
				if(m_context.m_data == null)
					m_context.m_data = m_data;

				ChangeCutsceneState();
			}
			SetActiveFxForCutScene(true);
		}

		void OnDisable()
		{
			Camera camera = GetComponent<Camera>();
			if (camera != null)
			{
				// The camera stops generating the motion vector and depth textures. UpdateData
				// sets them again after the next forced or dirty update.
				camera.depthTextureMode = DepthTextureMode.None;
			}
			if (m_data != null && m_init)
			{
				for (int i = 0; i < m_components.Count; i++)
				{
					if (m_components[i] != null)
					{
						m_components[i].OnDisable();
					}
				}
			}
		}

		void OnPreCull()
		{
			if (m_init != false && m_context.m_data != null)
			{
				// When the update flags are cleared here, the next OnPreCull skips UpdateData
				// unless something sets them again.
				if (m_context.m_data.isDirty || m_forceUpdate)
				{
					UpdateData();
					m_context.m_data.isDirty = false;
					m_forceUpdate = false;
				}
			}
		}


		void OnRenderImage(RenderTexture source, RenderTexture destination)
		{
			if (!m_active)
			{
				Graphics.Blit(source, destination);
				return;
			}

			// Initialisation here only queues a forced update, so this frame is passed through
			// unchanged and the effects start on a later frame after OnPreCull has run UpdateData.
			if (m_init == false && m_data != null)
			{
				m_init = Init(m_data);
				if (m_init)
				{
					m_forceUpdate = true;
				}
				Graphics.Blit(source, destination);
				return;
			}

			// m_context.m_camera is set only by SetCameraAndFxData, so this also guards against a
			// context that has not been bound yet.
			if (m_init == false || m_data == null || m_context.m_camera == null)
			{
				Graphics.Blit(source, destination);
				return;
			}
			
			
			RenderTexture src = source;
			RenderTexture dst = destination;

            bool check = false;

            // Motion blur and depth of field run only inside the bloom branch, so they are skipped
            // whenever bloom is unavailable. Each extra stage adds a temporary target that is
            // released after the last stage writes to the destination.
            if (m_bloom.m_availablity)
            {
                if (m_motionBlur.m_availablity)
                {
					if (this.m_depthOfField.m_availablity)
					{
						RenderTexture tempRenderTarget = GetTempRenderTarget(src.width, src.height);
						RenderTexture tempRenderTarget2 = GetTempRenderTarget(src.width, src.height);
						check = m_bloom.OnRenderImage(src, tempRenderTarget);
						check = m_motionBlur.OnRenderImage(tempRenderTarget, tempRenderTarget2);
						check = m_depthOfField.OnRenderImage(tempRenderTarget2, destination);
						RenderTexture.ReleaseTemporary(tempRenderTarget);
						RenderTexture.ReleaseTemporary(tempRenderTarget2);
					}
					else
					{
						RenderTexture tempRenderTarget = GetTempRenderTarget(src.width, src.height);
						check = m_bloom.OnRenderImage(src, tempRenderTarget);
						check = m_motionBlur.OnRenderImage(tempRenderTarget, destination);
						RenderTexture.ReleaseTemporary(tempRenderTarget);
					}
				}
                else if (this.m_depthOfField.m_availablity)
				{
					RenderTexture tempRenderTarget = GetTempRenderTarget(src.width, src.height);
					check = m_bloom.OnRenderImage(src, tempRenderTarget);
					check = m_depthOfField.OnRenderImage(tempRenderTarget, destination);
					RenderTexture.ReleaseTemporary(tempRenderTarget);
				}
                else
                {
                    check = m_bloom.OnRenderImage(src, dst);
                }
            }
            // check holds the result of the last stage called. If it is false, or if bloom was
            // unavailable, the source is copied unchanged.
            if (!check)
            {
                Graphics.Blit(src, dst);
			}
		}

		public bool IsReady()
		{
			return m_init;
		}

		public void SetActiveFxTemporary(bool v)
		{
		}

		/// <summary>
		/// Despite the name, this is the general activation path used by OnEnable. With v true it
		/// initialises if needed, binds the camera, and sets a forced update so the next OnPreCull
		/// rebuilds everything.
		/// </summary>
		public void SetActiveFxForCutScene(bool v)
		{
			if (!Main.s_hdrSupportPixelCheckPass)
			{
				AllowHdr(false);
			}
			else
			{
				AllowHdr(true);
			}

			if (m_data == null)
			{
				m_init = false;
				m_active = false;
				return;
			}

			if (v)
			{
				if (!m_init)
				{
					m_init = Init(m_data);
				}

				if (!m_init)
				{
					m_active = false;
					return;
				}

				if (!SetCameraAndFxData())
				{
					return;
				}

				m_active = true;
				m_forceUpdate = true;
			}
			else
			{
				m_active = false;
			}
		}


		/// <summary>
		/// v is not read. Vignette and grain are left untouched here.
		/// </summary>
		public void ChangeState(bool v, bool v_bloom, bool v_motionBlur, bool v_dof, bool v_colorGrading)
		{
			if (m_context == null || m_context.m_data == null)
			{
				return;
			}
			// These write to the shared data, and the data's enabled setter runs OnValidate when a
			// flag is turned on.
			m_context.m_data._bloom.enabled = v_bloom;
			m_context.m_data._motionBlur.enabled = v_motionBlur;
			m_context.m_data._depthOfField.enabled = v_dof;
			m_context.m_data._colorGrading.enabled = v_colorGrading;
		}

		public void ChangeIngameState()
		{
			if (m_context == null || m_context.m_data == null)
			{
				return;
			}
			m_context.m_data._bloom.enabled = m_ingame_opions.m_bloom;
			m_context.m_data._motionBlur.enabled = m_ingame_opions.m_motionBlur;
			m_context.m_data._depthOfField.enabled = m_ingame_opions.m_dof;
			m_context.m_data._colorGrading.enabled = m_ingame_opions.m_colorGrading;
			m_context.m_data._vignette.enabled = m_ingame_opions.m_vignette;
			m_context.m_data._grain.enabled = m_ingame_opions.m_grain;
		}

		public void ChangeLobbyState()
		{
			if (m_context == null || m_context.m_data == null)
			{
				return;
			}
			m_context.m_data._bloom.enabled = m_lobby_opions.m_bloom;
			m_context.m_data._motionBlur.enabled = m_lobby_opions.m_motionBlur;
			m_context.m_data._depthOfField.enabled = m_lobby_opions.m_dof;
			m_context.m_data._colorGrading.enabled = m_lobby_opions.m_colorGrading;
			m_context.m_data._vignette.enabled = m_lobby_opions.m_vignette;
			m_context.m_data._grain.enabled = m_lobby_opions.m_grain;
		}

		public void ChangeCutsceneState()
		{
			if (m_context == null || m_context.m_data == null)
			{
				return;
			}
			m_context.m_data._bloom.enabled = m_cutscene_opions.m_bloom;
			m_context.m_data._motionBlur.enabled = m_cutscene_opions.m_motionBlur;
			m_context.m_data._depthOfField.enabled = m_cutscene_opions.m_dof;
			m_context.m_data._colorGrading.enabled = m_cutscene_opions.m_colorGrading;
			m_context.m_data._vignette.enabled = m_cutscene_opions.m_vignette;
			m_context.m_data._grain.enabled = m_cutscene_opions.m_grain;
		}

		public void SetGraphicsOption(bool v_bloom, bool v_motionBlur, bool v_dof, bool v_colorGrading, bool v_vignette, bool v_grain)
		{
			m_ingame_opions.m_bloom = v_bloom;
			m_ingame_opions.m_motionBlur = v_motionBlur;
			m_ingame_opions.m_dof = v_dof;
			m_ingame_opions.m_colorGrading = v_colorGrading;
			m_ingame_opions.m_vignette = v_vignette;
			m_ingame_opions.m_grain = v_grain;


			m_lobby_opions.m_bloom = v_bloom;
			m_lobby_opions.m_motionBlur = v_motionBlur;
			m_lobby_opions.m_dof = v_dof;
			m_lobby_opions.m_colorGrading = v_colorGrading;
			m_lobby_opions.m_vignette = v_vignette;
			m_lobby_opions.m_grain = v_grain;

			m_cutscene_opions.m_bloom = v_bloom;
			// Cutscenes never get motion blur or depth of field, whatever the caller passes.
			m_cutscene_opions.m_motionBlur = false;
			m_cutscene_opions.m_dof = false;
			m_cutscene_opions.m_colorGrading = v_colorGrading;
			m_cutscene_opions.m_vignette = v_vignette;
			m_cutscene_opions.m_grain = v_grain;
		}

		/// <summary>
		/// The list order is also the order in which UpdateData calls SetContext and
		/// CheckAvailablity. Calling Init again replaces every component without calling OnDestroy
		/// on the old ones.
		/// </summary>
		private bool Init(PoPostFxData v_data)
		{
            m_components.Clear();
			m_bloom = new PoBloomComponent();
			m_blur = new PoBlurComponent();
			m_motionBlur = new PoMotionBlurComponent();
			m_depthOfField = new PoDepthOfFieldComponent();
			m_colorGrading = new PoColorGradingComponent();
			m_vignetteComponent = new PoVignetteComponent();
			m_components.Add(m_bloom);
			m_components.Add(m_blur);
			m_components.Add(m_motionBlur);
			m_components.Add(m_depthOfField);
			m_components.Add(m_colorGrading);
			m_components.Add(m_vignetteComponent);
			
			ChangeBloomMode(true);
			ChangeBlurMode(false);			
			return true;
		}

		private bool SetCameraAndFxData()
		{
            if (!m_init)
			{
				return false;
			}

			if (m_data == null)
			{
				return false;
			}

			Camera camera = GetComponent<Camera>();
			if (camera == null)
			{
				Debug.LogError("PostFx None Camera Comp ");
				return false;
			}

			m_context.Reset(m_data, camera);
			return true;
		}

		private void UpdateData()
		{
            if (!SetCameraAndFxData())
			{
				return;
			}

			// The rules below change the data asset itself, so they persist after this update.
			PoPostFxData data = m_context.m_data;
			//blocked to use
			if (!m_context.m_camera.allowHDR)
			{
				data._depthOfField.enabled = false;
				data._motionBlur.enabled = false;
			}

			// Motion blur forces depth of field on. If both are off, grain is also turned off.
			if (data._motionBlur.enabled)
			{
				data._depthOfField.enabled = true;
			}
			else if (!data._depthOfField.enabled)
			{
				data._grain.enabled = false;
			}


			DepthTextureMode cameraFlag = DepthTextureMode.None;
			for (int i = 0; i < m_components.Count; i++)
			{
				// SetContext must come before CheckAvailablity because availability reads the
				// context's data.
				m_components[i].SetContext(m_context);
				if (m_components[i].CheckAvailablity())
				{
					cameraFlag |= m_components[i].GetCameraFlags();
				}
			}
            // Only available components contribute flags, so this call also turns off depth and
            // motion vectors that are no longer needed.
            m_context.m_camera.depthTextureMode = cameraFlag;
			m_context.m_focalTransform = m_focalTransform;

			m_bloom.UpdateContext();
            m_bloom.m_hdr = m_context.m_camera.allowHDR;
			m_blur.UpdateContext();
            m_motionBlur.UpdateContext();
            m_depthOfField.UpdateContext();
            m_colorGrading.UpdateContext();
            m_vignetteComponent.UpdateContext();
            if (m_vignetteComponent.m_availablity)
			{
				m_depthOfField.m_vignette = true;
				m_bloom.m_vignette = true;
			}
			else
			{
				m_depthOfField.m_vignette = false;
				m_bloom.m_vignette = false;
			}

			// dof && color grading
			if (m_colorGrading.m_availablity)
			{
				if (m_depthOfField.m_availablity)
				{
                    m_colorGrading.UpdateMaterialShaderParameters(m_depthOfField.m_material);

					m_depthOfField.m_colorGrading = true;
					m_bloom.m_colorGrading = false;
					if (m_vignetteComponent.m_availablity)
					{
						m_vignetteComponent.UpdateMaterialShaderParameters(m_depthOfField.m_material);
					}
				}
				else if (m_bloom.m_availablity)
				{
                    m_colorGrading.UpdateMaterialShaderParameters(m_bloom.m_material);

					m_depthOfField.m_colorGrading = false;
					m_bloom.m_colorGrading = true;
					if (m_vignetteComponent.m_availablity)
					{
                        m_vignetteComponent.UpdateMaterialShaderParameters(m_bloom.m_material);
					}
				}
			}
			else
			{
				m_bloom.m_colorGrading = false;
				m_depthOfField.m_colorGrading = false;
			}
			
		}

		public RenderTexture GetTempRenderTarget(int width, int height)
		{
            // Intermediate results between chained stages are 8 bits per channel, linear values
            // are stored as sRGB, and bilinear clamped sampling avoids wrap at the edges.
            RenderTexture rt = RenderTexture.GetTemporary(width, height, 0, RenderTextureFormat.ARGB32, RenderTextureReadWrite.sRGB);
			rt.filterMode = FilterMode.Bilinear;
			rt.wrapMode = TextureWrapMode.Clamp;
			return rt;
		}

		public void ToggleActive()
		{
			enabled = !enabled;
		}

		public void ChangeBlurMode(bool v_active)
		{
			
		}

		public void ChangeBloomMode(bool v_active)
		{
		}

		public void SetFocalTransform(Transform v_transform)
		{
			// The transform is written to all three holders so depth of field sees it without
			// waiting for the next UpdateData.
			m_focalTransform = v_transform;
			if (m_context != null)
			{
				m_context.m_focalTransform = v_transform;
				if (m_depthOfField != null)
				{
					m_depthOfField.m_focalTransform = v_transform;
				}
			}
			return;
		}
	}
}
