/*
 * Holds everything a talk box needs for one line of dialogue as read-only values. It is built one
 * of three ways: from a bare description and box type, from a Data_Talk table row, or as a
 * two-speaker Model talk with no text. The table constructor pulls text from the Talk string table
 * and splits a "file/name" cut-scene value. It also looks up camera settings for Model boxes from
 * TalkBoxManager and derives chain flags for first talk, last talk and a change of box type. Only
 * the three settable properties can change after construction.
 */
using System;
using PParam3;
using static PParam3.PParamData_One;


namespace PO.UI
{
    // 소스 PParamData_One.Data_Talk ===> TalkInfo
    public class TalkInfo
    {
        //=================
        // From PParam Data_Talk
        public readonly string Desc;
        public readonly eTalkBoxType BoxType;
        public readonly _ID_Talk TalkID;
        /// <summary>
        /// A value of 0 in the table row marks the end of the chain; see IsLastTalk.
        /// </summary>
        public readonly _ID_Talk NextTalkID;
        public readonly string TalkerName1;
        public readonly string TalkerName2;
        public readonly string SoundName;

        public readonly string SoundName1;
        public readonly string SoundName2;
        public readonly string SoundName3;
        public readonly string SoundName4;

        public readonly string SpeakerName1;
        public readonly string SpeakerName2;
        /// <summary>
        /// True only when the table value is exactly 1.
        /// </summary>
        public readonly bool SpeakerActive1;
        public readonly bool SpeakerActive2;
        public readonly string ModelAniName1;
        public readonly string ModelAniName2;

        /// <summary>
        /// Filled only for Model boxes whose speaker has an entry in the model talk data, otherwise
        /// 0; slot 1 takes the left Y rotation and slot 2 the right.
        /// </summary>
        public readonly float ModelPivotY1;
        public readonly float ModelPivotY2;
        public readonly float ModelFOV1;
        public readonly float ModelFOV2;
        public readonly float ModelRotX1;
        public readonly float ModelRotX2;
        public readonly float ModelRotY1;
        public readonly float ModelRotY2;

        /// <summary>
        /// For a "file/name" cut-scene value these hold the two halves; otherwise both hold the
        /// whole value.
        /// </summary>
        public readonly string CutSceneFileName;
        public readonly string CutSceneName;
        public readonly bool IsCutSceneGroup;
        public readonly string RandomDesc1;
        public readonly string RandomDesc2;
        public readonly string RandomDesc3;
        public readonly string RandomDesc4;

        public readonly string BgPrefabPath;
        //=================

        
        
        public readonly int UnitIDX;  //신호요청에 사용. 알람대화와 퀘스트대화는 이걸로 관리한다...
        public readonly SimpleQuestInfo SimpleInfo = null;  //시작퀘스트는 여기로 관리한다...
        /// <summary>
        /// Default when this talk starts a chain, which is exactly what IsStartTalk tests.
        /// </summary>
        public readonly _ID_Talk PrevTalkID;
        public readonly bool IsStartTalk = false;
        public readonly bool IsLastTalk = false;
        public readonly bool NextBoxTypeIsNotSame = false;
        public readonly bool IsMute = false;
        
        
        
        public bool IsOpening { get; set; }
        public bool IsForceClosed { get; set; }
        public bool IsFinishedQuestTalk { get; set; }








        /// <summary>
        /// Only Desc, BoxType and UnitIDX are set; every other field keeps its default. Without a
        /// unit index UnitIDX is int.MaxValue, which the mini portrait box treats as having no
        /// owning unit.
        /// </summary>
        public TalkInfo(string desc, eTalkBoxType type, int unitIdx = int.MaxValue)
        {
            this.Desc = desc;
            this.BoxType = type;
            this.UnitIDX = unitIdx;
        }





