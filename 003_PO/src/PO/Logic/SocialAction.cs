/*
 * Plays social actions on heroes: one-time emotion animations and floating emoticon effects.
 * prepare must run first, because it stores the game sender and rebuilds the SocialActionContainer
 * lists from the social action table. ReqUseSocialAction is the local hero's path: it blocks
 * one-time actions in some unit states, sends a request and plays the action when the reply
 * arrives. SendUsedSocialAction handles another unit's action and ignores the local unit, whose
 * action the ReqUseSocialAction reply already plays. PlaySocialAction does playback for both
 * paths, using animation names cached by _InitPParamData and an emoticon config loaded on first
 * use.
 */
using PO.Network;
using PParamDTO;
using PParam3;

namespace PO.Logic
{
    public static class SocialAction
    {
        /// <summary>
        /// Set by prepare; ReqUseSocialAction needs it to be set before it is called.
        /// </summary>
        static PO.Network.IGameSender _game_Sender;

        public static void prepare()
        {
            _game_Sender = PO.Network.Interface.sender<PO.Network.IGameSender>();

            _InitPParamData();
        }

        public static void ReqUseSocialAction(int socialActionID)
        {
            // heroRef is captured by the reply callback and checked again there, since the hero
            // may be gone by the time the server answers.
            HeroRef heroRef = SingletonMB<World>.Instance.getMainHero();
            if (!Ref.check(heroRef))
                return;

            var sapInfo = PParam.Instance.GetData_SocialActionInfo(socialActionID);
            // Only one-time actions are blocked by unit state; emoticons play as an effect and are
            // not checked.
            if (sapInfo.Type == (int)PParamData_One.SocialActionType.OneTimeAction)
            {
                UnitState heroState = heroRef.get().getCurrentState();
                if (heroState.ThisType == UnitState.Type.Skill || heroState.ThisType == UnitState.Type.Abnormal
                    || heroState.ThisType == UnitState.Type.Corpse || heroState.ThisType == UnitState.Type.Research || heroState.ThisType == UnitState.Type.SpecialMove)
                {
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.SYSTEMMSG_BLOCK_USE_SOCIAL_ACTION);
                    return;
                }
            }


            // The indicator is hidden in the reply callback; the action plays only after the
            // server replies, never at the time of the request.
            UI.Manager.Instance.ShowNetworkResponse();
            _game_Sender.ReqUseEmotion(socialActionID, () =>
            {
                UI.Manager.Instance.HideNetworkResponse();

                if (Ref.check(heroRef))
                {
                    PlaySocialAction(heroRef, socialActionID);
                }
            });
        }

        public static void SendUsedSocialAction(int socialActionPParamID, int actorUnitIdx)
        {
            // The local player's own action was already played by the ReqUseSocialAction reply.
            if(Account.Instance.CurrentUnitIdx == actorUnitIdx)
            {
                return;
            }

            UnitRef unitRef = Singleton<UnitManager>.Instance.getUnit(actorUnitIdx);
            if (!Ref.check(unitRef))
                return;

            HeroRef heroRef = unitRef.asHero();
            if (!Ref.check(heroRef))
                return;
            PlaySocialAction(heroRef, socialActionPParamID);
        }

