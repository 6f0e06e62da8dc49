/*
 * Drives a projector material's _Color from animation curves sampled against scaled time counted
 * from the first Update. Alpha and RGB are switched on and off separately. A channel that is
 * switched off keeps the value already in the material, so the curves override only the enabled
 * channels.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace PO {
	/// <summary>
	/// Decal에 붙어서 사용 
	/// ColorChanger : 데칼의 Alpha값 혹은 Color 변경을 커브로 만들어 변경
	/// </summary>
	public sealed class Decal_ColorChanger : MonoBehaviour
	{
		[Header("Decal과 함께 사용(사용 안하면 삭제)", order = 0)]
		[Space(10f, order = 1)]
		[SerializeField]
		private Projector _Projector = null;		// Decal을 뿌릴 녀석

		[Space(10f, order = 0)]
		[Header("Alpha Setting", order = 1)]
		[SerializeField]
		[Tooltip("Alpha 변경 시 체크\n체크 해제 시 Alpha Setting 무시")]
		private bool _UseAlpha = true;
		[SerializeField]
		[Tooltip("해당 시간의 알파값 입력\n0 ~ 1")]
		private AnimationCurve _AlphaCurve = new AnimationCurve();

		[Space(10f, order = 0)]
		[Header("Color Setting", order = 1)]
		[SerializeField]
		[Tooltip("Color 변경 시 체크\n체크 해제 시 Color Setting 무시")]
		private bool _UseColor = true;
		[SerializeField]
		[Tooltip("해당시간의 Red값 입력\n0 ~ 1")]
		private AnimationCurve _RedCurve = new AnimationCurve();
		[SerializeField]
		[Tooltip("해당시간의 Green값 입력\n0 ~ 1")]
		private AnimationCurve _GreenCurve = new AnimationCurve();
		[SerializeField]
		[Tooltip("해당시간의 Blue값 입력\n0 ~ 1")]
		private AnimationCurve _BlueCurve = new AnimationCurve();

		private float _time = 0;

		public void Update()
		{
			// Scaled deltaTime means that setting Time.timeScale to 0 freezes the colour
			// animation.
			_time += Time.deltaTime;

			// All four curves are sampled every frame, even when a toggle is off. An empty
			// AnimationCurve evaluates to 0, so an enabled channel with no keys drives that
			// channel to 0.
			float alpha = _AlphaCurve.Evaluate(_time);
			float r = _RedCurve.Evaluate(_time);
			float g = _GreenCurve.Evaluate(_time);
			float b = _BlueCurve.Evaluate(_time);

			// 에러 처리
			if (_Projector.material == null) {
				return;
			}

			// 색상 변경
			Color col = _Projector.material.GetColor("_Color");
			if (_UseAlpha)
				col.a = alpha;
			if(_UseColor) {
				col.r = r;
				col.g = g;
				col.b = b;
			}
			_Projector.material.SetColor("_Color", col);
		}
	}
}
