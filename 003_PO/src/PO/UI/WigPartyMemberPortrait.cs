/*
 * Keeps a single grid of party-member portraits. A template prefab is loaded once and kept
 * inactive under this widget, then cloned per portrait. Each clone is registered in a list that
 * GetMemberPortrait searches by HeroIdx and DestroyAll empties.
 */
using PO;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
	public class WigPartyMemberPortrait : Widget
	{
		[SerializeField]
		UIGrid _grid;
		
		List<PartyMemberPortrait> _partyMemberList = new List<PartyMemberPortrait>();

		private GameObject				_prefab;

		public WigPartyMemberPortrait():base(PO.UpdateType.None){}

		protected override void Awake()
		{
			base.Awake();
		}
		
		/// <summary>
		/// Returns a fresh, active portrait that is already laid out in the grid; the caller fills
		/// in its hero data, so GetMemberPortrait finds it only after that.
		/// </summary>
		public PartyMemberPortrait CreateMemberPortrait()
		{		
			if (_prefab == null)
			{
				_prefab = SingletonMB<ResourceManager>.Instance.Load("UI/Prefabs/Component/UIPrefab_PartyMemberPortrait") as GameObject;
				
				_prefab.transform.parent = this.transform;
				_prefab.SetActive(false);
			}
			
			GameObject obj = GameObject.Instantiate(_prefab) as GameObject;
			obj.SetActive(true);
			obj.transform.parent = _grid.transform;
			obj.transform.localScale = Vector3.one;
			obj.transform.localPosition = Vector3.zero;
			
			PartyMemberPortrait portrait = obj.GetComponent<PartyMemberPortrait>();
			_partyMemberList.Add(portrait);
			_grid.Reposition();
			
			return portrait;
		}
		
		public PartyMemberPortrait GetMemberPortrait(long heroIdx)
		{		
			return _partyMemberList.Find(v=> v.HeroIdx == heroIdx);
		}
		
		/// <summary>
		/// Destroys every portrait immediately, then clears the list and re-lays out the now empty
		/// grid.
		/// </summary>
		public void DestroyAll()
		{			
			for (int i = 0 ; i < _partyMemberList.Count ; ++i)
			{				
				GameObject.DestroyImmediate(_partyMemberList[i].gameObject);
			}

			_partyMemberList.Clear();		
			_grid.Reposition();
		}	
	}
}
