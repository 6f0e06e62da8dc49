/*
 * Shows each line of a conversation as two live 3D models, left and right, each rendered by its
 * own ModelTalkCamera, with a name plate above each side. Open switches camera bloom off and blur
 * on, and may fade in first. _Open then compares the new row with the previous talk row to decide,
 * per side, whether to reuse the current model or build a new hero, NPC or monster unit.
 * lateUpdate counts down an auto-advance timer into _NextTalk, which either asks TalkBoxManager to
 * show the next ID or closes. Close runs a fading cover into CloseImmediately, which stops both
 * cameras, restores bloom and removes the shield helper that Open registered.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using PParam3;
using Shared;
using static PParam3.PParamData_One;
namespace PO.UI
{
    public class TalkBox_Model : TalkBox, IBackShieldHelper
    {
        [SerializeField]
        private UISprite sprite_talkerNameBg_L;
        [SerializeField]
        private UILabel   label_talkerName_L;

        [SerializeField]
        private UISprite sprite_talkerNameBg_R;
        [SerializeField]
        private UILabel   label_talkerName_R;

        [SerializeField] 
        private GameObject _portraitContainer_L;
        [SerializeField] 
        private GameObject _portraitContainer_R;

        [SerializeField]
        private GameObject btnNextTalk;

        [SerializeField]
        private GameObject    btnSkipTalk;

        /// <summary>
        /// Holds the last tween started by Close, the right container's, so a pending _Close
        /// callback can be cleared on reopen and on close.
        /// </summary>
        private TweenPosition _tweenOut;

        /// <summary>
        /// Left and right model cameras, created once in Awake and reused for every line;
        /// CloseImmediately disables them and _SetOpenInfo enables them again.
        /// </summary>
        ModelTalkCamera _talkCamera_L;
        ModelTalkCamera _talkCamera_R;

        private void Awake()
        {
            // Next is bound with UseOffset turned off; Skip keeps the handler's default settings.
            ButtonHandler.Click(btnNextTalk, e => _NextTalk()).UseOffset = false;
            ButtonHandler.Click(btnSkipTalk, e => _SkipTalk());

			// One loaded prefab is instantiated twice, once per side, and each copy starts
			// inactive.
			UnityEngine.Object prefab = Resources.Load("Prefabs/ModelTalkCamera");
			
			
			GameObject camObj = Instantiate(prefab) as GameObject;
			camObj.SetActive(false);
			_talkCamera_L = camObj.GetComponent<ModelTalkCamera>();
			// The two Setup calls differ in the sign of the first value, the name string, the flag
			// and the last value.
			_talkCamera_L.Setup(0.6f, -5f, @"TalkCameraL", true, 1f);

			camObj = Instantiate(prefab) as GameObject;
			camObj.SetActive(false);
            _talkCamera_R = camObj.GetComponent<ModelTalkCamera>();
            _talkCamera_R.Setup(-0.6f, -5f, @"TalkCameraR", false, 0.9f);
        }

        public override void Open(TalkInfo info)
        {
            // base.Open runs before any of this box's setup.
            base.Open(info);

            // These two calls are reversed in CloseImmediately, so blur stays on only while the
            // box is open.
            SingletonMB<CameraAnchor>.Instance.DisableCameraBloom();
            SingletonMB<CameraAnchor>.Instance.EnableCameraBlur();

            // change opening procedure
            if (info.IsStartTalk) {
                // For the first line of a conversation, the panel stays transparent while a 0.15 s
                // fading cover plays. The content is built only if the box is still open when the
                // cover callback runs, so a close during the fade does not fill it again.
                this.GetComponent<UIPanel>().alpha = 0;
                Singleton<Manager>.Instance.ShowFadingCover(false, 0.15f, () => {
                    Singleton<Manager>.Instance.HideFadingCover(0.15f, null);
                    if (IsBoxOpened) {
                        this.GetComponent<UIPanel>().alpha = 1;
                        _Open(info);
                    }
                });
            } else {
                _Open(info);
            }

            // 대화 상호작용 쉴드
            Singleton<Manager>.Instance.OnShieldHelperAppear(this);
        }
        
        private void _Open(TalkInfo info)
        {
            _SetOpenInfo(info);
            // _boxOpenTimer counts up from zero for the tap guard in _NextTalk; _autoNextTalkTimer
            // counts down from the configured duration.
            _boxOpenTimer = 0;
            _autoNextTalkTimer = Config.TalkBoxModelDuration;
            // animation
            if (_tweenOut != null)
                _tweenOut.onFinished.Clear();

            btnNextTalk.SetActive(true);

           
            // Skip is hidden on the last line, and when the next line uses another box type, since
            // skipping jumps to the last talk of the same type.
            if (info.IsLastTalk || info.NextBoxTypeIsNotSame)
            {
                btnSkipTalk.SetActive(false);
            }
            else
            {
                btnSkipTalk.SetActive(true);
            }

            // Talk Open Done Callback
            PO.Logic.NPC.TalkBoxOpenedCallback(info);
        }

        // Auto Next  Timer-----------
        public override void lateUpdate(float elapsed_time)
        {
            if (isActiveAndEnabled == false)
                return;

            // The open timer keeps running while auto-advance is paused, so the tap guard in
            // _NextTalk still expires.
            _boxOpenTimer   += elapsed_time;

            if (SingletonMB<TalkBoxManager>.Instance.PauseAutoNextTalk)
                return;


            // Example: with a duration of 5 s, the timer drops each frame until it goes below 0.
            // It is then pinned to 0 and _NextTalk runs once. It stays at 0 until _Open resets it,
            // so it does not fire again.
            if (_autoNextTalkTimer > 0) { _autoNextTalkTimer -= elapsed_time; }
            if (_autoNextTalkTimer < 0)
            {
                _autoNextTalkTimer = 0;
                _NextTalk();
            }
        }
        // -----------------------

        void _SetOpenInfo(TalkInfo info)
        {
            // 현재 말하는사람(왼,오)이 이전 대화에서도 말한지 체크
            // 이전 대화에서 활성화된 여부

			bool same_side_L = false;
			bool same_side_R = false;

			bool active_L = false;
			bool active_R = false;

            // Both per-side checks only matter when there is a previous talk ID; on the first line
            // all four flags stay false.
            if (GetPrevTalkID() != 0)
            {
                var prevData = PParam.Instance.GetData_Talk((int)GetPrevTalkID());
                // A side counts as the same speaker only when both names are non-empty and equal.
                if (
					(string.IsNullOrEmpty(prevData.SpeakerName1) == false) &&
					(string.IsNullOrEmpty(info.SpeakerName1) == false) &&
					(prevData.SpeakerName1 == info.SpeakerName1)
				   )
                {
                    same_side_L = true;
                }

                if (
					(string.IsNullOrEmpty(prevData.SpeakerName2) == false) &&
					(string.IsNullOrEmpty(info.SpeakerName2) == false) && 
					(prevData.SpeakerName2 == info.SpeakerName2)
				   )
                {
                    same_side_R = true;
                }
				
                // The previous row stores the active state as an int, where 1 means active; the
                // flag is true when that state is unchanged. Example: stored 0 with SpeakerActive1
                // false gives false == false, so active_L is true.
                if ((prevData.SpeakerActive1 == 1) == info.SpeakerActive1)
                {
                    active_L = true;
                }
                
                if ((prevData.SpeakerActive2 == 1)== info.SpeakerActive2)
                {
                    active_R = true;
                }
            }

			// Both cameras are enabled first; _SetTalkCamera then stops the side that has no
			// speaker.
			_talkCamera_L.Enable();
			_talkCamera_R.Enable();

            // Set busts
			_SetTalkCamera(_talkCamera_L, info.SpeakerName1, info.SpeakerActive1, info.ModelPivotY1, info.ModelFOV1, info.ModelAniName1, info.ModelRotX1, info.ModelRotY1, same_side_L, active_L);
            _SetTalkCamera(_talkCamera_R, info.SpeakerName2, info.SpeakerActive2, info.ModelPivotY2, info.ModelFOV2, info.ModelAniName2, info.ModelRotX2, info.ModelRotY2, same_side_R, active_R);
                
            // Set Talker Name
            _SetTalkerName(label_talkerName_L, sprite_talkerNameBg_L, info.TalkerName1, info.SpeakerActive1);
            _SetTalkerName(label_talkerName_R, sprite_talkerNameBg_R, info.TalkerName2, info.SpeakerActive2);
        }
        
        void _SetTalkerName(UILabel nameLabel, UISprite nameBg, string name, bool enable)
        {
			// An empty name hides the name background. The literal "MyHero" is replaced by the
			// current hero's name.
			if (! string.IsNullOrEmpty(name)) {
                nameBg.gameObject.SetActive(true);

                if (name == @"MyHero") {
                    nameLabel.text = Singleton<Account>.Instance.CurrentHeroData.HeroName;
                } else {
                    nameLabel.text = name;
                }

                // An active speaker gets the blue-tinted colour and the talk_name_1 sprite; an
                // inactive one gets grey and talk_name_2.
                if (enable == true)
                {
                    nameLabel.color = Utility.hexToColor(@"#7888fd");
                    nameBg.spriteName = @"talk_name_1";
                }
                else
                {
                    nameLabel.color = Utility.hexToColor(@"#787878");
                    nameBg.spriteName = @"talk_name_2";
                }
            } else {
                nameBg.gameObject.SetActive(false);
            }
        }

        void _SetTalkCamera(ModelTalkCamera talkCamera, string speakerName, bool active, float offset_y, float cam_fov, string aniName, float rotationX, float rotationY, bool sameSpeaker, bool sameActive)
        {
            // A zero FOV, a zero height or an empty animation name is only logged, and the model
            // is still set up with those values.
            if (string.IsNullOrEmpty(speakerName) == false){
                if (cam_fov == 0) {
                    Logger.error("대화에 설정된 ModelFOV 가 0 이다, {0}", GetTalkID());
                }
                if (offset_y == 0) {
                    Logger.error("대화에 설정된 ModelHeight 가 0 이다, {0}", GetTalkID());
                }
                if (string.IsNullOrEmpty(aniName)) {
                    Logger.error("대화에 설정된 ModelAni 가 없다, {0}", GetTalkID());
                }
            }else{
				// With no speaker, this side's camera is stopped and nothing is created.
				talkCamera.Stop();
                return;
            }

            // When the speaker matches the previous line, the current model is kept and only its
            // pose, FOV, animation and active state are replayed.
            if (sameSpeaker == true)
            {
                //안한다( Talk Editor UI에서도 같은 speaker 일땐 Y 신경쓸 필요없음)
                talkCamera.ReplaySameModel(offset_y, rotationX, rotationY, cam_fov, aniName, active);

                return;
            }

            UnitRef unit = null;

            if (speakerName == "MyHero")
            {

                // Each equipped item is copied into an ItemData, and the list is assigned to the
                // hero data passed to createHero.
                List<Shared.ItemData> equipItemList = new List<ItemData>();

                for (int i = 0; i < Singleton<Account>.Instance.ItemContainer.GetEquipItemList().Count; ++i)
                {
                    Item item = Singleton<Account>.Instance.ItemContainer.GetEquipItemList()[i];
                    ItemData itemData = new ItemData();
                    item.copyTo(ref itemData);
                    equipItemList.Add(itemData);
                }
                HeroData heroData = Singleton<Account>.Instance.CurrentHeroData;
                heroData.EquippedItemList = equipItemList;
                bool showHelmet = PO.Logic.Items.IsHelmetViewing(Singleton<Account>.Instance.CurrentUnitIdx);
                var inst = UnitCreator.createHero(UnitCreator.GET_INSTANT_HANDLE, heroData, false, false, showHelmet, null);

                // If hero creation fails, the error is logged and the camera is left without a new
                // unit.
                if (Ref.check(inst) == false)
                {
					global::PO.Logger.error("히어로 유닛 생성 실패, UnitIdx:{0}/{1}", heroData.HIDX, heroData.HeroName);
                    return;
                }

                WingData wingData = Singleton<Account>.Instance.WingContainer.GetEquippedWing();
                if (wingData != null)
                {
                    // The equipped wing is attached, then each costume entry with IsEquipped set
                    // is equipped on the same instance.
                    PO.Logic.Wing.EquipWingObject(inst, (PParamData_One._ID_WingInfo)wingData.PParamID, Singleton<Account>.Instance.WingContainer.DISPLAY_WING_ID, "Hero");
                }

                List<CostumeData> costumeData = Singleton<Account>.Instance.CostumeContainer.GetEquippedCostumeData();
                for (int i = 0; i < costumeData.Count; ++i)
                {
                    CostumeData data = costumeData[i];
                    if (data.IsEquipped)
                    {
                        PO.Logic.Costume.EquipCostume(data.PParamID, equipItemList, inst, false, data.EnchantLevel);
                    }
                }

                // In the callback given with the shape description, helmet items from the equipped
                // list are equipped again when helmet display is on.
                inst.get().ReservedDNADescription(CustomizingDNAValueConverter.HeroShapeDataToDescription(heroData.HeroShapeData), delegate ()
                {
                    if (showHelmet == true)
                    {
                        for (int i = 0; i < equipItemList.Count; i++)
                        {
                            if (PParam.Instance.GetData_Item(equipItemList[i].PParamID).SubCategory == (int)ItemSubCategory.Helmet)
                            {
                                ItemHelper.equipItem(inst, (PParamData_One._ID_Item)equipItemList[i].PParamID, true);
                            }
                        }
                    }
                });

                unit = inst.asUnit();
            }
            else
            {
                // speakerName 에 해당하는 npc 를 찾는다.
                PParamData_One.Data_Npc npcData = PParam.FindData(PParam.Instance.GetAllData_Npc(), v => v.BaseModel == speakerName);
                if (npcData != null) {
                    var inst = UnitCreator.createNpc((PParamData_One._ID_Npc)npcData.ID);
                    if (Ref.check(inst)) {
                        unit = inst.asUnit();
                    }
                }

                // speakerName 에 해당하는 몬스터 찾는다.
                if (npcData == null) {
                    PParamData_One.Data_Monster mobData = PParam.FindData(PParam.Instance.GetAllData_Monster(), v => v.BaseModel == speakerName);
                    if (mobData != null) {
                        // A monster is created without AI and in the FGT_MOB_1 faction group.
                        var inst = UnitCreator.createMonsterWithoutAI((PParamData_One._ID_Monster)mobData.ID, UnitCreator.GET_INSTANT_HANDLE, PParamData_One.FactionGroupType.FGT_MOB_1);
                        unit = inst.asUnit();
                    }
                }
            }

            if (unit != null) {
                // The unit's move agent, if it has one, is disabled before the camera plays the
                // unit.
                MoveAgent agent = unit.get().getMoveAgent();
                if (agent != null) {
                    agent.disable();
                }

                talkCamera.Play(unit, offset_y, rotationX, rotationY, cam_fov, aniName, active);
            } else {
                // Any speaker that produced no unit is logged with the talk ID, and this side
                // shows nothing new.
                Logger.error("캐릭터대화 테이블 speakerName 으로 해당 unit을 찾을수 없다, {0}/{1}", speakerName, GetTalkID());
            }
        }
		        
        
        protected override void _NextTalk(bool force = false)
        {
			if (force == false) {
				// Taps are ignored during the first 5% of the duration unless forced. Example:
				// with a duration of 10 s, calls in the first 0.5 s return early.
				if (_boxOpenTimer <= Config.TalkBoxModelDuration * 0.05f) {
					return;
				}
			}

            if (GetNextTalkID() != 0)
            {
                // When the next line uses another box type, this box closes immediately without a
                // fade before the manager shows that line.
                if (CheckNextBoxTypeIsNotSame())
                { 
                    CloseImmediately();
                }
                SingletonMB<TalkBoxManager>.Instance.Show(GetNextTalkID(), GetUnitHandle(),GetQuestInfo(),GetTalkID());
            }
            else
            {
                // With no next ID the conversation ends through Close, which fades out.
                Close();
            }
        }

        protected override void _SkipTalk()
        {
            // Shows the last talk of the same type, then forces _NextTalk so the open-time guard
            // cannot block the step past it.
            var lastTalk = _GetLastTalk_InSameType();
            if(lastTalk != 0)
            {
                if (CheckNextBoxTypeIsNotSame())
                {
                    CloseImmediately();
                }
                SingletonMB<TalkBoxManager>.Instance.Show(lastTalk, GetUnitHandle(), GetQuestInfo(), GetTalkID());
                _NextTalk(true);
            }
            else
            {
                Close();
            }
            btnSkipTalk.SetActive(false);
        }

        public override void Close()
        {
            btnNextTalk.SetActive(false);
            btnSkipTalk.SetActive(false);

            // With a fade-out time of 0, both containers snap off-screen (±1000 on x) and _Close
            // runs at once; the onFinished path is used only for a non-zero time.
            float fadeoutTime = 0f;

            _tweenOut = TweenPosition.Begin(_portraitContainer_L, fadeoutTime, new Vector3(-1000, 0, 0));
            _tweenOut.method = UITweener.Method.SineInOut;
            _tweenOut.ignoreTimeScale = false;

            _tweenOut = TweenPosition.Begin(_portraitContainer_R, fadeoutTime, new Vector3(1000, 0, 0));
            _tweenOut.method = UITweener.Method.SineInOut;
            _tweenOut.ignoreTimeScale = false;

            if (fadeoutTime == 0)
            {
                _Close();
                return;
            }

            _tweenOut.onFinished.Add(new EventDelegate(_Close));
  
        }

        void _Close()
        {
            // A 0.15 s fading cover hides the teardown; CloseImmediately runs in its callback.
            Singleton<Manager>.Instance.ShowFadingCover(false, 0.15f, () => {
                Singleton<Manager>.Instance.HideFadingCover(0.15f, null);
                CloseImmediately();
            });
        }

        public override void CloseImmediately()
        {
            base.CloseImmediately();

	        // Drops any pending _Close callback, so it cannot run a second time after this close.
	        if (_tweenOut != null)
	            _tweenOut.onFinished.Clear();
            
            gameObject.SetActive(false);

            _talkCamera_L.Stop();
            _talkCamera_R.Stop();

            _talkCamera_L.Disable();
            _talkCamera_R.Disable();

            SingletonMB<CameraAnchor>.Instance.DisableCameraBlur();
            SingletonMB<CameraAnchor>.Instance.EnableCameraBloom();

            // 대화 상호작용 쉴드
            Singleton<Manager>.Instance.OnShieldHelperDisappear(this);

        }

        // Interactable Shield Helper
        public UIBackShield.DisplayInfo        GetDisplayInfo()
        {
            // Depth 615 with AlphaZero true; the portrait box uses AlphaZero false.
            return new UIBackShield.DisplayInfo() { Depth = 615, AlphaZero = true, CallbackTouch = null };
        }
        // -----------

    }
}
