/*
 * Indexes a model's bones so other code can find a bone object by name or by DummyBoneType and
 * read its world position. collect fills the maps from the two Inspector lists, collectWeapon and
 * changeBoneObj add bones from a transform hierarchy, and removeBone drops entries. cachingBone
 * copies already indexed bones into a separate map by name. Name lookups go through
 * string.GetHashCode into _bonesHash, and a missing bone comes back as null or Vector3.zero.
 */
using System.Collections.Generic;
using UnityEngine;


namespace PO
{
	/// <summary>
	/// GGData 와 mPlaying 에서 공유하여 사용하는 더미 본 오브젝트입니다.
	/// </summary>
	public class DummyBoneCollection : MonoBehaviour
	{
		[SerializeField]
		public List<GameObject> _boneList					= new List<GameObject>();
		[SerializeField]
		public List<DummyBone> _dummyBoneList				= new List<DummyBone>();
		
		/// <summary>
		/// The first object registered for each type wins; later objects with the same type are
		/// ignored until that entry is removed.
		/// </summary>
		private Dictionary<DummyBone.DummyBoneType, GameObject> _dummy_bones = new Dictionary<DummyBone.DummyBoneType, GameObject>(Comparer.DummyBoneTypeComparer.Instance);
		private Dictionary<string, GameObject> _bones		= new Dictionary<string, GameObject>();
		private Dictionary<string, GameObject> _cached_bones = new Dictionary<string, GameObject>();
		/// <summary>
		/// getBone reads only this map, so two names with the same hash share one slot. Hash values
		/// are meaningful only within the running process.
		/// </summary>
		private Dictionary<int, GameObject> _bonesHash	 = new Dictionary<int, GameObject>();

		public string ParentUnitName { get; set; }

		#region Collect
		/// <summary>
		/// Base All Bones. - It is for Boss & Pet
		/// </summary>
		/// <param name="model_go"></param>
		public void collect(GameObject model_go)
		{
			string boneName;
			int boneNameHash;

			for (int i = 0; i < _dummyBoneList.Count; ++i)
			{
				if (_dummyBoneList[i] == null)
				{
					Logger.error("DummyBoneCollection dummyBoneList null인 더미본이 있다. Bone Collect 버튼을 다시 눌러야함!! {0}", model_go.gameObject.name);
					continue;
				}

				if (!_dummy_bones.ContainsKey(_dummyBoneList[i].Type))
					_dummy_bones.Add(_dummyBoneList[i].Type, _dummyBoneList[i].gameObject);
			}

			for (int i = 0; i < _boneList.Count; ++i)
			{
				if (_boneList[i] == null)
				{
					Logger.error("DummyBoneCollection boneList가 null 이다. Bone Collect 버튼을 안 누른것 같다!! {0}", model_go.gameObject.name);
					continue;
				}

				boneName = _boneList[i].name;
				boneNameHash = boneName.GetHashCode();

				// Dictionary.Add throws ArgumentException when the key already exists, so a second
				// collect call, or two listed bones with the same name, stops the loop at that
				// point.
				_bones.Add(boneName, _boneList[i]);
				_bonesHash.Add(boneNameHash, _boneList[i]);
			}
		}

		// 무기에 달려있는 본 리컬렉션
		public void collectWeapon(GameObject model_go, Hero.WeaponHandType hand_type)
		{
			// GetComponentsInChildren includes model_go itself and skips inactive children. A bone
			// is kept only when it has no Renderer, carries a DummyWeaponBone whose weaponType
			// equals hand_type, and its name is not already indexed.
			Transform[] bone_trans = model_go.GetComponentsInChildren<Transform>();

			// 랜더러가 달려있지 않고 weaponType과 일치하는 본만 녀석을 저장한다.
			for (int i = 0; i < bone_trans.Length; ++i)
			{
				var renderer = bone_trans[i].gameObject.GetComponent<Renderer>();
				if (renderer != null)
					continue;

				var dummyWeaponBone = bone_trans[i].gameObject.GetComponent<DummyWeaponBone>();
				if (dummyWeaponBone == null)
					continue;
				if (hand_type != dummyWeaponBone.weaponType)
					continue;

				if (_bones.ContainsKey(bone_trans[i].name))
					continue;

				_bones.Add(bone_trans[i].name, bone_trans[i].gameObject);
				if (!_bonesHash.ContainsKey(bone_trans[i].name.GetHashCode()))
					_bonesHash.Add(bone_trans[i].name.GetHashCode(), bone_trans[i].gameObject);
			}
		}
		#endregion

		#region Get Common Bone Set 
		public void cachingBone(params string[] bone_names)
		{
			// Each name is resolved through getBone. Names that are not indexed, or already
			// cached, are skipped, so the first object cached for a name is kept.
			for (int i = 0; i < bone_names.Length; i++)
			{
				var dummy_bone = getBone(bone_names[i]);
				if (dummy_bone == null)
					continue;

				if (_cached_bones.ContainsKey(bone_names[i]) == true)
					continue;
				
				_cached_bones.Add(bone_names[i], dummy_bone);
			}
		}
		
