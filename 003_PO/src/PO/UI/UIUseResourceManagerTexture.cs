
/*
 * An NGUI UITexture subtype with no added members, active in edit mode.
 */
namespace PO.UI
{
    [UnityEngine.ExecuteInEditMode]
    [UnityEngine.AddComponentMenu("NGUI/UI/UseResourceManager Texture")]
    public class UIUseResourceManagerTexture : UITexture
    {
    }
}
