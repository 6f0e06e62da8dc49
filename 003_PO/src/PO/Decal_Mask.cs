/*
 * Animates a _Move vector on the projector material from two curves, offsetting the mask from its
 * start position along X and Y. Time is unscaled, so the motion keeps running when Time.timeScale
 * is 0. The z and w components are read back and written unchanged, and an axis whose toggle is
 * off keeps its current value.
 */
using System;

using UnityEngine;
using UnityEngine.SceneManagement;

namespace PO {
	/// <summary>
	/// Decal에 붙여서 사용, Mask기능 (레이저)
	/// IndexSystem에서 Stencil Buffer + Mask System 가동에 필요한 Shader Value 세팅
	/// Decal에 머티리얼을 복사시켜주고 세팅해야함
	/// </summary>
	public sealed class Decal_Mask : MonoBehaviour
	{
		[Header("Decal과 함께 사용(사용 안하면 삭제)", order = 0)]
		[Space(10f, order=1)]
		[SerializeField]
		private Projector _Porjector = null;		// Decal을 뿌릴 녀석

		[Space(10f, order=0)]
		[Header("Direction X Setting", order=1)]
		[SerializeField]
		[Tooltip("X축 이동을 사용할 때 체크\n체크 해제 시 Curve값 무시")]
		private bool _UseX = true;
		[Tooltip("처음 위치에서 X축으로 이동하는 거리")]
		[SerializeField]
		private AnimationCurve _DirectionX = new AnimationCurve();


		[Space(10f, order=0)]
		[Header("Direction Y Setting", order=1)]
		[SerializeField]
		[Tooltip("Y축 이동을 사용할 때 체크\n체크 해제 시 Curve값 무시")]
		private bool _UseY = true;
		[Tooltip("처음 위치에서 Y축으로 이동하는 거리")]
		[SerializeField]
		private AnimationCurve _DirectionY = new AnimationCurve();

		private float _time = 0;

		public void Update()
		{
			_time += Time.unscaledDeltaTime;

			float x = _DirectionX.Evaluate(_time);
			float y = _DirectionY.Evaluate(_time);

			Vector4 vec = _Porjector.material.GetVector("_Move");
			if (_UseX) vec.x = x;
			if (_UseY) vec.y = y;

			// The vector is written every frame even when both toggles are off, in which case it
			// simply rewrites the value it read.
			_Porjector.material.SetVector("_Move", vec);
		}
	}
}
