using PParam3;
using System;
using UnityEngine;

namespace PO
{
    // NPC 도 잠시 넣을께요.
    public sealed class Monster : Unit
    {
        int _level;

        PParamData_One.Data_Monster _monster_data;
        
        AI.Object _ai_object;

        bool _stop_ai;

        string _monsterTag;
      
        int _teamIndex;

        int _groupID;

        
        public Monster(int handle) : base(handle, UnitType.Monster)
        {
            _meshRender = new UnitRender();
        }


        public override void update(float elapsed_time)
        {
            base.update(elapsed_time);

            // Stopping only skips the AI tick; the AI object and its state are kept for resumeAI.
            if (_ai_object != null && !_stop_ai)
                _ai_object.update(elapsed_time);
        }


        public override void appear(UnitDescription desc, bool async, Unit.ModelLoadCompleteCallback callback)
        {
            Name = desc.Name;
           
            base.appear(desc, async, callback);
            _root.name = "Monster";
        }


        public override bool IsForceHidden()
        {
            return 0 != (_hiddenRenderKey & UnitVisibleKey.UnitTopRoot);
        }

        public override int getLevel()
        {
            return _level;
        }
        public PParamData_One.Data_Monster getMonsterData()
        {
            return _monster_data;
        }
        public void setMonsterData( PParamData_One.Data_Monster monster_data)
        {
            _monster_data = monster_data;
        }
        public override void setLevel(int level, bool calc = true)
        {
            _level = level;
        }
        
        public void setAI(AI.Object ai_object)
        {
            _ai_object = ai_object;
        }

        public AI.Object getAI()
        {
            return _ai_object;
        }

        public void stopAI()
        {
            _stop_ai = true;
        }

        public void resumeAI()
        {
            _stop_ai = false;
        }

        /// <summary>
        /// 아군 NPC인가?
        /// </summary>
        /// <param name="monster_ref"></param>
        /// <returns></returns>
        public bool IsOurNPC(UnitRef monster_ref)
        {
            bool is_our_npc = false;

            PO.Unit ourhero = World.Instance.getMainHero().asUnit();
            PParamData_One.FactionRelationType relation_type = Target.checkRelation(new UnitRef(ourhero), monster_ref);

            // Only same or friendly relations count as ours; any other value, including ones not
            // listed, returns false.
            switch(relation_type)
            {
                case PParamData_One.FactionRelationType.FRT_Same:
                case PParamData_One.FactionRelationType.FRT_Friendly:
                is_our_npc = true;
                break;

                case PParamData_One.FactionRelationType.FRT_None:
                case PParamData_One.FactionRelationType.FRT_Neutral:
                case PParamData_One.FactionRelationType.FRT_Enemy_Ambient:
                break;
            }            

            return is_our_npc;
        }

        protected override void _unloadAsset(bool with_texture)
        {
            if (_root != null)
            {
                if (_description.UsePool)
                {
                    GameObject.Destroy(_root);

                }
                else if (Config.IS_DEVICE)
                {
                    GameObject.Destroy(_root);

                }
                else
                {
                    GameObject.Destroy(_root);
                }

                // The root is cleared only after it is destroyed, so a second unload does nothing.
                _root = null;
            }
        }


        protected override string _getModelPath()
        {
            // A null data record falls back to the monster prefab folder.
            if (_monster_data != null && _monster_data.IsNpc == 1)
            {
                return @"Characters/NPC/Prefabs";
            }

            return @"Characters/Monster/Prefabs";
        }


        protected override void _modelLoadCompleted(GameObject asset)
        {
	        // If the unit was released before the load finished, the root is already null and the
	        // asset is not attached.
	        if(_root == null)
		        return;
            
            InitModel(asset);

            _model.name = "Model";            

            InitRenderManager(new UnitRef(this), _unityType, !_alwaysAnimate, true);
            
        }

        protected override void _buildModel(string model_name, bool async)
        {
            if(_description.UsePool)
            {                
                // Pool keys are lower-case, so the name is folded before both the pooling check
                // and the lookup; a mixed-case name would miss the pool.
                string lower_model_name  = model_name.ToLower(); // 모델 이름이 소문자로 되어 있어서 변환 후 투입
                
                PParamData_One._ID_Monster model_type = (PParamData_One._ID_Monster)_description.PParamID;
                MonsterManager.Instance.CheckAndDynamicPooling(lower_model_name, model_type, 5);
                // The model is taken only after the pool check, so a pool for this name is
                // expected to exist, topped up with the count of 5 passed here.
                GameObject model = MonsterManager.Instance.GetModel(lower_model_name);

                // The pooled path calls the completion handler directly, so the callback stays
                // synchronous regardless of the async flag.
                _modelLoadCompleted(model);
            }
            else
            {
                base._buildModel(model_name, async);
            }
        }
       #region 스마트 퀘스트

        public void setMonsterTag(string tag)
        {
            _monsterTag = tag;
            
            
        }

        public string getMonsterTag()
        {
            return _monsterTag;
        }

    
       
        public void SetGroupID(int groupID)
        {
            _groupID = groupID;
        }

        public int GetGroupID()
        {
            return _groupID;
        }

        public void setTeamIndex(int team_idx)
        {
            _teamIndex = team_idx;
        }
        public int getTeamIndex()
        {
            return _teamIndex;
        }

       #endregion 스마트 퀘스트
        
        public override void disappear(bool with_texture = false)
        {
            // The AI is destroyed but the reference is kept, so update keeps calling it unless
            // stopAI was called.
            if (_ai_object != null)
                _ai_object.destroy();

            // Pooled models go back to the manager with their scale restored first, so the next
            // user does not inherit a scaled model.
            if (_description.UsePool)
            {
                if (_model != null)
                {
                    _model.transform.localScale = _origin_scale;
                }

                MonsterManager.Instance.ReleaseModel(new MonsterRef(this));
                // Values are reset after the release, so the manager still sees this unit's state
                // while taking the model back.
                ResetOriginalValue();
            }
            else
            {
                if (_collider != null)
                    GameObject.Destroy(_collider);

                Component comp = _root.GetComponent<UnitDebugInfo>();
                // This overwrites the debug-info lookup before it is used, so only the rigidbody
                // and collider data are removed.
                comp = _root.GetComponent<Rigidbody>();
                if (comp != null)
                    GameObject.Destroy(comp);

                comp = _root.GetComponent<UnitColliderData>();
                if (comp != null)
                {
                    (comp as UnitColliderData).OwnerUnit = null;
                    GameObject.Destroy(comp);
                }
            }
            // Base cleanup runs last, after the pooled model or physics parts have been detached
            // from the root.
            base.disappear(with_texture);
        }
    }
}
