/*
 * Keeps the object's world-space height in a float property on every child material that uses the
 * boss shader. Init collects per-renderer material instances for those shaders. Update sends the
 * height again only when the Y position differs from the last value sent, which is cached after
 * each push.
 */
using UnityEngine;
using System.Collections.Generic;

namespace PO
{
	public class BossShaderUpdater : MonoBehaviour
	{
	    List<Material> m_bosMaterials = new List<Material>();
		/// <summary>
		/// A sentinel unlikely to equal the real Y, so the first Update normally pushes the height.
		/// </summary>
		float m_oldHeight = -10000;

	    private void Start()
		{
			Init();
		}

		private void Update()
		{
			if (m_oldHeight != transform.position.y )
				UpdateObjectPosition();
		}

		public void Init()
		{
			m_bosMaterials.Clear();

			var renderers = GetComponentsInChildren<Renderer>();
			for (int i = 0; i < renderers.Length; ++i)
			{
	            Material[] mats = renderers[i].sharedMaterials;
				for (int j = 0; j < mats.Length; ++j)
				{
	                if (mats[j] && mats[j].shader.name == "ProjectOne/player_ut_boss")
	                {
	                    // Matching uses the shared material, but the stored entry is
	                    // renderers[i].materials[j], which gives this renderer its own instance so
	                    // setting the height does not change the shared asset.
	                    m_bosMaterials.Add(renderers[i].materials[j]);
	                }
	            }
			}
		}

		public void UpdateObjectPosition()
		{
			for(int i=0; i<m_bosMaterials.Count;++i)
			{
	            if (m_bosMaterials[i] != null)
	            {
	                m_bosMaterials[i].SetFloat(Uniforms._ObjectHeight, transform.position.y);
	            }
	        }

			m_oldHeight = transform.position.y;
	    }

		
	    /// <summary>
	    /// Cached Shader Uniforms
	    /// </summary>
	    private static class Uniforms
		{
			internal static readonly int _ObjectHeight = Shader.PropertyToID("_ObjectHeight");
		}
	}
}
