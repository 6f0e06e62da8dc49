/*
 * A singleton that owns the spawned NPC list and picks which NPC the main hero is focused on. Each
 * update turns the focused NPC toward either a forced target transform or the hero. Every
 * Config.NpcSearchRepeatTime seconds it reruns focus selection: a valid TriggerNpc wins, otherwise
 * the closest shown NPC inside its own interaction radius. A focus change notifies Logic.NPC and
 * NpcChangedCallback and turns the previous NPC back to its origin. Init must supply the hero
 * before update does anything, and SpawnNpc's load callback finishes the layer and quest-mark
 * setup once the model exists.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PParam3;

using PO.UI;

namespace PO
{
	public class NpcManager : Singleton<NpcManager>
	{
		public NpcRef FocusedNpc { get; private set; }
		/// <summary>
		/// Set from outside and read only by CheckingFocusNpc; while valid, it overrides the
		/// distance search.
		/// </summary>
		public NpcRef TriggerNpc { private get; set; }
        public Action NpcChangedCallback { get; set; }

        private UnitRef _mainHero = null;

        /// <summary>
        /// Old and new focus are compared on each check to detect a change.
        /// </summary>
        private NpcRef _oldFocusedNpc = NpcRef.Null;
        private NpcRef _newFocusedNpc = NpcRef.Null;
        /// <summary>
        /// Only whether this reference is valid is checked; the NPC turned during forced rotation
        /// is the currently focused one.
        /// </summary>
        private NpcRef _forceRotationNpc = NpcRef.Null;
		private Transform _forceRotationTransform = null;
		/// <summary>
		/// Records that forced rotation ran last frame, so the first frame after it ends snaps
		/// toward the hero instead of turning gradually.
		/// </summary>
		private bool _usingForceRotation = false;

		/// <summary>
		/// Time accumulated since the last focus search.
		/// </summary>
		float _check_timer = 0.0f;

		private List<NpcRef> _npcList = new List<NpcRef>();

		public void Init(HeroRef mainHero)
		{
			this._mainHero = mainHero.asUnit();
		}

		public void ClearAll()
		{
			_npcList.Clear();
			this._mainHero = null;
			this._oldFocusedNpc = NpcRef.Null;
			this._newFocusedNpc = NpcRef.Null;
			this._forceRotationNpc = NpcRef.Null;
			this._forceRotationTransform = null;
			this._usingForceRotation = false;
			this._check_timer = 0.0f;
		}

		public void update(float elapsed_time)
		{
            // Until Init supplies a valid hero, update does nothing: no rotation and no search.
            if (Ref.check(_mainHero) == false)
                return;

            if (Ref.check(_forceRotationNpc) == true)
            {
                _RotateToTarget(_newFocusedNpc, _forceRotationTransform, true);
                _usingForceRotation = true;
            }
            else
            {
                _RotateToTarget(_newFocusedNpc, _mainHero, _usingForceRotation);
                _usingForceRotation = false;
            }

			this._check_timer += elapsed_time;
			// With a repeat time of 0.5, frames adding up past 0.5 trigger one search and the
			// timer restarts at 0, discarding any overshoot.
			if( this._check_timer > Config.NpcSearchRepeatTime )
			{
				this._check_timer = 0f;
				this.CheckingFocusNpc();
			}
		}

		public void CheckingFocusNpc()
		{
            // A valid TriggerNpc takes priority over the closest NPC regardless of distance.
            if (Ref.check(TriggerNpc) == true)
            {
                _newFocusedNpc = TriggerNpc;
            }
            else
            {
                _newFocusedNpc = this._FindClosestNpc();
            }

            

            if (false == Ref.check(_oldFocusedNpc) && false == Ref.check(_newFocusedNpc))
            {
                FocusedNpc = NpcRef.Null;
                PO.Logic.NPC.NpcFocusOnHero(NpcRef.Null);

                if (NpcChangedCallback != null)
                {
                    NpcChangedCallback();
                }
            }
            
            // Focus Effect 설정
            if ( false == Ref.check(_oldFocusedNpc) || !_oldFocusedNpc.Equals(_newFocusedNpc) )
			{
                FocusedNpc = _newFocusedNpc;
                PO.Logic.NPC.NpcFocusOnHero(_newFocusedNpc);

                if (NpcChangedCallback != null)
                {
                    NpcChangedCallback();
                }

                RotatoToOrigin(_oldFocusedNpc);
			}
            // Kept for the next comparison, even when it is null.
            _oldFocusedNpc = _newFocusedNpc;
		}

		/// <summary>
		/// Hero와 가장 가까운 NPC를 찾아 반환.
		/// 만약 범위 안에 들어 있는 Npc가 없다면 null를 반환
		/// </summary>
		/// <returns></returns>
		private NpcRef _FindClosestNpc()
		{

			// Stays null, not NpcRef.Null, when no NPC is in range.
			NpcRef closestNpc = null;
			// Starts at int.MaxValue (as a float) so the first in-range candidate always wins.
			float shortestDistance = int.MaxValue;

			for (int i = 0; i < _npcList.Count; ++i)
			{
				NpcRef npc = this._npcList[i];

                if (Ref.check(npc) == false)
                    continue;

                if (npc.get().IsShow() == false)
                    continue;

                // Squared horizontal distances avoid square roots: a hero 3 units away from an NPC
                // with radius 4 gives 9, which is within 16 and passes.
                float dist = Vector3.SqrMagnitude(npc.get().getPosition2D() - _mainHero.get().getPosition2D());

				if (dist > npc.get().GetInteractionRadius() * npc.get().GetInteractionRadius())
					continue;

				// Equal distances do not skip, so on a tie the later NPC in the list wins.
				if (dist > shortestDistance)
					continue;

				closestNpc = npc;
				shortestDistance = dist;
			}

			return closestNpc;
		}

		// ====================================================================
		#region Npc Control

		public NpcRef SpawnNpc(string tag, PParamData_One._ID_Npc pparamId, Vector3 position, Vector3 rotation, AllianceType allianceType)
		{
            // The callback finishes setup that needs the loaded model; everything below works on
            // the unit reference immediately.
            NpcRef unit = UnitCreator.createNpc(pparamId, (UnitRef unitref) =>
                {
                    _LoadComplated(unitref, pparamId);
                });

            SingletonMB<World>.Instance.SetUnitContainer(unit.asUnit());

            unit.get().setPosition(position, false);
			unit.get().setDirection(rotation, true);
			// The spawn rotation also becomes the origin facing that RotatoToOrigin restores.
			unit.get().SetOriginDirection(rotation);
            unit.get().setState(UnitState.Type.Idle, false);

            
            unit.get().setNpcTag(tag);
			unit.get().SetAlliance(allianceType);
            // Label updates below are keyed by GetUnitTagIdx, after AddUnitTag has registered the
            // unit.
            UnitTagManager unitTagManager = Singleton<UnitTagManager>.Instance;
            unitTagManager.AddUnitTag(unit.asUnit());
            
            UnitLabelManager labelManager = Singleton<Manager>.Instance.UnitLabelManager;
            labelManager.AddLabel(unit.asUnit());

            // The title comes from the localised table by NPC ID, and the name comes from the
            // unit's Name.
            string titleString = StringTable.GetString((int)PParam._Table_ID.Npc, (int)PParam_Npc._Column.Title, (int)pparamId);

            labelManager.UpdateLabel(unit.get().GetUnitTagIdx(), LabelType.Title, titleString);
            labelManager.UpdateLabel(unit.get().GetUnitTagIdx(), LabelType.Name, unit.get().Name);
		   
            labelManager.UpdateLabelColor(unit.get().GetUnitTagIdx());

            // Listing the NPC makes it visible to focus searches; the game mode is told only when
            // a World instance exists.
            this._npcList.Add(unit);
            if (SingletonMB<World>.Instance != null)
                SingletonMB<World>.Instance.getGameMode().unitAppear(unit.asUnit());
            return unit;
		}

        private void _LoadComplated(UnitRef unit, PParamData_One._ID_Npc pparamId)
        {
            NpcRef npc = unit.asNpc();
            //몬스터인 경우 특정 UI가 NPC에게 등록되어 있을 가능성이 있다. 
            if (npc.get().getModelGameObject().layer == LayerMask.NameToLayer("Monster"))
            {
                // SetChildLayer moves the whole hierarchy to the NPC layer; other models take
                // setLayer only.
                NGUITools.SetChildLayer(npc.get().getRootGameObject().transform, LayerMask.NameToLayer("NPC"));
            }
            else
            {
                npc.get().setLayer(LayerMask.NameToLayer("NPC"));
            }

            // Quest marks are created only for quest NPCs that the current alliance can interact
            // with.
            if (npc.get().IsQuestNpc() && npc.get().IsInteractionNpc())
            {
                Singleton<Manager>.Instance.QuestMarkManager.Create(npc);
                Singleton<Manager>.Instance.QuestMarkManager.SelectAndSetQuestMark(pparamId);
            }
        }

		public void RotatoToOrigin(NpcRef npc)
		{
			if (Ref.check(npc) == false)
				return;

			npc.get().setDirection(npc.get().GetOriginDirection());
		}

		public void RotationByForceTarget(NpcRef npc, Transform target)
		{
			// Passing an invalid NPC ends forced rotation on the next update, which then snaps
			// back toward the hero.
			_forceRotationNpc = npc;
			_forceRotationTransform = target;
        }

		private void _RotateToTarget(NpcRef npc, UnitRef target, bool immediate = false)
		{
			// The hero-facing path honours the IgnoreRotaion table flag; the Transform overload
			// below does not check it.
			if (Ref.check(npc) == false || Ref.check(target) == false)
				return;

			//업데이트 회전을 하지 않는 경우.
			if (npc.get().IgnoreRotaion())
				return;

            Vector3 dir = target.get().getPosition() - npc.get().getPosition();
            // Clearing y keeps the turn horizontal; a target straight above normalises to zero.
            dir.y = 0f;
            npc.get().setDirection( dir.normalized, immediate);
		}

		private void _RotateToTarget(NpcRef npc, Transform target, bool immediate = false)
		{
			if (Ref.check(npc) == false || target == null)
				return;

            Vector3 dir = target.position - npc.get().getPosition();
            dir.y = 0f;
            npc.get().setDirection( dir.normalized, immediate);
		}

        public void RemoveNpc(NpcRef npc)
		{
            if( Ref.check(npc) == true )
            {
                // Delegates by handle, so both overloads share one removal path.
                this.RemoveNpc( npc.get().getHandle() );
            }
		}

        public void RemoveNpc(int handle)
        {
            NpcRef unit = FindNpc(handle);
            if (Ref.check(unit) == true)
            {
                // The unit is made to disappear through UnitManager before it leaves the list.
                Singleton<UnitManager>.Instance.disappear(unit.get().getHandle());
                this._npcList.Remove(unit);
            }
        }

        /// <summary>
        /// Returns the live list, not a copy.
        /// </summary>
        public List<NpcRef> GetNpcList() { return this._npcList; }

        public NpcRef FindNpc(string tag)
        {
            // List.Find yields null when nothing matches, and that is turned into NpcRef.Null here
            // and in the handle overload. The ID and spawn-point overloads return plain null
            // instead.
            var npc = this._npcList.Find(
                v => { return Ref.check(v) ? v.get().getNpcTag() == tag : false; });

            if (Ref.check(npc) == false)
                return NpcRef.Null;

            return npc;
        }

        public NpcRef FindNpc(int handle)
        {
            var npc = this._npcList.Find(
                v => { return Ref.check(v) ? v.get().getHandle() == handle : false; });

            if (Ref.check(npc) == false)
                return NpcRef.Null;

            return npc;
        }
        
		public NpcRef FindNpc(PParamData_One._ID_Npc npcId)
		{
            // Only the first match is returned, so with duplicate table IDs the earliest spawned
            // NPC wins.
            var npc = this._npcList.Find(
		        v => { return Ref.check(v) ? v.get().GetPParamID() == npcId : false; });

            if (Ref.check(npc) == false)
		        return null;

		    return npc;
		}
        public NpcRef FindNpc(string spawnPointName, string tag)
        {
            var npc = this._npcList.Find(
                v =>
                {
                    // Both the spawn point name and the tag must match.
                    return Ref.check(v) ? ((v.get().getDescription().SpawnPointName == spawnPointName)
                        && v.get().getNpcTag() == tag) : false;
                });

            if (Ref.check(npc) == false)
                return null;

            return npc;
        }

        /// <summary>
		/// 현재 탈출 가능한 NPC를 찾는다.
		/// 활성된 상태의, 가장 가까운 NPC.
		/// </summary>
		/// <returns></returns>
		public NpcRef FindClosestNpcForEscape()
		{
            // Same search as _FindClosestNpc but with no radius limit, so any shown NPC qualifies;
            // the later one wins ties.
            NpcRef closestNpc = null;
			float shortestDistance = int.MaxValue;

			for (int i = 0; i < _npcList.Count; ++i)
			{
				NpcRef npc = this._npcList[i];
                if (Ref.check(npc) == false)
                    continue;

                if (npc.get().IsShow() == false)
                    continue;

                float dist = Vector3.SqrMagnitude(npc.get().getPosition2D() - _mainHero.get().getPosition2D());

				if( dist > shortestDistance )
					continue;

				closestNpc = npc;
				shortestDistance = dist;
			}

			return closestNpc;
		}

		#endregion // Npc Control
	}
}
