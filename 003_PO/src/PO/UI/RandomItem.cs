/*
 * Controls one reward card in a reveal screen. It fills its child CardEvents through SetInfo, and
 * on each tap it either raises the card one grade or, once the card reports its top grade, plays
 * the open animation with sound. After the card is open, a tap passes the stored currency type,
 * parameter and item index to the tooltip callback. The card's finished animation reports the item
 * index through the card callback.
 */
using PO.UI;
using System;
using UnityEngine;

namespace PO.UI
{
    public class RandomItem : MonoBehaviour
    {
        [SerializeField] private Animator _animator_loop;
        [SerializeField] private Animator _animator_open;

        private CardEvents _card;

        public bool IsOpen
        {
            get
            {
                return _isOpen;
            }
        }

        readonly string Snd_Open_1 = "SndUI_Gambling_Open_01";
        readonly string Snd_Open_2 = "SndUI_Gambling_Open_02";

        readonly string Snd_Card_1 = "SndUI_Gambling_Card_01_Switching"; //낮은 등급
        readonly string Snd_Card_2 = "SndUI_Gambling_Card_02_Switching"; //높은 등급

        private long _itemIdx;
        private CurrencyType _currentyType;
        private int _param;
        private GameObject _fx_cardEffect;
        private bool _isOpen = false;

        private Action<CurrencyType, int, long> _callback_showTooltip;
        /// <summary>
        /// The idle loop animator runs at a random 0.8 to 1.2 times speed, so several items on
        /// screen do not loop in step.
        /// </summary>
        private void Awake()
        {
            _card = GetComponentInChildren<CardEvents>();

            float rate = UnityEngine.Random.Range(0.8f, 1.2f);
            _animator_loop.speed = rate;
        }

        /// <summary>
        /// The card's SetInfo has to come before its Init, so the slot exists and the effects are
        /// parented under it.
        /// </summary>
        public void SetInfo(int startGrade, int grade, int subgrade, string itemName, string iconName, int amount = 0)
        {
            _card.SetInfo(startGrade, grade, subgrade, itemName, iconName, amount);
            _card.Init(grade);
        }

        /// <summary>
        /// Stored only to be handed to the tooltip callback once the card is open.
        /// </summary>
        public void SetInfo(CurrencyType type, int param)
        {
            _currentyType = type;
            _param = param;
        }

        public void SetItemIdx(long itemIdx)
        {
            _itemIdx = itemIdx;
        }

        public long GetItemIdx()
        {
            return _itemIdx;
        }

        /// <summary>
        /// Uses the higher-grade sounds. sound_play controls only the card sound; the open sound is
        /// still handed to the card.
        /// </summary>
        public void Open(bool sound_play)
        {
            _nextOpen(Snd_Card_2, Snd_Open_2, sound_play);
        }

        private void Open()
        {
            _isOpen = true;

            _animator_open.SetTrigger("PlayAni");

        }

        /// <summary>
        /// The lambda reads _itemIdx when the card finishes, not when the callback is set, so a
        /// later SetItemIdx is still reported.
        /// </summary>
        public void SetCallback(Action<long> card_callback, Action<CurrencyType, int, long> tooltip_callback)
        {
            _card.CompletedAni = () => {
                if (card_callback != null)
                {
                    card_callback(_itemIdx);
                }
            };

            _callback_showTooltip = tooltip_callback;
        }
        /// <summary>
        /// Rebind returns both animators to their default state so the card can be reused closed.
        /// </summary>
        public void Reset()
        {
            _isOpen = false;
            _animator_open.Rebind();
            _animator_loop.Rebind();

            if (_fx_cardEffect != null)
            {
                GameObject.Destroy(_fx_cardEffect);
                _fx_cardEffect = null;
            }
        }

        public void SetOpenSound(string sound_name)
        {
            _card.Sound(sound_name);
        }

        private void soundPlay(string sound_name)
        {
            SoundHelper.startSound(sound_name, null, transform.position, false, 0f, true, false);
        }
        private void OnClick()
        {
            if (_isOpen)
            {
                if (_callback_showTooltip != null)
                {
                    _callback_showTooltip(_currentyType, _param, _itemIdx);
                }
            }
            else
            {
                _nextOpen(Snd_Card_1, Snd_Open_1);
            }
        }

        public void ShowEffectAfterOpen()
        {

        }

        /// <summary>
        /// Does nothing without a CardEvents child. Below the top grade, each call only adds one
        /// grade with its effect. Once MaxGrade is true, the card sound may play, the open sound is
        /// passed to the card for CardEvent to play, and the open trigger fires. Taps use the
        /// low-grade sound pair and Open(bool) uses the high-grade pair.
        /// </summary>
        private void _nextOpen(string card_sound_name, string open_sound_name ,bool card_sound_play = true)
        {
            if (_card == null)
            {
                return;
            }

            if (_card.MaxGrade())
            {
                if (card_sound_play)
                {
                    soundPlay(card_sound_name);
                }
                    
                SetOpenSound(open_sound_name);
                Open();
            }
            else
            {
                _card.NextOpen();
            }
        }
    }
}
