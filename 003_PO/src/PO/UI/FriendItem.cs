/*
 * Builds the rows of the reusable friend scroll views, where each row is tied to one hero through
 * FriendCellData.HeroIdx. FriendItem's Awake wires buttons through the virtual InitButtons, and
 * UpdateData looks the hero up in Account.Instance.FriendContainer and fills the name, level,
 * last-play and portrait widgets through SetInfo. Because the cell is built with
 * UpdateType.Update, update runs every frame and calls the TimerUpdate hook. The friend-list,
 * recommend, request and block subclasses add their own buttons, and some also add badges,
 * connection state or a send-gift cooldown. Every button handler reads _refFriendCellData when it
 * is clicked, so a reused cell acts on whichever hero it was last given.
 */
using System;
using UnityEngine;
using Shared;
using ZENMERO;

namespace PO.UI
{
    /// <summary>
    /// Per-row data handed to a reused cell; HeroIdx is the key used for every FriendContainer and
    /// BlockedData lookup in the cells below.
    /// </summary>
    public class FriendCellData : IReuseCellData
    {
        int index;
        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        /// <summary>
        /// Hero index of the row, passed unchanged to Logic.Friend and Logic.Party calls when a row
        /// button is clicked.
        /// </summary>
        public long HeroIdx;

        public bool Selected
        {
            set;
            get;
        }
    }

    public class FriendItem : UIReuseScrollViewCell
    {
        [SerializeField]
        private UITexture Portrait;
        [SerializeField]
        private UILabel Level;
        [SerializeField]
        private UILabel CharName;
        [SerializeField]
        private UILabel LastPlayTime;

        /// <summary>
        /// Set by UpdateData and read by the button closures wired in InitButtons, which run in
        /// Awake before any data arrives.
        /// </summary>
        protected FriendCellData _refFriendCellData;
        protected bool _sendFriendPoint;
        
        /// <summary>
        /// UpdateType.Update makes the base cell call update each frame, which drives TimerUpdate.
        /// </summary>
        public FriendItem() : base(UpdateType.Update)
        {
        }
        
        /// <summary>
        /// Button wiring happens once per cell object; later reuse only swaps _refFriendCellData,
        /// so handlers need no rewiring.
        /// </summary>
        public void Awake()
        {
            InitButtons();
        }

        public virtual void InitButtons()
        {
        }

        public virtual void InitRemainTime()
        {
        }

        /// <summary>
        /// Input that is not a FriendCellData is ignored. The cell reference is stored before the
        /// lookup, so if no friend exists for the index, the labels and portrait keep what the cell
        /// showed before while the buttons already target the new hero.
        /// </summary>
        public override void UpdateData(IReuseCellData slotData)
        {
            FriendCellData tmp_data = slotData as FriendCellData;

            if (tmp_data == null)
            {
                return;
            }

            _refFriendCellData = tmp_data;

            FriendInfo friendInfo = Account.Instance.FriendContainer.GetFriendInfoByIndex(_refFriendCellData.HeroIdx);

            if(friendInfo == null)
            {
                return;
            }

            string _lastPlayTime = Account.Instance.FriendContainer.LastPlayTimeToString(friendInfo.LastPlayTime);
            SetInfo(friendInfo.Name, friendInfo.Level, friendInfo.HeroPParamID, _lastPlayTime, friendInfo.SecondClassID);
        }
        
        /// <summary>
        /// pparamID is cast to the hero ID enum and combined with secondClassID to choose the
        /// portrait icon name.
        /// </summary>
        protected void SetInfo(string char_name, int level, int pparamID, string connectDataText, int secondClassID)
        {
            CharName.text = char_name;
            Level.text = level.ToString();
            LastPlayTime.text = connectDataText;

            string iconName = Logic.Heroes.GetHeroPortraitIconName((PParam3.PParamData_One._ID_Hero)pparamID, secondClassID);
            Texture tex = ResourceManager.Instance.GetIcon(iconName);

            // If the icon fails to load, the previous texture stays on the portrait and only an
            // error is logged.
            if (tex != null)
            {
                Portrait.mainTexture = tex;
            }
            else
            {
                Logger.error("FriendItem::SetInfo , Portrait Texture 로드 실패 ");
            }
        }

