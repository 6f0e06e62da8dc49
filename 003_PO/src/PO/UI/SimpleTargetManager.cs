/*
 * Keeps a fixed pool of 20 SimpleTarget HP bars, built in Awake from one prefab, and routes hit
 * reports to them by unit index. SetSimpleTarget drops reports for the player's own hero, during
 * PVP modes or a cutscene, for HP_Amount monsters and for units whose HP animation is cleared.
 * Otherwise it reuses the bar already showing that unit, else an inactive bar, else the bar with
 * the largest Time. lateUpdate drives every bound bar and clears any that has gone 3 seconds
 * without a new hit. Clear and Show set the hide flag on every bar.
 */
using UnityEngine;
using System.Collections.Generic;
using PO;
using System;
using static PParam3.PParamData_One;

namespace PO.UI
{
	public class SimpleTargetManager : MonoBehaviour
	{

		/// <summary>
		/// Filled once in Awake to SIMPLETARGET_MAX entries and never grown or shrunk.
		/// </summary>
		List<SimpleTarget> _simpleTargetList = new List<SimpleTarget>();
		GameObject _simpleTargetPrefab;

		readonly string PrefabName = "UI/Prefabs/UIPrefab_SimpleTarget";
		/// <summary>
		/// Seconds, compared against SimpleTarget.Time, which resets on each hit.
		/// </summary>
		readonly int VALIDITY_TIME = 3;
		const int SIMPLETARGET_MAX = 20;

		private void Awake()
		{
			// Puts the manager on the NGUI_UI layer and gives it a UIPanel so the child bars are
			// drawn by NGUI.
			NGUITools.SetLayer(gameObject, LayerMask.NameToLayer("NGUI_UI"));
			gameObject.GetOrAddComponent<UIPanel>();

			for (int i = 0; i < SIMPLETARGET_MAX; i++)
				_simpleTargetList.Add(CreateFunc());
		}

		public void lateUpdate(float elapsed_time)
		{
			for (int i = 0; i < _simpleTargetList.Count; i++)
			{
				// Free slots have UnitIdx 0 and are skipped.
				if (_simpleTargetList[i].UnitIdx == 0)
					continue;

				_simpleTargetList[i].lateUpdate(elapsed_time);

                // Checked after the bar's own lateUpdate, e.g. Time 2.9 plus a 0.15 frame gives
                // 3.05 and clears the bar.
                if (_simpleTargetList[i].Time >= VALIDITY_TIME)
					_simpleTargetList[i].Clear();
			}
		}

		public void SetSimpleTarget(UnitRef unit, int damage)
        {
            if (!Ref.check(unit))
                return;

			// The player's own hero never gets a bar.
			if (SingletonMB<World>.Instance.isMyHero(unit))
				return;

			if (SingletonMB<World>.Instance.getCurrentGameModeType() == GameMode.Type.PVP_Single || SingletonMB<World>.Instance.getCurrentGameModeType() == GameMode.Type.PVP_Multi)
				return;

			CinemaDirector.CutsceneManager mgr = SingletonMB<World>.Instance.CutsceneManager;

			if (mgr != null)
			{
				if (mgr.IsPlayingCutScene())
					return;
			}

			Unit targetUnit = unit.get();
			if (targetUnit.getType() == UnitType.Monster)
			{
				// Monsters of type HP_Amount are excluded.
				if (unit.asMonster().get().getMonsterData().Type == (int)MonsterType.HP_Amount)
					return;
			}

            if (targetUnit.IsHpAnimationCleared())            
                return;

			// 각 타겟은 unitidx로 구분한다.
            // 이미 같은 것이 있다면 현재 넘어온 것을 재활용한다.
            // 이미 다른 곳에서 갱신된 타겟이라면 무시한다.
			SimpleTarget st = _simpleTargetList.Find(v => v.UnitIdx == targetUnit.UnitIdx);

			if (st != null)
            {
                // A unit removed from targeting loses its existing bar instead of being updated.
                if(targetUnit.isRemovedTargeting())
                {
                    st.Clear();
                    return;
                }

                st.UpdateTarget(targetUnit.UnitIdx, targetUnit.getHP(), targetUnit.getMaxHP(), damage);
				return;
            }

            if(targetUnit.isRemovedTargeting())
                return;
			
            // 만약 타겟이 꽉차서 갱신할 수 없다면, 현재 재생되고 있는 타겟중 가장 오래된 것을 재활용한다.
            // 그중에서 가장 비활성화 되어있는 것을 찾는다.
            st = _simpleTargetList.Find(v => !v.gameObject.activeSelf);

			// Every slot is in use, so the slot with the largest Time is taken; ties keep the
			// lower index because the comparison is strict.
			if (st == null)
			{
				st = _simpleTargetList[0];
				for (int i = 1; i < _simpleTargetList.Count; i++)
				{
					if (st.Time < _simpleTargetList[i].Time)
						st = _simpleTargetList[i];
				}
			}

            // 대체됐으니 초기화해서 다시 사용한다.
			st.Init(unit);
            st.UpdateTarget(targetUnit.UnitIdx, targetUnit.getHP(), targetUnit.getMaxHP(), damage);
		}

		public bool HasTarget(int unitIdx)
		{
			return _simpleTargetList.Find(v => v.UnitIdx == unitIdx) != null;
		}

		public void Delete(int unitIdx)
		{
            SimpleTarget st = _simpleTargetList.Find(v => v.UnitIdx == unitIdx);
			if (st != null)
                st.Clear();
		}

		/// <summary>
		/// With hide true, every bar is cleared and keeps clearing itself on each update until Show
		/// resets the flag.
		/// </summary>
		public void Clear(bool hide = false)
		{
			for (int i = 0; i < _simpleTargetList.Count; i++)
			{
				_simpleTargetList[i].Active(hide);
				_simpleTargetList[i].Clear();
			}
		}

		public void Show()
		{
			for (int i = 0; i < _simpleTargetList.Count; i++)
				_simpleTargetList[i].Active(false);
		}

		SimpleTarget CreateFunc()
		{
			// The prefab is loaded lazily on the first call, parented under the manager and
			// deactivated so it stays an inert template.
			if (_simpleTargetPrefab == null)
			{
				_simpleTargetPrefab = SingletonMB<ResourceManager>.Instance.Load(PrefabName, true) as GameObject;
				_simpleTargetPrefab.transform.parent = transform;
				_simpleTargetPrefab.name = "SimpleTarget_Prefab";
				_simpleTargetPrefab.SetActive(false);
			}

			// Each copy starts inactive at the manager's origin with unit scale, and the prefab
			// must carry a SimpleTarget component.
			GameObject copy = GameObject.Instantiate(_simpleTargetPrefab) as GameObject;
			copy.name = "SimpleTarget";
			copy.transform.parent = transform;
			copy.transform.localScale = Vector3.one;
			copy.transform.localPosition = Vector3.zero;
			copy.SetActive(false);
			return copy.GetComponent<SimpleTarget>();
		}
	}
}
