/*
 * Spins this object about its local Y axis each frame by the curve value at the current time
 * multiplied by _RotateSpeed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace PO {
	/// <summary>
	/// Decal에 붙어서 사용 - 회전
	/// </summary>
	public sealed class Decal_Rotation : MonoBehaviour
	{
		[Header("Decal과 함께 사용(사용 안하면 삭제)", order = 0)]
		[Space(10f, order=1)]
		[SerializeField]
		private AnimationCurve _Curve = new AnimationCurve();
		[Tooltip("기본 1\nCurve에서 할 수 있으므로 굳이 사용하지 않아도 됨\n회전을 퐉퐉 하고 싶을 때 값을 높게 줌")]
		[SerializeField]
		private float _RotateSpeed = 1;
		private float _time = 0f;

		public void Update() {
			_time += Time.deltaTime;

			float rotValue = _Curve.Evaluate(_time);

			// Rotate adds degrees once per frame with no deltaTime factor. A curve value of 2 with
			// speed 1 at 60 frames per second gives 120 degrees per second.
			this.transform.Rotate(Vector3.up * rotValue * _RotateSpeed);
		}
	}
}
