using UnityEngine;

namespace PO.UI
{
	/// <summary>
	/// Put beside a UITexture whose texture is loaded at run time. Unload lets go of that texture;
	/// windows and UI bases call it for every unloader under them when they are destroyed or left.
	/// </summary>
	public class TextureUnloader : MonoBehaviour
	{
		public void Unload()
		{
			UITexture texture = GetComponent<UITexture>();
			if (texture != null)
			{
				texture.mainTexture = null;
			}
		}
	}
}