        public override void update(float elapsed_time)
        {
            TimerUpdate();
        }

        public virtual void TimerUpdate()
        {
        }
        
        public virtual void OnTouchItem(ButtonHandler touchButton)
        {
        }

        public Vector3 GetPortaitWorldPosition()
        {
            return Portrait.worldCenter;
        }

        /// <summary>
        /// Returns the label text rather than stored data, so the sub-menu receives whatever name
        /// SetInfo last wrote.
        /// </summary>
        protected string _getName()
        {
            return CharName.text;
        }
    }

    /// <summary>
    /// Row of the accepted-friends list, with whisper, invite, gift send and receive, delete and
    /// sub-menu buttons, a "new" badge and a per-frame send-gift cooldown.
    /// </summary>
    public class FriendItem_FriendList : FriendItem
    {
        private UILabel _timeText;
        private BadgeItem _newBadge;
        
        private ButtonHandler _whisperBtn;
        private ButtonHandler _inviteBtn;
        private ButtonHandler _sendGiftBtn;
        private ButtonHandler _receiveGiftBtn;

        /// <summary>
        /// Starts false; whisper and invite are toggled only when this value changes.
        /// </summary>
        private bool _isConnected;

        public override void InitButtons()
        {
            // Only the four buttons whose enabled state changes later are kept in fields; delete
            // and sub-menu are wired without being stored.
            _whisperBtn = ButtonHandler.Click(gameObject, "Button_Whisper", delegate(ButtonHandler e)
            {
                Logic.Friend.OpenWhisperUI(_refFriendCellData.HeroIdx);
            });

            _inviteBtn = ButtonHandler.Click(gameObject, "Button_Invite", delegate(ButtonHandler e)
            {
                Logic.Party.RequestInviteToParty(_refFriendCellData.HeroIdx);
            });

            _sendGiftBtn = ButtonHandler.Click(gameObject, "Button_Gift_Send", delegate(ButtonHandler e)
            {
                Logic.Friend.ReqSendFriendPoint(_refFriendCellData.HeroIdx);
            });

            _receiveGiftBtn = ButtonHandler.Click(gameObject, "Button_Gift_Receive", delegate(ButtonHandler e)
            {
                Logic.Friend.ReqReceiveFriendPoint(_refFriendCellData.HeroIdx);
            });
            
            ButtonHandler.Click(gameObject, "Button_Delete", delegate(ButtonHandler e)
            {
                Logic.Friend.DeleteFriend(_refFriendCellData.HeroIdx);
            });

            // The cooldown label is the child named "Timer" under the send-gift button, and its
            // widgets are handed to that button through SetExceptionWidget.
            GameObject obj = Utility.findChild(_sendGiftBtn.gameObject,"Timer");
            _timeText = obj.GetComponent<UILabel>();

            UIWidget[] widgets = _timeText.GetComponents<UIWidget>();
            _sendGiftBtn.SetExceptionWidget(widgets);

            _newBadge = Utility.findChildComponent<BadgeItem>(gameObject, "BadgeItem");

            ButtonHandler.Click(gameObject, "Button_SubMenu", delegate(ButtonHandler e)
            {
                Logic.Friend.ShowSubMenu(_refFriendCellData.HeroIdx, _getName());
            });
        }

        public override void OnTouchItem(ButtonHandler touchButton)
        {
        }
        