        /// <summary>
        /// Builds from table data. Text comes from the Talk string table, keyed by the talk ID: column
        /// 0-1 are the talker names, column 2 is the description, and columns 3-6 are the random
        /// descriptions.
        /// </summary>
        public TalkInfo(Data_Talk data, int unitIdx = int.MaxValue, SimpleQuestInfo simpleInfo = null, _ID_Talk prevTalkId = default(_ID_Talk), bool isMute = false)
        {
            this.Desc = StringTable.GetString((int)PParam._Table_ID.Talk, 2, data.ID);
            this.RandomDesc1 = StringTable.GetString((int)PParam._Table_ID.Talk, 3, data.ID);
            this.RandomDesc2 = StringTable.GetString((int)PParam._Table_ID.Talk, 4, data.ID);
            this.RandomDesc3 = StringTable.GetString((int)PParam._Table_ID.Talk, 5, data.ID);
            this.RandomDesc4 = StringTable.GetString((int)PParam._Table_ID.Talk, 6, data.ID);
            this.BgPrefabPath = data.BgPrefabPath;
            // The raw table value is cast straight to the enum.
            this.BoxType = (eTalkBoxType)data.TalkBoxType;
            
            this.TalkID = (_ID_Talk)data.ID;
            this.NextTalkID = (_ID_Talk)data.NextTalkID;
            this.TalkerName1 = StringTable.GetString((int)PParam._Table_ID.Talk, 0, data.ID);
            this.TalkerName2 = StringTable.GetString((int)PParam._Table_ID.Talk, 1, data.ID);
            

            this.SpeakerName1 = data.SpeakerName1;
            this.SpeakerName2 = data.SpeakerName2;
            this.SpeakerActive1 = (data.SpeakerActive1 == 1);
            this.SpeakerActive2 = (data.SpeakerActive2 == 1);
            this.ModelAniName1 = data.ModelAni1;
            this.ModelAniName2 = data.ModelAni2;
            this.SoundName = data.SoundName;
            this.SoundName1 = data.SoundName1;
            this.SoundName2 = data.SoundName2;
            this.SoundName3 = data.SoundName3;
            this.SoundName4 = data.SoundName4;
            

            // A missing model entry is logged and leaves that slot at 0; a "MyHero" speaker whose
            // class has no model name resolves to null and is skipped without a log.
            if (this.BoxType == eTalkBoxType.Model)
            {
                var modelName1 = this._GetModelName(this.SpeakerName1);
                if (!string.IsNullOrEmpty(modelName1))
                {
                    var talkData1 = SingletonMB<TalkBoxManager>.Instance.GetModelTalkData(modelName1);
                    if (talkData1 != null)
                    {
                        ModelPivotY1 = talkData1.PivotY;
                        ModelFOV1 = talkData1.FOV;
                        ModelRotX1 = talkData1.RotationX;
                        ModelRotY1 = talkData1.RotationY_L;
                    }
                    else
                        Logger.error("모델대화의 PrefabName을 TalkBoxModel.txt에서 찾을수 없다, {0}", modelName1);
                }
                var modelName2 = this._GetModelName(this.SpeakerName2);
                if (!string.IsNullOrEmpty(modelName2))
                {
                    var talkData2 = SingletonMB<TalkBoxManager>.Instance.GetModelTalkData(modelName2);
                    if (talkData2 != null)
                    {
                        ModelPivotY2 = talkData2.PivotY;
                        ModelFOV2 = talkData2.FOV;
                        ModelRotX2 = talkData2.RotationX;
                        ModelRotY2 = talkData2.RotationY_R;
                    }
                    else
                        Logger.error("모델대화의 PrefabName을 TalkBoxModel.txt에서 찾을수 없다, {0}", modelName2);
                }
            }


            this.CutSceneFileName = data.CutSceneName;
            this.CutSceneName = data.CutSceneName;
            // Example: "Town/Intro" gives file "Town" and name "Intro"; "Intro" or "a/b/c" keep
            // the whole string in both fields.
            if (!string.IsNullOrEmpty(data.CutSceneName))
            {
                if (data.CutSceneName.Split('/').Length == 2)
                {
                    this.CutSceneFileName = data.CutSceneName.Split('/')[0];
                    this.CutSceneName = data.CutSceneName.Split('/')[1];
                }
            }
            this.IsCutSceneGroup = this._CheckCutSceneGroup(data);



            this.UnitIDX = unitIdx;
            this.SimpleInfo = simpleInfo;
            this.PrevTalkID = prevTalkId;
            // A default prevTalkId marks the first talk of a chain; a NextTalkID of 0 marks the
            // last.
            this.IsStartTalk = (prevTalkId == default(_ID_Talk));
            this.IsLastTalk = (data.NextTalkID == 0);
            this.NextBoxTypeIsNotSame = this._CheckNextBoxTypeIsNotSame(data);
            this.IsMute = isMute;
        }





        /// <summary>
        /// Maps the "MyHero" marker to the current hero class's model name, or null for any other
        /// class; other speaker names pass through unchanged.
        /// </summary>
        private string _GetModelName(string speakerName)
        {
            if (speakerName == "MyHero")
            {
                switch (Singleton<Account>.Instance.CurrentHeroID)
                {
                    case _ID_Hero.H_Warrior:    return "Warrior";
                    case _ID_Hero.H_Assassin:   return "Assassin";
                    case _ID_Hero.H_Mage:       return "Mage";
                    case _ID_Hero.H_Gunslinger:       return "Gunslinger";
                    default: return null;
                }
            }
            else
                return speakerName;
        }




        /// <summary>
        /// Returns a configured FOV by class for "MyHero", dataSize for other speakers, and 0 for
        /// "MyHero" with a class not listed.
        /// </summary>
        private int _GetModelSize(string speakerName, int dataSize)
        {
            if (speakerName == "MyHero")
            {
                switch (Singleton<Account>.Instance.CurrentHeroID)
                {
                    case _ID_Hero.H_Warrior:    return Config.TalkWarFOV;
                    case _ID_Hero.H_Assassin:   return Config.TalkAssFOV;
                    case _ID_Hero.H_Mage:       return Config.TalkMagFOV;
                    case _ID_Hero.H_Gunslinger:       return Config.TalkGunFOV;
                }
            }
            else
                return dataSize;

            return 0;
        }





