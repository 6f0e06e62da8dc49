/*
 * Animates the alpha of two material colours, _FirstColor and _SecondColor, on a projector from
 * curves sampled over scaled time, reading back RGB and leaving it unchanged. With
 * _SeparatelyAlpha off, the second alpha is the complement of the first, so the two layers
 * cross-fade. With it on, each alpha follows its own curve.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace PO {
	/// <summary>
	/// Decal에 붙어서 사용
	/// 티어 구분이 명확한 Texture(2색 사용)
	/// FirstTexture에 상관없이 SecondTexture 알파값을 설정해줄 수 있다.
	/// </summary>
	public sealed class Decal_TextureBlending : MonoBehaviour
	{
		[Header("Decal과 함께 사용 (사용 안하면 삭제)", order=0)]
		[Header("이 외의 스크립트와는 사용 금지!", order=1)]
		[Space(10f, order=2)]
		[SerializeField]
		private Projector _Projector = null;		// Decal을 뿌릴 녀석

		[Space(10f, order = 0)]
		[Header("Alpha Setting", order=1)]
		[SerializeField]
		[Tooltip("알파값 0 ~ 1")]
		private AnimationCurve _FirstTextureAlpha = new AnimationCurve();
		[SerializeField]
		[Tooltip("알파값 0 ~ 1")]
		private AnimationCurve _SecondTextureAlpha = new AnimationCurve();
		[Space(10f, order = 0)]
		[Header("알파값 따로 설정은 체크, (α, 1-α)는 체크 해제", order=1)]
		[SerializeField]
		private bool _SeparatelyAlpha = false;

		private float _time = 0;

		// Alpha값 변경
		public void Update()
		{
			_time += Time.deltaTime;

			float fAlpha = _FirstTextureAlpha.Evaluate(_time);
			float sAlpha = _SecondTextureAlpha.Evaluate(_time);

			// 알파값 변경
			Color fCol = _Projector.material.GetColor("_FirstColor");
			Color sCol = _Projector.material.GetColor("_SecondColor");

			fCol.a = fAlpha;

			if (_SeparatelyAlpha)
				sCol.a = sAlpha;
			else
				sCol.a = 1 - fAlpha;

			_Projector.material.SetColor ("_FirstColor", fCol);
			_Projector.material.SetColor ("_SecondColor", sCol);
		}
	}
}