        /// <summary>
        /// The base call sets _refFriendCellData and the shared labels; the friend is then looked
        /// up again for the list-specific state.
        /// </summary>
        public override void UpdateData(IReuseCellData slotData)
        {
            base.UpdateData(slotData);

            FriendInfo friend = Account.Instance.FriendContainer.GetFriendInfoByIndex(_refFriendCellData.HeroIdx);

            if(friend == null)
            {
                Logger.error("친구리스트에 인덱스:{0} 인 데이터가 없다.", _refFriendCellData.HeroIdx);
                return;
            }

            // The badge shows New while the hero is absent from the FriendList badge set, and is
            // hidden once it is present.
            _setBadge(!BadgeManager.Contain(BadgeType.FriendList, friend.HeroIdx));
            _receiveGiftBtn.IsEnabledWithColor = friend.IsReceiveAbleFriendPoint;

            // A non-zero ZonePParamID counts as connected; for example, 0 gives false and any
            // other value gives true.
            bool connected = false;
            if (friend.ZonePParamID != 0)
            {
                connected = true;
            }
            // Whisper and invite change only on a transition. If a reused cell held a connected
            // friend and now shows one with ZonePParamID 0, both are disabled; two disconnected
            // friends in a row leave them as they were.
            if (_isConnected != connected)
            {
                _isConnected = connected;

                _whisperBtn.IsEnabledWithColor = _isConnected;
                _inviteBtn.IsEnabledWithColor = _isConnected;
            }

            // Runs after the connection block so that a closed party feature can still turn invite
            // off even when the friend is connected.
            UpdateContentsVersionUI(_isConnected);
        }
        
        /// <summary>
        /// Called every frame; both guards cover frames before UpdateData has run or before the
        /// container exists.
        /// </summary>
        public override void TimerUpdate()
        {
            if (_refFriendCellData == null)
            {
                return;
            }
            
            if (Account.Instance.FriendContainer == null)
            {
                return;
            }
            
            FriendInfo friendInfo = Account.Instance.FriendContainer.GetFriendInfoByIndex(_refFriendCellData.HeroIdx);
            if (friendInfo != null)
            {
                _setSendGiftButton(friendInfo.SendFriendPointRemainTime);
            }
        }

        /// <summary>
        /// Only an exact 0 enables sending and clears the label; any other value disables the
        /// button and shows the time formatted by Utility.GetRemainTime_Short.
        /// </summary>
        private void _setSendGiftButton(float remain_time)
        {
            if (remain_time == 0.0f)
            {
                _sendGiftBtn.IsEnabledWithColor = true;
                _timeText.text = string.Empty;
            }
            else
            {
                _sendGiftBtn.IsEnabledWithColor = false;
                _timeText.text = Utility.GetRemainTime_Short(remain_time);
            }
        }

        /// <summary>
        /// Invite is disabled when Party content is closed on either the server or the client flag;
        /// this method never enables it again.
        /// </summary>
        public void UpdateContentsVersionUI(bool connect)
        {
            var Info = ContentsVersionController.Instance.contentsInfos[ContentsVersionController.ContentsType.Party];
            if (Info.isServerOpen == false || Info.isOpen == false)
            {
                _inviteBtn.IsEnabledWithColor = false;
            }
        }

        private void _setBadge(bool active)
        {
            BadgeState state = BadgeState.Hide;
            if (active == true)
            {
                state = BadgeState.New;
            }

            _newBadge.SetBadge(state);
        }
    }

    /// <summary>
    /// Row of the recommend or search list, with a friend-request button and a sub-menu button.
    /// </summary>
    public class FriendItem_RecommendList : FriendItem
    {
        public override void InitButtons()
        {
            ButtonHandler.Click(gameObject, "Button_Request", delegate(ButtonHandler e)
            {
                // The state is read at click time: Recommend sends the request through the
                // recommend path, and every other state goes through the search path.
                var state = Account.Instance.FriendContainer.GetFriendStateByIndex(_refFriendCellData.HeroIdx);

                if (state == FriendState.Recommend)
                {
                    Logic.Friend.RequestFriendByRecommend(_refFriendCellData.HeroIdx);
                }
                else
                {
                    Logic.Friend.RequestFriendBySearch(_refFriendCellData.HeroIdx);
                }              
            });
            // UseOffset is set on the handler that Click returns for the sub-menu button.
            ButtonHandler.Click(gameObject, "Button_SubMenu", delegate(ButtonHandler e)
            {
                Logic.Friend.ShowSubMenu(_refFriendCellData.HeroIdx, _getName());
            })
            .UseOffset = false;
        }

