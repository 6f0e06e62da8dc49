/*
 * Shared state handed to every component: the data asset, the camera, and the focal transform.
 * PoPostFx binds data and camera through Reset, and the properties read straight from the camera,
 * so they need Reset to have been called first.
 */
using UnityEngine;


namespace PO
{
	public class PoPostFxContext
	{
		public Transform m_focalTransform;

		public PoPostFxData m_data;

		public Camera m_camera;

		public void Reset(PoPostFxData v_data, Camera v_camera)
		{
			this.m_data = v_data;
			this.m_camera = v_camera;
		}

		public bool isGBufferAvailable
		{
			get
			{
				// This is true only when the camera's resolved path is deferred shading, not
				// merely when deferred is requested.
				return this.m_camera.actualRenderingPath == RenderingPath.DeferredShading;
			}
		}

		public bool isHdr
		{
			get
			{
				return this.m_camera.allowHDR;
			}
		}

		public int width
		{
			get
			{
				return this.m_camera.pixelWidth;
			}
		}

		public int height
		{
			get
			{
				return this.m_camera.pixelHeight;
			}
		}

		public Rect viewport
		{
			get
			{
				return this.m_camera.rect;
			}
		}
	}
}
