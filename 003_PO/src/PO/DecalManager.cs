using System;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.SceneManagement;

using PO;

namespace PO
{
	public class DecalManager : Singleton<DecalManager> {
		private List<Decal> _decalList = new List<Decal> ();
		private List<Decal> _removeList = new List<Decal> ();

		
		/// <summary>
		/// Removals are deferred to this call, so Remove() and RemoveAll() can be called from
		/// inside decal updates without changing the list being iterated.
		/// </summary>
		public void update( float elapsedTime ) {
            // Remove대상이 있으면 지움
            if (_decalList.Count > 0)
            {
                // Iterates backwards so a decal's UpdateElapsedTime can queue itself through
                // Remove without disturbing the loop.
                for (int i = _decalList.Count - 1; i >= 0; --i)
                {
                    _decalList[i].UpdateElapsedTime( elapsedTime);
					if (_decalList[i].GetLife() == false) {
						// Decals found dead here are added without the duplicate check in
						// Remove(), so the destroy loop can see the same decal twice.
						_removeList.Add(_decalList[i]);
					}
				}
			}

			if (_removeList.Count > 0) {
				for (int i = _removeList.Count - 1; i >= 0; --i ) {
					_decalList.Remove(_removeList[i]);
				}

				for (int i = _removeList.Count - 1; i >= 0; --i) {
					// Destroyed decals compare equal to null in Unity, so entries already
					// destroyed elsewhere are skipped.
					if (_removeList [i] != null) {
						_removeList [i].DecalDestroy ();
					}
				}

				_removeList.Clear ();
			}
		}




		/// <summary>
		/// 새로운 데칼을 생성, Projector를 추가 생성하여 완성
		/// LifeTime 세팅 필요(설정 안해주면 무한으로 생성)
		/// Size + LifeTime + Position을 세팅해주면 완성
		/// </summary>
		/// <param name="decal_name">장판(Month_Effect프리팹에서 다양한 장판변경 가능)</param>
		public Decal Create(string decal_name) {
			string path = @"FX/Prefabs/Decal/" + decal_name;
			// Throws if the prefab is missing or has no Decal component.
			Decal dc = (ResourceManager.Instance.Load(path, false) as GameObject).GetComponent<Decal>();

			// 마스크 대응을 위해 머티리얼을 새로 생성
			Material newMat = new Material(dc.GetMaterial());
			// A per-decal material copy keeps mask and color changes from affecting other decals
			// that share the asset.
			dc.SetMaterial(newMat);

			_decalList.Add(dc);

			return dc;
		}

		/// <summary>
		/// 데칼 삭제 시 사용
		/// </summary>
		public void Remove( Decal dc ) {
			// Unknown decals are ignored and duplicate requests are dropped.
			if (_decalList.Contains(dc)) {
				if (_removeList.Contains(dc))
					return;

				_removeList.Add(dc);
			}
		}

		/// <summary>
		/// 모두 제거
		/// </summary>
		public void RemoveAll() {
			if (_decalList.Count > 0) {
				for (int i = _decalList.Count - 1; i >= 0; --i) {
					// Has no duplicate check, so it can queue decals that were already queued.
					_removeList.Add(_decalList[i]);
				}
			}
		}
	}
}
