/*
 * Base class for a single post-effect. PoPostFx gives it the shared context, then asks
 * CheckAvailablity, GetCameraFlags and UpdateContext in turn, and forwards OnDisable and
 * OnDestroy. By default a component is never available and needs no camera textures.
 */
using UnityEngine;

namespace PO
{
	public class PoPostFxComponent
	{
		protected PoPostFxContext m_context;

		/// <summary>
		/// Set by CheckAvailablity and read directly by PoPostFx to pick render paths and material
		/// routing.
		/// </summary>
		public bool m_availablity;

		public virtual void SetContext(PoPostFxContext v_context)
		{
			m_context = v_context;
		}

		public virtual void UpdateContext()
		{
		}

		public virtual bool CheckAvailablity()
		{
			m_availablity = false;
			return m_availablity;
		}

		public static void Destroy(UnityEngine.Object obj)
		{
			// The bool conversion uses Unity's object check, so destroyed or null objects are
			// skipped.
			if ((bool)obj)
			{
				UnityEngine.Object.Destroy(obj);
			}
		}

		public virtual bool IsSupportDevice()
		{
			return true;
		}

		public virtual void OnDisable()
		{
		}

		public virtual void OnDestroy()
		{
		}

		/// <summary>
		/// Returns null if the shader is not found or not supported. DontSave keeps the created
		/// material out of scenes and saved assets.
		/// </summary>
		public Material GetMaterial(string v_shaderName)
		{
			Material result = null;
			Shader shader = Shader.Find(v_shaderName);
			if (shader != null && shader.isSupported)
			{
				result = new Material(shader);
				result.hideFlags = HideFlags.DontSave;
			}
			return result;
		}

		public bool IsSupportShader(string v_shaderName)
		{
			Shader shader = Shader.Find(v_shaderName);
			if (shader != null && shader.isSupported)
			{
				return true;
			}
			return false;
		}

		public virtual DepthTextureMode GetCameraFlags()
		{
			return DepthTextureMode.None;
		}
	}
}