		/// <summary>
		/// 모델 변경시 BoneObj 의 변경 처리
		/// </summary>
		/// <param name="newBoneObj"></param>
		public void changeBoneObj(GameObject oldBoneObj, GameObject newBoneObj)
		{
			// Old entries are removed before new ones are added, because adding skips any name,
			// hash or type still present.
			if (oldBoneObj != null)
				removeBone(oldBoneObj);

			if (newBoneObj != null)
			{
				DummyBone[] dummyBone = newBoneObj.GetComponentsInChildren<DummyBone>();
				for (int i = 0; i < dummyBone.Length; ++i)
				{
					if (!_dummy_bones.ContainsKey(dummyBone[i].Type))
						_dummy_bones.Add(dummyBone[i].Type, dummyBone[i].gameObject);
				}

				Transform[] bone_trans = newBoneObj.GetComponentsInChildren<Transform>();
				for (int i = 0; i < bone_trans.Length; ++i)
				{
					if (bone_trans[i].gameObject.GetComponent<Renderer>() != null)
						continue;

					if (!_bones.ContainsKey(bone_trans[i].name))
						_bones.Add(bone_trans[i].name, bone_trans[i].gameObject);

					var hash = bone_trans[i].name.GetHashCode();
					if (!_bonesHash.ContainsKey(hash))
						_bonesHash.Add(hash, bone_trans[i].gameObject);
				}
			}
		}

		/// <summary>
		/// 해당 이름의 본 오브젝트를 반환합니다.
		/// </summary>
		/// <param name="bone_name"></param>
		/// <returns></returns>
		public GameObject getBone(string bone_name)
		{
			return getBone(bone_name.GetHashCode());
		}

		public GameObject getBone(int bone_name_hash)
		{
			GameObject boneGo = null;
			if (_bonesHash.TryGetValue(bone_name_hash, out boneGo))
			{
				return boneGo;
			}

			return null;
		}

		public GameObject getCachedBone(string bone_name)
		{
			GameObject cachedBoneGo = null;
			if (_cached_bones.TryGetValue(bone_name, out cachedBoneGo))
				return cachedBoneGo;

			return null;
		}

		/// <summary>
		/// 본 오브젝트를 저장하던 것을 제거합니다.
		/// </summary>
		/// <param name="boneObj"></param>
		public void removeBone(GameObject boneObj)
		{
			// Dummy Bone 제거
			DummyBone[] dummyBone = boneObj.GetComponentsInChildren<DummyBone>();
			// Removal works by type, name and hash rather than by object, so an entry that came
			// from another object with the same name or type is removed too. _cached_bones is left
			// unchanged.
			for (int i = 0; i < dummyBone.Length; ++i)
			{
				if (_dummy_bones.ContainsKey(dummyBone[i].Type))
					_dummy_bones.Remove(dummyBone[i].Type);
			}

			// Common Bone 제거
			Transform[] bone_trans = boneObj.GetComponentsInChildren<Transform>();
			for (int i = 0; i < bone_trans.Length; ++i)
			{
				var renderer = bone_trans[i].gameObject.GetComponent<Renderer>();
				if (renderer != null)
					continue;

				if (_bones.ContainsKey(bone_trans[i].name))
					_bones.Remove(bone_trans[i].name);

				var hash = bone_trans[i].name.GetHashCode();
				if (_bonesHash.ContainsKey(hash))
					_bonesHash.Remove(hash);
			}
			return;
		}
		#endregion

		#region Get Bone Position
		public Vector3 getBonePosition(string bone_name)
		{
			GameObject boneObj = getBone(bone_name);
			if (boneObj != null)
			{
				return boneObj.transform.position;
			}
			// An unknown name returns Vector3.zero, which looks the same as a bone at the world
			// origin.
			return Vector3.zero;
		}

		public Vector3 getCachedBonePosition(string bone_name)
		{
			var bone_go = getCachedBone(bone_name);
			if (bone_go != null)
				return bone_go.transform.position;

			return Vector3.zero;
		}

		public Vector3 getDummyPosition(DummyBone.DummyBoneType bone_type)
		{
			GameObject dummyBone;
			if (_dummy_bones.TryGetValue(bone_type, out dummyBone))
			{
				return dummyBone.transform.position;
			}

			return Vector3.zero;
		}

		public GameObject getDummy(DummyBone.DummyBoneType bone_type)
		{
			GameObject dummyBone;
			if (_dummy_bones.TryGetValue(bone_type, out dummyBone))
				return dummyBone;

			return null;
		}
		#endregion
	}
}
