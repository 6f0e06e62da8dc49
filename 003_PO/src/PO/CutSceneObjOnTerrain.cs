using UnityEngine;

namespace PO
{
	/// <summary>
	/// 월드툴에서 배경 오브젝트를 미리 배치해볼때 사용하는 컴포넌트
	/// </summary>
    [ExecuteInEditMode]
    public class CutSceneObjOnTerrain : MonoBehaviour
    {
        public bool DontSyncGroundY = false;
		public float OffsetY;

        private void Awake()
        {
            // Anywhere other than the Windows editor this component removes itself, so these
            // fields only matter while placing objects in the editor.
            if (Application.platform != RuntimePlatform.WindowsEditor)
            {
                Destroy(this);
            }
        }
    }
}
