/*
 * Singleton that owns every live projectile by integer handle. launch takes pooled data from
 * ProjectileContainer, starts a Projectile and wires its destroy back here. update first drops
 * handles queued by destroy and then ticks the rest, so the dictionary is never changed while it
 * is being enumerated.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
	public class ProjectileLauncher : Singleton<ProjectileLauncher>
	{
		/// <summary>
		/// Next handle to hand out; it starts at 0 and rises by one per successful launch.
		/// </summary>
		int LASTEST_HANDLE = 0;

		List<int> _reserved_remove_handles = new List<int>();
		Dictionary<int, Projectile> _projectiles = new Dictionary<int, Projectile>();
		
		public void update( float elapsed_time )
		{	
			for( int i = 0; i < _reserved_remove_handles.Count; ++ i )
			{
				_projectiles.Remove( _reserved_remove_handles[ i ] );
			}
			_reserved_remove_handles.Clear();

			var enumerator = _projectiles.GetEnumerator();
			while( enumerator.MoveNext() )
			{
				enumerator.Current.Value.update( elapsed_time );
			}
		}

		public void clear()
		{
			// Ends every projectile at once, returning its data to the container, then empties the
			// dictionary.
			var enumerator = _projectiles.GetEnumerator();
			while (enumerator.MoveNext())
			{
				destroy( enumerator.Current.Value );
				enumerator.Current.Value.destroyImmediate();
			}
			_projectiles.Clear();

			update( 0 );	// 풀링 보관된 객체들을 리턴시킨다.
		}

		public Projectile launch( string prefab_name, Vector3 first_check_point, Vector3 start, Vector3 start_direction, Vector3 target_pos, GameObject target_go, UnitRef target_unit, UnitRef ignore_unit, PParam3.PParamData_One.FactionRelationType ignoreRelationType, Projectile.CollisionCallback collision_callback, FXHelper.eFxLodLevel forceLODLevel = FXHelper.eFxLodLevel.None )
		{
			// 프리팹 생성
			ProjectileData data = HideSingletonMB<ProjectileContainer>.Instance.GetProjectileData(prefab_name, ignore_unit, forceLODLevel);
			// A null from the container means nothing was launched and no handle is used.
			if( data == null )
				return null;

			data.gameObject.SetActive( true );
			
			// projectile 생성
			Projectile projectile = new Projectile( LASTEST_HANDLE );
			projectile.launch( data, first_check_point, start, start_direction, target_pos, target_go, target_unit, ignore_unit, ignoreRelationType );
			projectile.OnDestroy = new Projectile.DestroyCallback( destroy );
			projectile.OnCollision = collision_callback;
			_projectiles.Add( projectile.Handle, projectile );
			LASTEST_HANDLE ++;

			return projectile;
		}

		public void destroy( Projectile projectile )
		{
			destroy( projectile.Handle );
		}

		public void destroy( int handle )
		{
			// Only queues the handle. The entry is removed at the start of the next update.
			_reserved_remove_handles.Add( handle );
		}
	}
}
