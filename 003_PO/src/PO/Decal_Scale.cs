/*
 * Scales the sibling Decal's projector from the size stored on the Decal, multiplying it by a
 * curve sampled over scaled time. Once the curve's last key time is reached, it asks DecalManager
 * to remove the decal.
 */
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.SceneManagement;

namespace PO {
	/// <summary>
	/// Decal에 붙어서 사용 - 스케일
	/// SetSize가 우선순위, 지정된 사이즈에서 밑으로 스케일이 가능
	/// </summary>
	public sealed class Decal_Scale : MonoBehaviour
	{
		[Header("Decal과 함께 사용(사용 안하면 삭제)", order=0)]
		[Space(10f, order=1)]
		private Decal _decal;
		private Projector _Projector;

		[Tooltip("초기값(SetSize로 설정한 값이 우선) X Curve값(0 ~ 1)")]
		[SerializeField]
		private AnimationCurve _Curve = new AnimationCurve();
		private float _time = 0;

		private void Awake() {
			_decal = this.GetComponent<Decal> ();
			_Projector = this.GetComponentInChildren<Projector> ();
		}

		public void Update() {
			_time += Time.deltaTime;

			float sizeRate = _Curve.Evaluate (_time);

			if (_decal == null || _Projector == null)
				return;

			// With a start size of 4 and a curve value of 0.5, the projector size becomes 2.
			_Projector.orthographicSize = _decal.GetStartSize () * sizeRate;

			// Curve 공식상 마지막 Time을 넘어가는 Remove대상
			float lastTime = 0;
			if (_Curve.length > 0 )
				lastTime = _Curve [_Curve.length - 1].time;
			// With no keys, lastTime stays 0, so removal is requested on the first Update. Remove
			// ignores a decal it already queued or no longer lists, so asking again on later
			// frames adds nothing.
			if (_time >= lastTime && DecalManager.Instance != null)
				DecalManager.Instance.Remove( _decal );
		}
	}
}
