/*
 * Holds a BoxCollider whose transform gives a map's center and size, and loads the matching
 * collider prefab from MiniMap/Colliders by scene file name.
 */
using UnityEngine;

namespace PO
{
	public class MapCollider : MonoBehaviour
	{
		public const string GameObjectName = "MapCollider";
	
		[SerializeField]
		BoxCollider				_mapSizeCollider;
		
		void Awake()
		{
			if (_mapSizeCollider == null)
			{
				Logger.error("맵 컬라이더의 맵사이즈 컬라이더가 Null이다.( GameObject : {0} )", gameObject.name);
			}
		}
		
		/// <summary>
		/// Loads "&lt;scene&gt;_Collider" and returns null when the object or its MapCollider
		/// component is missing.
		/// </summary>
		public static MapCollider Create(string sceneFilename)
		{
			MapCollider mapCollider	= null;

			GameObject obj = null;
			
			string					relPath	= "MiniMap/Colliders";
			string					fileName = sceneFilename + "_Collider";
			
			obj			= ResourceManager.Instance.Load( relPath, fileName, false ) as GameObject;

			if(obj==null)
				return null;

			mapCollider = obj.GetComponent< MapCollider >();
			if ( mapCollider == null )
				return null;
				
			
			return mapCollider;
		}
		
		public Vector3 GetCenter()
		{
			if(_mapSizeCollider == null)
				return Vector3.zero;
				
			return _mapSizeCollider.transform.position;
		}
		
		/// <summary>
		/// Size is read from the collider transform's localScale, with Vector3.one when no collider
		/// is set.
		/// </summary>
		public Vector3 GetSize()
		{
			if(_mapSizeCollider == null)
				return Vector3.one;
				
			return _mapSizeCollider.transform.localScale;
		}
	}
}
