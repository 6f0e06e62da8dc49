/*
 * Owns the UnitNameTagIcon objects, one per unit tag index, cloned from a prefab loaded on first
 * use and parented under this NGUI panel. Add creates and registers an icon and lateUpdate
 * forwards each frame to every icon. ShowAll and HideAll only flip each icon's forced-hide flag,
 * and ClearAll or RemoveNameTagIcon destroy icons.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
	/// <summary>
	/// 유닛 이름표 아이콘을 관리하는 매니저
	/// </summary>
	public class UnitNameTagIconManager : MonoBehaviour
	{
		private GameObject _nameTagIconPrefab = null;

		private Dictionary<int, UnitNameTagIcon> _tagIconTable = new Dictionary<int, UnitNameTagIcon>();

		void Awake()
		{
			// Putting this object on the NGUI_UI layer and making sure a UIPanel exists lets the
			// icons parented here be drawn.
			NGUITools.SetLayer( this.gameObject, LayerMask.NameToLayer( "NGUI_UI" ) );
			this.gameObject.GetOrAddComponent<UIPanel>();
		}

		public void lateUpdate( float elapsed_time )
		{
			foreach ( KeyValuePair<int, UnitNameTagIcon> pair in _tagIconTable )
			{
				pair.Value.lateUpdate( elapsed_time );
			}
		}

		public void Add( UnitRef unit )
		{
			if ( !Ref.check( unit ) )
			{
				return;
			}

			// The index comes from GenerateUnitTagIDX, and Dictionary.Add below throws
			// ArgumentException if that index is already registered.
			var unitTagIdx = unit.get().GenerateUnitTagIDX();

			if ( this._nameTagIconPrefab == null )
			{
				this._nameTagIconPrefab = SingletonMB<ResourceManager>.Instance.Load( "UI/Prefabs/Component", "UIPrefab_UnitNameTagIcon", true ) as GameObject;

				this._nameTagIconPrefab.transform.parent = this.transform;
				this._nameTagIconPrefab.SetActive( false );
			}

			var icon = GameObject.Instantiate( this._nameTagIconPrefab ) as GameObject;
			icon.SetActive( true );
			icon.transform.SetParent( this.transform );
			icon.transform.localScale = Vector3.one;

			var nti = icon.GetComponent<UnitNameTagIcon>();
			// Init receives whether this unit is the account's current unit and looks up the
			// UnitTag by this index; if UnitTagManager has none, the icon turns itself off on its
			// first lateUpdate.
			nti.Init( unit.get().UnitIdx == Singleton<Account>.Instance.CurrentUnitIdx, unitTagIdx );
			this._tagIconTable.Add( unitTagIdx, nti );

			// Units that show no tag keep a registered but inactive icon.
			if ( !unit.get().IsShowUnitTag() )
			{
				nti.gameObject.SetActive( false );
			}
		}

		/// <summary>
		/// While a cutscene is playing this does nothing unless forceShowInCutScene is true;
		/// HideAll has no such check.
		/// </summary>
		public void ShowAll( bool forceShowInCutScene = false )
		{
			if ( SingletonMB<World>.Instance != null )
			{
				CinemaDirector.CutsceneManager cutScnManager = SingletonMB<World>.Instance.CutsceneManager;

				if ( cutScnManager != null && cutScnManager.IsPlayingCutScene() && forceShowInCutScene == false )
				{
					return;
				}
			}

			foreach ( KeyValuePair<int, UnitNameTagIcon> pair in _tagIconTable )
			{
				pair.Value.Show();
			}
		}

		public void HideAll()
		{
			foreach ( KeyValuePair<int, UnitNameTagIcon> pair in _tagIconTable )
			{
				pair.Value.Hide();
			}
		}

		public void ClearAll()
		{
			// Every object is destroyed first and the table is cleared only after the loop, so the
			// dictionary is not changed while it is being enumerated.
			foreach ( var current in this._tagIconTable )
			{
				GameObject.Destroy( current.Value.gameObject );
			}

			this._tagIconTable.Clear();
		}

		public UnitNameTagIcon GetNameTagIcon( int tagIdx )
		{
			UnitNameTagIcon icon = null;
			this._tagIconTable.TryGetValue( tagIdx, out icon );

			return icon;
		}

		public void RemoveNameTagIcon( int tagIdx )
		{
			UnitNameTagIcon icon;

			// An unregistered index is ignored; otherwise the entry is removed before its object
			// is destroyed.
			if ( this._tagIconTable.TryGetValue( tagIdx, out icon ) )
			{
				this._tagIconTable.Remove( tagIdx );

				GameObject.Destroy( icon.gameObject );
			}
		}
	}
}
