/*
 * Adds camera motion blur as one post-effect stage. CheckAvailablity decides whether the effect
 * runs, and IsSupportDevice also creates the material and picks the packed texture format.
 * UpdateContext copies the shutter angle from the shared data. OnRenderImage then runs
 * ProcessImage2, a chain of shader passes: it packs velocity and depth at full size, shrinks the
 * velocity to one texel per tile, takes the neighbourhood maximum, and finally reconstructs the
 * blurred image from the source using the full-size texture and the tile texture.
 */
using UnityEngine;

namespace PO
{
	public class PoMotionBlurComponent : PoPostFxComponent
	{
		/// <summary>
		/// Property IDs are looked up once here, so the per-frame Set calls do not hash names.
		/// </summary>
		private static class Uniforms
		{
			internal static readonly int _VelocityScale = Shader.PropertyToID("_VelocityScale");
			internal static readonly int _MaxBlurRadius = Shader.PropertyToID("_MaxBlurRadius");
			internal static readonly int _RcpMaxBlurRadius = Shader.PropertyToID("_RcpMaxBlurRadius");
			internal static readonly int _TileMaxOffs = Shader.PropertyToID("_TileMaxOffs");
			internal static readonly int _TileMaxLoop = Shader.PropertyToID("_TileMaxLoop");
			internal static readonly int _LoopCount = Shader.PropertyToID("_LoopCount");
			internal static readonly int _NeighborMaxTex = Shader.PropertyToID("_NeighborMaxTex");
			internal static readonly int _VelocityTex = Shader.PropertyToID("_VelocityTex");
		}

		/// <summary>
		/// This is a percentage of the source height, not a pixel count. ProcessImage2 turns it
		/// into pixels, so 1080 rows give 54 pixels.
		/// </summary>
		private const float m_maxBlurRadius = 5f;

		[SerializeField]
		[Tooltip("The amount of sample points, which affects quality and performance.")]
		private int m_sampleCount = 10;

		/// <summary>
		/// Public, but UpdateContext overwrites it from the shared data whenever the component is
		/// available.
		/// </summary>
		public float m_shutterAngle = 270f;

		private Material m_material;

		/// <summary>
		/// Format of the downsized velocity textures. IsSupportDevice rejects the device if it
		/// cannot render to it.
		/// </summary>
		private RenderTextureFormat m_vectorRTFormat = RenderTextureFormat.RGHalf;

		/// <summary>
		/// Format of the full-size packed velocity and depth texture. IsSupportDevice falls back to
		/// ARGB32 if this format cannot be rendered.
		/// </summary>
		private RenderTextureFormat m_packedRTFormat = RenderTextureFormat.ARGB2101010;

		public override bool CheckAvailablity()
		{
			// When the data turns the effect off, the device is not probed and no material is
			// created.
			if (m_context.m_data._motionBlur.enabled)
			{
				m_availablity = IsSupportDevice();
			}
			else
			{
				m_availablity = false;
			}
			return m_availablity;
		}

		/// <summary>
		/// The checks run in order, and an early failure returns before the material is created.
		/// Only the packed format has a fallback, so it never fails this method.
		/// </summary>
		public override bool IsSupportDevice()
		{
			if (!SystemInfo.supportsMotionVectors)
			{
				return false;
			}
			if (!SystemInfo.SupportsRenderTextureFormat(m_vectorRTFormat))
			{
				return false;
			}
			m_material = GetMaterial("Hidden/PoReconstruction");
			if (m_material == null)
			{
				return false;
			}
			if (!SystemInfo.SupportsRenderTextureFormat(m_packedRTFormat))
			{
				m_packedRTFormat = RenderTextureFormat.ARGB32;
			}
			return true;
		}

		public override DepthTextureMode GetCameraFlags()
		{
			// Pass 0 reads the camera's motion vectors and depth. PoPostFx ORs these flags into
			// the camera's depthTextureMode when the component is available.
			return DepthTextureMode.MotionVectors | DepthTextureMode.Depth;
		}

		public override void UpdateContext()
		{
			// If it is unavailable, the shutter angle keeps its last value.
			if (!m_availablity)
			{
				return;
			}
			m_shutterAngle = m_context.m_data._motionBlur._shutterAngle;
		}

		public bool OnRenderImage(RenderTexture source, RenderTexture destination)
		{
			// A false result tells PoPostFx that nothing was written, so it copies the source
			// itself.
			if (m_material == null)
			{
				return false;
			}
			ProcessImage2(m_shutterAngle, m_sampleCount, source, destination);
			return true;
		}

		private RenderTexture GetTemporaryRT(Texture source, int divider, RenderTextureFormat format)
		{
			// Integer division rounds down, so a 1080-row source with divider 56 gives 19 rows.
			// Point filtering keeps every tile value unblended when a later pass samples it.
			int width = source.width / divider;
			int height = source.height / divider;
			RenderTextureReadWrite readWrite = RenderTextureReadWrite.Linear;
			RenderTexture temporary = RenderTexture.GetTemporary(width, height, 0, format, readWrite);
			temporary.filterMode = FilterMode.Point;
			return temporary;
		}

		private void ReleaseTemporaryRT(RenderTexture rt)
		{
			RenderTexture.ReleaseTemporary(rt);
		}