        public override void OnTouchItem(ButtonHandler touchButton)
        {
        }
    }
    
    /// <summary>
    /// Row of the incoming-requests list, with accept, decline and sub-menu buttons and a "new"
    /// badge.
    /// </summary>
    public class FriendItem_RequestList : FriendItem
    {
        private BadgeItem _newBadge;

        public override void InitButtons()
        {
            _newBadge = Utility.findChildComponent<BadgeItem>(gameObject, "BadgeItem");
            ButtonHandler.Click(gameObject, "Button_Accept", delegate(ButtonHandler e)
            {
                // Accepting passes FriendState.Request along with the hero index.
                Logic.Friend.AcceptFriend(_refFriendCellData.HeroIdx, FriendState.Request);
            });
            ButtonHandler.Click(gameObject, "Button_Decline", delegate(ButtonHandler e)
            {
                Logic.Friend.DeclineFriend(_refFriendCellData.HeroIdx);
            });
            ButtonHandler.Click(gameObject, "Button_SubMenu", delegate(ButtonHandler e)
            {
                Logic.Friend.ShowSubMenu(_refFriendCellData.HeroIdx, _getName());
            });
        }

        public override void UpdateData(IReuseCellData slotData)
        {
            base.UpdateData(slotData);

            FriendInfo friend = Account.Instance.FriendContainer.GetFriendInfoByIndex(_refFriendCellData.HeroIdx);
            if (friend == null)
            {
                return;
            }

            // A missing entry is skipped; the badge shows while
            // the hero is not yet in the FriendRequest badge set.
            _setBadge(!BadgeManager.Contain(BadgeType.FriendRequest, friend.HeroIdx));
        }
        
        public override void OnTouchItem(ButtonHandler touchButton)
        {
        }
        
        private void _setBadge(bool active)
        {
            BadgeState state = BadgeState.Hide;
            if (active == true)
            {
                state = BadgeState.New;
            }

            _newBadge.SetBadge(state);
        }
    }
    
    /// <summary>
    /// Row of the blocked-heroes list; its data comes from BlockedData instead of FriendInfo.
    /// </summary>
    public class FriendItem_BlockList : FriendItem
    {
        public override void InitButtons()
        {
            ButtonHandler.Click(gameObject, "Button_Unblock", delegate(ButtonHandler e)
            {
                // The blocked record is fetched at click time, and its name and HIDX are sent with
                // isBlock false to lift the block.
                BlockedData blockedHero = Account.Instance.FriendContainer.GetBlockDataByIdx(_refFriendCellData.HeroIdx);
                Boolean isBlock = false;
                string heroName =  blockedHero.HeroDisplayData.HeroName;
                long heroIndex = blockedHero.HeroDisplayData.HIDX;
                Logic.Friend.ReqBlockHero(isBlock, heroIndex, heroName);

            });
            ButtonHandler.Click(gameObject, "Button_SubMenu", delegate(ButtonHandler e)
            {
                Logic.Friend.ShowSubMenu(_refFriendCellData.HeroIdx, _getName());
            })
            .UseOffset = false;
        }
        
        /// <summary>
        /// Replaces the base UpdateData entirely, because blocked heroes are read through
        /// GetBlockDataByIdx rather than GetFriendInfoByIndex; the fields still go through SetInfo.
        /// </summary>
        public override void UpdateData(IReuseCellData slotData)
        {
            FriendCellData tmp_data = slotData as FriendCellData;

            if (tmp_data == null)
            {
                return;
            }

            _refFriendCellData = tmp_data;

            BlockedData blockedHeroData = Account.Instance.FriendContainer.GetBlockDataByIdx(_refFriendCellData.HeroIdx);
            string _lastPlayTime = Account.Instance.FriendContainer.LastPlayTimeToString(blockedHeroData.LastPlayTime);
            SetInfo(blockedHeroData.HeroDisplayData.HeroName, blockedHeroData.HeroDisplayData.HeroLevel,
                blockedHeroData.HeroDisplayData.HeroPParamID, _lastPlayTime, blockedHeroData.HeroDisplayData.SecondClassID);
        }
    }
}