        /// <summary>
        /// Loaded on the first emoticon playback and reused afterwards.
        /// </summary>
        static SocialActionEmoticonConfig _emoticonConfig = null;
        public static void PlaySocialAction(HeroRef heroRef, int socialActionPParamID)
        {
            if (Ref.check(heroRef))
            {
                PParamData_One.Data_SocialActionInfo socialActionInfo = PParam.Instance.GetData_SocialActionInfo(socialActionPParamID);
                if(socialActionInfo.Type == (int)PParamData_One.SocialActionType.OneTimeAction)
                {
                    // A one-time action puts the hero into Emotion state with the animation name
                    // cached for this ID by _InitPParamData; when the animation ends, the callback
                    // returns the hero to Idle without blending.
                    heroRef.get().setState(UnitState.Type.Emotion, true, new UnitStateData_Emotion
                    {
                        EmotionAniName = Account.Instance.SocialActionContainer.AllEmototionAniNames[socialActionPParamID],
                        EmotionEndCallback = delegate ()
                        {
                            heroRef.get().setState(UnitState.Type.Idle, true, new UnitStateData_Idle{NoBlend = true});
                        }
                    });
                }
                else
                {
                    if(_emoticonConfig == null)
                    {
                        _emoticonConfig = SingletonMB<ResourceManager>.Instance.Load("GameData/SocialActionEmoticonConfig", false) as SocialActionEmoticonConfig;
                    }
                    // Offset choice: the default value, or its guild variant for guild members;
                    // then the first aspect entry within 0.01 of the screen ratio overrides it,
                    // again with a guild variant.
                    float emoticonOffset = _emoticonConfig.DefaultEmoticonOffset;
                    if(Account.Instance.GuildContainer.IsGuildMember(heroRef.get().HeroIdx))
                    {
                        emoticonOffset = _emoticonConfig.DefaultEmoticonOffset_Guild;
                    }

                    // This is width divided by height; for example 1920x1080 gives about 1.778,
                    // which matches an entry whose aspect is 1.77, since the gap of 0.008 is
                    // within 0.01.
                    float heightRatio = UnityEngine.Screen.width / (float)UnityEngine.Screen.height;
                    for(int i = 0; i < _emoticonConfig.EmotionOffsetInfos.Count; ++i)
                    {
                        SocialActionEmoticonConfig.EmotionOffsetInfo info = _emoticonConfig.EmotionOffsetInfos[i];
                        if(UnityEngine.Mathf.Abs(heightRatio - info.GetAspect()) <= 0.01f)
                        {
                            emoticonOffset = info.emoticonOffset;
                            if(Account.Instance.GuildContainer.IsGuildMember(heroRef.get().HeroIdx))
                            {
                                emoticonOffset = info.emoticonOffset_Guild;
                            }
                            UnityEngine.Debug.LogFormat("{0}:{1} 해상도 이모티콘 오프셋 사용!!!!!", info.width, info.height);
                            break;
                        }
                    }

                    // The effect is attached to the hero's root object and raised by the chosen
                    // offset along world up, with an LOD level taken from the unit.
                    FXHelper.startFX(socialActionInfo.FxName, heroRef.get().getRootGameObject(), UnityEngine.Vector3.up * emoticonOffset,
                        FXHelper.GetLodLevel(heroRef.asUnit()), false); 
                }
            }
        }

        /// <summary>
        /// Clears the two current-hero lists but not AllEmototionAniNames, whose entries are
        /// overwritten key by key and so persist across calls. Both lists keep only rows whose
        /// OwnerHero equals the current hero ID and are sorted by Order. Types other than
        /// OneTimeAction and Emoticon are ignored.
        /// </summary>
        private static void _InitPParamData()
        {
            Account.Instance.SocialActionContainer.CurrentHeroEmotionPParamDatas.Clear();
            Account.Instance.SocialActionContainer.CurrentHeroEmoticonPParamDatas.Clear();
            foreach (var info in PParam.Instance.GetAllData_SocialActionInfo())
            {
                if(info.Value.Type == (int)PParamData_One.SocialActionType.OneTimeAction)
                {
                    Account.Instance.SocialActionContainer.AllEmototionAniNames[info.Key] = info.Value.AniName;
                    if(info.Value.OwnerHero == (int)Account.Instance.CurrentHeroID)
                    {
                        Account.Instance.SocialActionContainer.CurrentHeroEmotionPParamDatas.Add(info.Value);
                    }
                }
                else if(info.Value.Type == (int)PParamData_One.SocialActionType.Emoticon)
                {
                    if(info.Value.OwnerHero == (int)Account.Instance.CurrentHeroID)
                    {
                        Account.Instance.SocialActionContainer.CurrentHeroEmoticonPParamDatas.Add(info.Value);
                    }
                }
            }

            Account.Instance.SocialActionContainer.CurrentHeroEmotionPParamDatas.Sort((x, y) => { return x.Order.CompareTo(y.Order); });
            Account.Instance.SocialActionContainer.CurrentHeroEmoticonPParamDatas.Sort((x, y) => { return x.Order.CompareTo(y.Order); });
        }
    }
}
