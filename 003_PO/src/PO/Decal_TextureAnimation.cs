using UnityEngine;
using UnityEngine.SceneManagement;

namespace PO {
	/// <summary>
	/// Decal에 붙어서 사용
	/// 텍스처 시트가 적용되어 있는 머티리얼을 사용하세요!
	/// 텍스처 시트를 이용해 Decal의 텍스처를 변경
	/// </summary>
	public sealed class Decal_TextureAnimation : MonoBehaviour
	{
		[Header("Decal과 함께 사용(사용 안하면 삭제)", order=0)]
		[Header("이 외의 스크립트와는 사용 금지!", order=1)]
		[Space(10f, order=2)]
		[SerializeField]
		private Projector _Projector = null;		// Decal을 뿌릴 녀석
		[SerializeField]
		private int Cols = 4;
		[SerializeField]
		private int Rows = 6;
		[SerializeField]
		private int fps = 30;

		private int index;
		private float time;
		private Vector2 size;
		private Vector2 offset;

		// 텍스쳐 시트 변경
		private void Update() {
			time += Time.deltaTime;
			index = (int)(time * fps);
			// Wraps around the cells of the sheet. For example, with 4x6 at 30 fps, at 1 second
			// the index is 30 % 24 = 6.
			index = index % (Cols * Rows);

			size = new Vector2 (1.0f / Cols, 1.0f / Rows);

			float uIndex = index % Cols;
			float vIndex = index / Cols;
			// Rows are counted from the top, since UV v starts at the bottom. Index 6 gives u
			// 2*0.25 and v 1-1/6-1/6.
			offset = new Vector2 (uIndex * size.x, 1.0f - size.y - vIndex * size.y);

			_Projector.material.SetTextureOffset ("_MainTex", offset);
			_Projector.material.SetTextureScale ("_MainTex", size);
		}
	}
}
