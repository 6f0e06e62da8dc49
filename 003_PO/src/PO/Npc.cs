/*
 * Defines the NPC kind of Unit. It loads a prefab model, keeps the NPC's table row and interaction
 * radii taken from it, and stores an origin facing that NpcManager turns it back to. It also holds
 * a job list whose entries unlock by hero level or a content gate, plus main-quest completion.
 * SetNpcData must run before any getter that reads _npcData, and before the quest-NPC flag means
 * anything. getPosition returns an interaction point instead of the unit position whenever one has
 * been set.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using PParam3;
using ZENMERO;

namespace PO
{
    public sealed class Npc : Unit
    {
        /// <summary>
        /// Table row assigned by SetNpcData; GetName, IgnoreRotaion, IsImportantNpc and the ID
        /// getters dereference it.
        /// </summary>
        private PParamData_One.Data_Npc _npcData;
        private string _npcTag;
        /// <summary>
        /// Computed once in SetNpcData from the account's alliance at that moment; a later alliance
        /// change is not reflected until SetNpcData runs again.
        /// </summary>
        private bool _isQuestNpc = false;
		/// <summary>
		/// None by default, and IsInteractionNpc treats None as usable by every alliance.
		/// </summary>
		private AllianceType _allianceType = AllianceType.None;

        // 상호작용 시 상호작용을 시작할 수 있는 거리
        private float _interactionRadius = 0f;

        // 상호작용 시 보고있는 방향으로 Hero가 달려가도, 멈추는 거리
        private float _interactionStopRadius = 0f;

        public int MapObjHandle
        {
            get { return this._mapObjectHandle; }
            set { this._mapObjectHandle = value; }
        }

        /// <summary>
        /// Facing restored by NpcManager.RotatoToOrigin when this NPC loses focus; SpawnNpc
        /// replaces the default with the spawn rotation.
        /// </summary>
        private Vector3 _originDirection = Constants.MODEL_FORWARD;

        /// <summary>
        /// Stays -1 until MapObjHandle is assigned.
        /// </summary>
        private int _mapObjectHandle = -1;

        private List<JobInfo> _jobInfoList = new List<JobInfo>();

        /// <summary>
        /// The zero vector means unset; getPosition then falls back to the real unit position.
        /// </summary>
        private Vector3 _interactionPos = Vector3.zero;

        public Npc(int handle)
            : base(handle, UnitType.Npc)
        {
            this._meshRender = new UnitRender();

        }

        // override : Unit
        public override void appear(UnitDescription desc, bool async, ModelLoadCompleteCallback callback)
        {
            Name = desc.Name;
            base.appear(desc, async, callback);

            // In the Windows editor the root name also carries the cutscene ID, which costs an
            // extra table lookup; other platforms use only the name.
            if (Application.platform == RuntimePlatform.WindowsEditor)
            {
                var npcParam = PParam.Instance.GetData_Npc(desc.PParamID);
                _root.name = string.Format("Npc_{0}_(cutsceneID:{1})", desc.Name, npcParam.CutSceneID);
            }
            else
            {
                _root.name = string.Format("Npc_{0}", desc.Name);
            }
        }

        public override bool IsForceHidden()
        {
            // Only the Effection and Event_Action bits count as forced hiding; any other
            // hidden-key bit leaves this false.
            return (this._hiddenRenderKey & UnitVisibleKey.Effection) != 0 ||
                (this._hiddenRenderKey & UnitVisibleKey.Event_Action) != 0;
        }

        public void SetNpcData(PParamData_One.Data_Npc npc_data)
        {
            _npcData = npc_data;
            // Table radii are scaled by Constants.DIVIDE_VALUE once here, so GetInteractionRadius
            // and GetInteractionStopRadius already return scaled values.
            _interactionRadius = npc_data.InteractionRadius * Constants.DIVIDE_VALUE;
            _interactionStopRadius = npc_data.InteractionStopRadius * Constants.DIVIDE_VALUE;

            // Must come after _npcData is assigned, because _CheckQuestNpc reads _npcData.ID.
            _isQuestNpc = _CheckQuestNpc();
        }

        public void setNpcTag(string tag)
        {
            this._npcTag = tag;
        }

        // override : Unit
        protected sealed override void _unloadAsset(bool with_texture)
        {
            // Destroys the whole root hierarchy whatever with_texture is.
            if (this._root != null)
            {
                GameObject.Destroy(this._root);
            }
        }

        protected override string _getModelPath()
        {
            return "Characters/NPC/Prefabs";
        }

        // override : Unit
        protected sealed override void _modelLoadCompleted(GameObject asset)
        {
            // 로딩이 도중 실패 되서 삭제되었다.
            if (this._root == null)
            {
                return;
            }

            // After the model is initialised, the render manager is wired and visibility reapplied
            // so the current hidden state covers the new model.
            this.InitModel(asset);
            _model.name = "Model";

            this.InitRenderManager(new UnitRef(this), _unityType, true, true);
            this.UpdateVisibleState();
        }
#region AboutDirction
		public void SetOriginDirection(Vector3 direction)
		{
			// A zero vector is ignored and the previous origin kept. The rest is flattened and
			// normalised, so (0,5,0) passes this check but becomes zero after y is cleared, since
			// Unity's Normalize yields zero for a zero vector.
			if( direction.sqrMagnitude <= 0.0f )
				return;

			Vector3 dir = direction;
			dir.y = 0.0f;
			dir.Normalize();

			this._originDirection = dir;
		}

		public Vector3 GetOriginDirection()
		{
			return this._originDirection;
		}

		public Vector3 GetOriginRight()
		{
			// Cross(up, forward) gives the right-hand side in Unity's axes; for an origin of
			// (0,0,1) it returns (1,0,0).
			return Vector3.Cross(Vector3.up, _originDirection);
		}

		public bool IgnoreRotaion()
		{
			// A table value of 1 makes NpcManager skip turning this NPC toward the hero; any other
			// value allows the rotation.
			return _npcData.IgnoreRotation == 1 ? true : false;
			
		}
#endregion

		public void SetAlliance(AllianceType allianceType)
		{
			this._allianceType = allianceType;
		}
		public AllianceType GetAllianceType(){return this._allianceType;}

        public string getNpcTag() { return this._npcTag; }

		public PParamData_One._ID_Talk GetBaseTalkID() { return (PParamData_One._ID_Talk)_npcData.BaseTalkID; }
        public PParamData_One._ID_Npc GetPParamID() { return (PParamData_One._ID_Npc)_npcData.ID; }
        public int GetLabelHeight() { return _npcData.LabelHeight; }

        public float GetInteractionRadius() { return _interactionRadius; }
        public float GetInteractionStopRadius() { return _interactionStopRadius; }

        public string GetName() { return _npcData.Name; }
        public int GetCutsceneID() { return this._npcData.CutSceneID; }

        public override Vector3 getPosition()
        {
            // A set interaction point replaces the real position for every getPosition caller,
            // including NpcManager's rotation. A point exactly at the world origin cannot be set,
            // because zero reads as unset.
            if (_interactionPos != Vector3.zero)
            {
                return _interactionPos;
            }
            return base.getPosition();
        }

        public void setInteractionPos(Vector3 position) { this._interactionPos = position; }

        private bool _CheckQuestNpc()
        {
            // Quest tables are chosen by alliance: Arkand reads the Arkand tables and every other
            // alliance reads the Belzebue ones. The NPC counts if it starts or completes any main
            // or daily quest there.
            if (Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand)
            {
                if (PParam.ExistsData(PParam.Instance.GetAllData_QuestMain_Arkand(), v => v.StartNpcID == _npcData.ID || v.CompleteNpcID == _npcData.ID))
                    return true;

                if (PParam.ExistsData(PParam.Instance.GetAllData_QuestDaily_Arkand(), v => v.StartNpcID == _npcData.ID || v.CompleteNpcID == _npcData.ID))
                    return true;
            }
            else
            {
                if (PParam.ExistsData(PParam.Instance.GetAllData_QuestMain_Belzebue(), v => v.StartNpcID == _npcData.ID || v.CompleteNpcID == _npcData.ID))
                    return true;

                if (PParam.ExistsData(PParam.Instance.GetAllData_QuestDaily_Belzebue(), v => v.StartNpcID == _npcData.ID || v.CompleteNpcID == _npcData.ID))
                    return true;
            }

            return false;
        }

        public bool IsQuestNpc()
        {
            return _isQuestNpc;
        }

        public bool IsImportantNpc()
        {
            return _npcData.Important == 1;
        }

		public bool IsInteractionNpc()
		{
			// Usable when unaligned, aligned with All, or aligned with the account's current
			// alliance.
			if(this._allianceType == AllianceType.None
				|| this._allianceType == AllianceType.All
				|| this._allianceType == Singleton<Account>.Instance.CurrentAlliance)
				return true;
			
			return false;
		}
        public bool HasJob()
        {
            // Counts every job whether or not it is unlocked; HasEnabledJob below stops at the
            // first unlocked one.
            return this._jobInfoList.Count > 0;
        }

        public bool HasEnabledJob()
        {
            for (int i = 0; i < this._jobInfoList.Count; i++)
            {
                if (this.IsEnabledJob(this._jobInfoList[i]) == true)
                {
                    return true;
                }
            }

            return false;
        }

		public bool IsEnabledJob(JobInfo info)
		{
			bool open_check = false;



            var contentsType = info.ContentsTypeId;
            // DB(컴퍼인 기준)이 없으면 Hero의 레벨을 기준으로 체크
            if ((int)contentsType <= 0)
            {
                int heroLevel = SingletonMB<World>.Instance.getMainHero()
                    .get().getLevel();
                open_check = heroLevel >= info.CheckHeroLevel;
            }
            else
            {
                open_check = Singleton<ContentsVersionController>.Instance.IsOpenContents(
                    contentsType, true);
            }


			// A job needs both gates: the quest check runs only after the open check passes.
			if( open_check )
			{
				if( Logic.Quest.IsCompletedMainQuest(info.CheckMainQuestPParamID) == true )
					return true;
			}

			return false;
		}

        public void AddJob(PParamData_One._ID_NpcJob jobID)
        {
            // ID 0 adds nothing, so empty job slots never reach the list.
            if (jobID == 0)
                return;

            var npcJob = PParam.Instance.GetData_NpcJob((int)jobID);
            JobInfo job = new JobInfo();

            job.JobID = (PParamData_One._ID_NpcJob)npcJob.ID;
            job.JobType = (PParamData_One.JobType)npcJob.Type;
			// Name comes from the localised string table keyed by job ID, while Desc is copied raw
			// from the job row.
			job.Name = StringTable.GetString((int)PParam._Table_ID.NpcJob, (int)PParam_NpcJob._Column.Name, (int)jobID);
            job.Icon = npcJob.Icon;

            job.Closeup = npcJob.Closeup != 0;

            job.Desc = npcJob.Desc;

			job.ContentsTypeId = (ContentsVersionController.ContentsType)npcJob.ContentsTypeID;
            job.CheckHeroLevel = npcJob.OpenLevel;
			// The open quest is chosen by alliance. Only the Arkand and Belzabue branches set it;
			// any other alliance, or an ID of 0 or less, leaves CheckMainQuestPParamID at 0.
			if( Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand )
			{
	            if( npcJob.OpenQuestID_Arkand > 0 )
	            {
	                var quest = PParam.Instance.GetData_QuestMain_Arkand(npcJob.OpenQuestID_Arkand);
	                job.CheckMainQuestPParamID = quest.ID;
	            }
			}
			else if( Singleton<Account>.Instance.CurrentAlliance == AllianceType.Belzabue )
			{
	            if( npcJob.OpenQuestID_Belzebue > 0 )
	            {
	                var quest = PParam.Instance.GetData_QuestMain_Belzebue(npcJob.OpenQuestID_Belzebue);
	                job.CheckMainQuestPParamID = quest.ID;
	            }
			}

            job.StartTalkID = (PParamData_One._ID_Talk)npcJob.StartTalkID;
            job.EndTalkID = (PParamData_One._ID_Talk)npcJob.EndTalkID;
            job.DisableTalkID = (PParamData_One._ID_Talk)npcJob.DisableTalkID;
            job.ShopBaseID = (PParamData_One._ID_ShopBase)npcJob.ShopBaseID;


            this._jobInfoList.Add(job);
        }

        public JobInfo GetJobInfo(int index)
        {
            // Indexes at or past the count log an error and return null.
            if (index < this._jobInfoList.Count)
            {
                return this._jobInfoList[index];
            }

            Logger.error("알 수 없는 Npc잡 index : {0}", index);
            return null;
        }

        public List<JobInfo> GetJobInfoList()
        {
            // Returns the live list, so changes made by callers change this NPC's jobs.
            return _jobInfoList;
        }

    }
}