		public void ProcessImage(float shutterAngle, int sampleCount, RenderTexture source, RenderTexture destination)
		{
			// Calculate the maximum blur radius in pixels.
			int maxBlurPixels = (int)(m_maxBlurRadius * source.height / 100);

			// Calculate the TileMax size.
			// It should be a multiple of 8 and larger than maxBlur.
			int tileSize = ((maxBlurPixels - 1) / 8 + 1) * 8;

			// shader parameters
			float vScale = shutterAngle / 360;
			m_material.SetFloat(Uniforms._VelocityScale, vScale);
			m_material.SetFloat(Uniforms._MaxBlurRadius, maxBlurPixels);
			m_material.SetFloat(Uniforms._RcpMaxBlurRadius, 1f / maxBlurPixels);

			// 1st pass - Velocity/depth packing
			RenderTexture rt1 = GetTemporaryRT(source, 1, m_packedRTFormat);
			// There is no source texture because pass 0 samples the camera's motion and depth
			// textures itself.
			Graphics.Blit(null, rt1, m_material, 0);

			// 2nd pass - 1st TileMax filter (1/2 downsize)
			RenderTexture rt2 = GetTemporaryRT(source, 2, m_vectorRTFormat);
			Graphics.Blit(rt1, rt2, m_material, 1);

			// 3rd pass - NeighborMax filter (tile size)
			RenderTexture rt3 = GetTemporaryRT(source, tileSize, m_vectorRTFormat);
			Graphics.Blit(rt2, rt3, m_material, 4);

			ReleaseTemporaryRT(rt2);

			// Reconstruction parameters
			m_material.SetFloat(Uniforms._LoopCount, Mathf.Clamp(sampleCount, 2, 64) / 2);
			m_material.SetTexture(Uniforms._NeighborMaxTex, rt3);
			m_material.SetTexture(Uniforms._VelocityTex, rt1);

			// 4th pass - Reconstruction pass
			Graphics.Blit(source, destination, m_material, 5);

			ReleaseTemporaryRT(rt1);
			ReleaseTemporaryRT(rt3);
		}

		/// <summary>
		/// Same parameters as ProcessImage, but the tile texture is built in halving steps (1/2,
		/// 1/4, 1/8) and a final pass covers the rest of the tile. At 1080 rows the texture sizes
		/// run full, 1/2, 1/4, 1/8, then 1/56.
		/// </summary>
		public void ProcessImage2(float shutterAngle, int sampleCount, RenderTexture source, RenderTexture destination)
		{
			// Calculate the maximum blur radius in pixels.
			int maxBlurPixels = (int)(m_maxBlurRadius * source.height / 100);

			// Calculate the TileMax size.
			// It should be a multiple of 8 and larger than maxBlur.
			int tileSize = ((maxBlurPixels - 1) / 8 + 1) * 8;

			// shader parameters
			float vScale = shutterAngle / 360;
			m_material.SetFloat(Uniforms._VelocityScale, vScale);
			m_material.SetFloat(Uniforms._MaxBlurRadius, maxBlurPixels);
			m_material.SetFloat(Uniforms._RcpMaxBlurRadius, 1f / maxBlurPixels);

			// 1st pass - Velocity/depth packing
			RenderTexture rt1 = GetTemporaryRT(source, 1, m_packedRTFormat);
			Graphics.Blit(null, rt1, m_material, 0);

			// 2nd pass - 1st TileMax filter (1/2 downsize)
			RenderTexture rt2 = GetTemporaryRT(source, 2, m_vectorRTFormat);
			Graphics.Blit(rt1, rt2, m_material, 1);

			// 3rd pass - 2nd TileMax filter (1/4 downsize)
			RenderTexture rt3 = GetTemporaryRT(source, 4, m_vectorRTFormat);
			// Pass 2 halves its input. It runs twice, to reach 1/4 and then 1/8, and each input is
			// released once it has been read.
			Graphics.Blit(rt2, rt3, m_material, 2);

			ReleaseTemporaryRT(rt2);

			// 2nd TileMax filter again (1/8 downsize)
			RenderTexture rt7 = GetTemporaryRT(source, 8, m_vectorRTFormat);
			Graphics.Blit(rt3, rt7, m_material, 2);
			ReleaseTemporaryRT(rt3);

			// 4th pass - TileMax filter down to the tile size
			// Offsets and loop count depend on the tile size.
			Vector2 offs = Vector2.one * (tileSize / 8f - 1f) * -0.5f;
			m_material.SetVector(Uniforms._TileMaxOffs, offs);
			m_material.SetInt(Uniforms._TileMaxLoop, tileSize / 8);

			RenderTexture rt4 = GetTemporaryRT(source, tileSize, m_vectorRTFormat);
			Graphics.Blit(rt7, rt4, m_material, 3);
			ReleaseTemporaryRT(rt7);

			// 5th pass - NeighborMax filter
			RenderTexture rt5 = GetTemporaryRT(source, tileSize, m_vectorRTFormat);
			// Same size as rt4. Pass 4 replaces each tile with the maximum of its neighbours.
			Graphics.Blit(rt4, rt5, m_material, 4);
			ReleaseTemporaryRT(rt4);

			// Reconstruction parameters
			m_material.SetFloat(Uniforms._LoopCount, Mathf.Clamp(sampleCount, 2, 64) / 2);
			m_material.SetTexture(Uniforms._NeighborMaxTex, rt5);
			m_material.SetTexture(Uniforms._VelocityTex, rt1);

			// 6th pass - Reconstruction pass
			Graphics.Blit(source, destination, m_material, 5);

			// rt1 is released only here because the reconstruction pass read it as _VelocityTex.
			ReleaseTemporaryRT(rt1);
			ReleaseTemporaryRT(rt5);
		}
	}
}
