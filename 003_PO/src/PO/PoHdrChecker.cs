/*
 * Runs a one-time pixel test at startup. It renders a camera into a 32x32 offscreen texture, reads
 * back the center pixel, and records in Main.s_hdrSupportPixelCheckPass whether its red channel
 * reaches 0.5. It then destroys its own GameObject.
 */
using UnityEngine;

namespace PO
{
    public class PoHdrChecker : MonoBehaviour
    {
        public Camera m_cam;
        public Transform m_cameraRoot;

        private int m_widht = 32;
        private int m_height = 32;
        private Color m_pixelColor;
        private RenderTexture m_rt;

        // Use this for initialization
        void Start()
        {

            if (CheckPixel())
            {
                Main.s_hdrSupportPixelCheckPass = true;
            }
            else
            {
                Main.s_hdrSupportPixelCheckPass = false;
            }

            Destroy(gameObject);
        }

        bool CheckPixel()
        {
            if (m_cameraRoot == null || m_cam == null)
            {
                return false;
            }
            // The camera root is active only for this single render and is switched off again
            // after readback.
            m_cameraRoot.gameObject.SetActive(true);
            if (m_rt == null)
            {
                m_rt = new RenderTexture(m_widht, m_height, 24, RenderTextureFormat.Default);
            }

            m_cam.targetTexture = m_rt;

            m_cam.Render();

            RenderTexture.active = m_rt;
            Texture2D tex = new Texture2D(m_widht, m_height, TextureFormat.RGB24, false);
            tex.ReadPixels(new Rect(0f, 0f, m_widht, m_height), 0, 0);

            // The center of 32x32 is (16,16). A red value below 0.5 fails the check, as does a
            // missing camera or root.
            Color col = tex.GetPixel(m_widht / 2, m_height / 2);
            m_pixelColor = col;

            RenderTexture.active = null;
            m_cam.targetTexture = null;
            m_cameraRoot.gameObject.SetActive(false);
            Destroy(tex);


            if (col.r < 0.5f)
            {
                return false;
            }

            return true;
        }
    }
}