        /// <summary>
        /// Box type 4 needs a non-empty cut-scene name; other types accept only the exact value
        /// "CutSceneGroup". Example: type 4 with "Town/Intro" gives true, while type 1 with the
        /// same value logs an error and gives false.
        /// </summary>
        private bool _CheckCutSceneGroup(Data_Talk data)
        {
            if (data.TalkBoxType == 4)
            {
                if (!string.IsNullOrEmpty(data.CutSceneName))
                    return true;
                else
                    Logger.error("컷신 이름이 비었다, {0}", data.ID);
            }
            else
            {
                if (!string.IsNullOrEmpty(data.CutSceneName))
                {
                    if (data.CutSceneName == "CutSceneGroup")
                        return true;
                    else
                        Logger.error("컷신그룹명에 잘못된 이름이 들어가있다, {0}", data.ID);
                }
            }

            return false;
        }


        
        
        
        
        
        /// <summary>
        /// Reads the next row from PParam and compares raw TalkBoxType values; a talk with no next
        /// talk counts as the same type.
        /// </summary>
        private bool _CheckNextBoxTypeIsNotSame(Data_Talk data)
        {
            if (data.NextTalkID != 0)
            {
                var _nextTalkData = PParam.Instance.GetData_Talk(data.NextTalkID);
                if (_nextTalkData.TalkBoxType != data.TalkBoxType)
                    return true;
            }

            return false;
        }
        
        
        
        
        
        
        // Model용
        public TalkInfo(string speakerName1, string speakerName2)
        {
            Desc = "";
            BoxType = eTalkBoxType.Model;
            TalkID = default(_ID_Talk);
            NextTalkID = default(_ID_Talk);
            TalkerName1 = "";


            
            // A hero class name is turned back into the "MyHero" marker, so _GetModelName below
            // resolves the current hero's class rather than the name passed in. Example: "Mage"
            // passed while playing a Warrior yields the Warrior model data.
            if (speakerName1 == "Warrior" || speakerName1 == "Assassin" || speakerName1 == "Mage" || speakerName1 == "Gunslinger")
                SpeakerName1 = "MyHero";
            else
                SpeakerName1 = speakerName1;

            if (speakerName2 == "Warrior" || speakerName2 == "Assassin" || speakerName2 == "Mage" || speakerName2 == "Gunslinger")
                SpeakerName2 = "MyHero";
            else
                SpeakerName2 = speakerName2;
            

            SpeakerActive1 = true;
            SpeakerActive2 = true;

            // The player's hero uses Talk_IDLE and every other speaker N_IDLE.
            if(SpeakerName1 == "MyHero")
                ModelAniName1 = "Talk_IDLE";
            else
                ModelAniName1 = "N_IDLE";
            
            if(SpeakerName2 == "MyHero")
                ModelAniName2 = "Talk_IDLE";
            else
                ModelAniName2 = "N_IDLE";
            

            
            var modelName1 = this._GetModelName(SpeakerName1);
            if (!string.IsNullOrEmpty(modelName1))
            {
                var talkData1 = SingletonMB<TalkBoxManager>.Instance.GetModelTalkData(modelName1);
                if (talkData1 != null)
                {
                    ModelPivotY1 = talkData1.PivotY;
                    ModelFOV1 = talkData1.FOV;
                    ModelRotX1 = talkData1.RotationX;
                    ModelRotY1 = talkData1.RotationY_L;
                }
                else
                    Logger.error("모델대화의 PrefabName을 데이타에서 찾을수 없다, {0}", modelName1);
            }
            var modelName2 = this._GetModelName(SpeakerName2);
            if (!string.IsNullOrEmpty(modelName2))
            {
                var talkData2 = SingletonMB<TalkBoxManager>.Instance.GetModelTalkData(modelName2);
                if (talkData2 != null)
                {
                    ModelPivotY2 = talkData2.PivotY;
                    ModelFOV2 = talkData2.FOV;
                    ModelRotX2 = talkData2.RotationX;
                    ModelRotY2 = talkData2.RotationY_R;
                }
                else
                    Logger.error("모델대화의 PrefabName을 데이타에서 찾을수 없다, {0}", modelName2);
            }
            
            
            
            // The result is both the first and last talk of its chain, with no next talk ID, no
            // unit index and no text.
            CutSceneFileName = "";
            CutSceneName = "";
            IsCutSceneGroup = false;
            RandomDesc1 = "";
            RandomDesc2 = "";
            RandomDesc3 = "";
            RandomDesc4 = "";
            UnitIDX = int.MaxValue;
            SimpleInfo = null;
            PrevTalkID = default(_ID_Talk);
            IsStartTalk = true;
            IsLastTalk = true;
            NextBoxTypeIsNotSame = false;
        }
    }
}
