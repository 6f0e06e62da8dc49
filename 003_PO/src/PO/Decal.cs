using System.Collections.Generic;

using UnityEngine;
using UnityEngine.SceneManagement;

using PO;

namespace PO {
	public class Decal : MonoBehaviour
	{
		[SerializeField]
		private Projector _Projector = null;		// Decal을 뿌릴 녀석
		[SerializeField]
		private float _LifeTime = 0;				// 생명 시간
		private float _elapsedTime = 0;

		/// <summary>
		/// Scale effects multiply against this value, so it must be the unscaled size. It is only
		/// captured from the projector while it is still 0, so SetSize before Awake wins.
		/// </summary>
		private float _startSize = 0;				// System에서 OrthographicSize를 Scale에서 이전 값을 받아올 변수
		// 결과적으로 Scale후의 OrthographicSize이 나오기 때문에 초기값이 0일 경우만 입력받게 세팅

		private Transform _transform;

		private void Awake()
		{
			// A size of exactly 0 counts as "not set", so a decal configured with size 0 keeps
			// picking up the projector's size.
			if (_startSize == 0)
				_startSize = _Projector.orthographicSize;

			_transform = this.transform;
		}

		// 생성 시 값을 넣어줄 함수 ( 위치, 사이즈, 수명 )
		public void SetPosition(Vector3 pos) {
			_transform.position = pos;
		}

		public void SetLocalPosition(Vector3 pos) {
			_transform.localPosition = pos;
		}

		/// <summary>
		/// 사이즈 설정
		/// </summary>
		/// <param name="size">지정해서 넣어주면 하나의 값으로 통합</param>
		public void SetSize( float size ) 
		{
            // Both values are updated so Decal_Scale uses the new size as its base from then on.
            _startSize = size;
            _Projector.orthographicSize = size;
        }

		/// <summary>
		/// 생명 시간 설정
		/// </summary>
		/// <param name="lifeTime">생명 시간(초), 0은 즉시 사라지고 음수는 무한으로 보임</param>
		public void SetLifeTime( float lifeTime ) {
			_LifeTime = lifeTime;
		}

		public void SetParent(Transform parent) {
			_transform.SetParent (parent);
		}

		// 색상 변경
		/// <summary>
		/// 색상 설정(-일 경우 기존 색상)
		/// </summary>
		/// <param name="r">0 ~ 1</param>
		/// <param name="g">0 ~ 1</param>
		/// <param name="b">0 ~ 1</param>
		/// <param name="a">0 ~ 1</param>
		public void SetColor( float r, float g, float b, float a ) {
			// Any negative channel keeps the material's current value; for example SetColor(1, -1,
			// -1, 0.5f) changes only red and alpha.
			if (r < 0)
				r = _Projector.material.color.r;
			if (g < 0)
				g = _Projector.material.color.g;
			if (b < 0)
				b = _Projector.material.color.b;
			if (a < 0)
				a = _Projector.material.color.a;

			_Projector.material.color = new Color(r,g,b,a);
		}

		public void SetMaterial( Material mat ) {
			_Projector.material = mat;
		}

		public Material GetMaterial( ) {
			return _Projector.material;
		}

		public void UpdateElapsedTime( float time ) {
			_elapsedTime += time;


			// A decal whose projector or material is gone queues itself for removal instead of
			// throwing later.
			if (_Projector == null || _Projector.material == null) {
				DecalManager.Instance.Remove(this);
				return;
			}
		}

		// 수명이 남았는지 여부
		public bool GetLife() {
			// Negative life means infinite; 0 ends on the first update because remaining time must
			// be greater than 0.
			if (_LifeTime < 0)
				return true;

			return ( _LifeTime - _elapsedTime > 0 );
		}

		// 초기 Size리턴
		public float GetStartSize() {
			return _startSize;
		}

		public void DecalDestroy() {
			GameObject.Destroy(gameObject);
		}	
	}
}
