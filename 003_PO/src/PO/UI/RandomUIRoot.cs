/*
 * Drives the card reveal animation and its effects. SetInfo stores the card count and picks an
 * anticipation effect from the best grade. Play hands the count to the Animator, Again fires its
 * again trigger, and Reset rebinds the Animator and drops the effect. The private steps enable
 * effects, the back plane and looped BGM, and forward completion to the three callbacks from
 * SetCallback.
 */
using System;
using UnityEngine;

namespace PO.UI
{
    public class RandomUIRoot : MonoBehaviour
    {
    	readonly string FXOpenExpectName_1 = "FX/Prefabs/FXUI/FX_UI_Gambling_Open_Expect_01";
    	readonly string FXOpenExpectName_2 = "FX/Prefabs/FXUI/FX_UI_Gambling_Open_Expect_02";
    	readonly string FXOpenExpectName_3 = "FX/Prefabs/FXUI/FX_UI_Gambling_Open_Expect_03";
        readonly string FXOpenName = "FX/Prefabs/FXUI/FX_UI_Gambling_Open_01";
        readonly string FXBackPlaneName = "FX/Prefabs/FXUI/FX_UI_Gambling_BackPlane_01";
        readonly string FXSound_BGM = "SndUI_Gambling_BGM";

        private GameObject _gradeOpenFXobj = null;
        private Animator _animator_root = null;
        private GameObject _openFXobj = null;
        private GameObject _backPlaneFXobj = null;
        /// <summary>
        /// Created on the first ShowBackPlane and reused afterwards. HideBackPlane only stops it,
        /// while OnDestroy stops and destroys it.
        /// </summary>
        private SoundHelper _bgm;

        private int _cardCount = 0;
        private Action _completedOpenAniCallback = null;
        private Action _completedAgainAniCallback = null;
        private Action _showCardsCallback = null;

        private void Awake()
        {
            _animator_root = GetComponent<Animator>();

            // Both effects are created once here and kept hidden until the animation steps enable
            // them.
            _openFXobj = FXUIHelper.GetFxUI(FXOpenName, this.transform, GetComponentInChildren<UIWidget>(), 0, 1);
            if (_openFXobj != null)
            {
                _openFXobj.SetActive(false);
            }

            _backPlaneFXobj = FXUIHelper.GetFxUI(FXBackPlaneName, this.transform, GetComponentInChildren<UITexture>(), 0, -10);
            if (_backPlaneFXobj != null)
            {
                // Places the back plane 800 units back along local z.
                _backPlaneFXobj.transform.localPosition = new Vector3(0, 0, 800f);
                _backPlaneFXobj.SetActive(false);
            }
        }

        private void OnDestroy()
        {
            if (_bgm != null)
            {
                _bgm.stop();
                _bgm.perfectlyDestroy();
            }
        }

        public void Play()
        {
            _animator_root.SetInteger("CardCount", _cardCount);
        }

        /// <summary>
        /// A best grade above 4 uses effect 03, 3 or 4 uses 02, and 2 or below uses 01, so a
        /// highestGrade of 5 gives 03. Each call creates a new effect object, and Reset destroys
        /// it.
        /// </summary>
        public void SetInfo(int cardcount, int bestGrade)
        {
            _cardCount = cardcount;

            string grade_fx_name = string.Empty;
            if (bestGrade > 4) { grade_fx_name = FXOpenExpectName_3; }
            else if(bestGrade > 2) { grade_fx_name = FXOpenExpectName_2; }
            else { grade_fx_name = FXOpenExpectName_1; }
            _gradeOpenFXobj = FXUIHelper.GetFxUI(grade_fx_name, transform, GetComponentInChildren<UIWidget>(), 0, 1);

            if (_gradeOpenFXobj != null)
            {
                _gradeOpenFXobj.SetActive(false);
            }
        }

        public void Again()
        {
            _animator_root.SetTrigger("Again");
        }

        public void SetCallback(Action open_callback, Action again_callback, Action show_cards_callback)
        {
            _completedOpenAniCallback = open_callback;
            _completedAgainAniCallback = again_callback;
            _showCardsCallback = show_cards_callback;
        }

        public void Reset()
        {
            // Rebind re-initialises the Animator, so the next Play starts from its default state.
            _animator_root.Rebind();
            if (_gradeOpenFXobj != null)
            {
                Destroy(_gradeOpenFXobj);
                _gradeOpenFXobj = null;
            }
        }

        private void RandomColl()
        {
            // Requires SetInfo to have run since the last Reset; otherwise the effect reference is
            // null.
            _gradeOpenFXobj.SetActive(true);
        }

        private void CompletedOpenAni()
        {
            if (_completedOpenAniCallback != null)
                _completedOpenAniCallback();
        }

        private void CompletedAgainAni()
        {
            if (_completedAgainAniCallback != null)
                _completedAgainAniCallback();
        }

        private void ShowBackPlane()
        {
            if (_backPlaneFXobj != null)
            {
                _backPlaneFXobj.SetActive(true);
            }

            if (_showCardsCallback != null)
                _showCardsCallback();

            // Starts the looped BGM once. Later calls only resume it if it has stopped.
            if (_bgm == null)
            {
                _bgm = SoundHelper.startSound(FXSound_BGM, null, this.transform.position, false, 0.0f, true, false);
                if (_bgm != null)
                    _bgm.setLoop();
            }
            else
            {
                if (!_bgm.isPlaying())
                    _bgm.play();
            }            
        }

        private void HideBackPlane()
        {
            if (_backPlaneFXobj != null)
            {
                _backPlaneFXobj.SetActive(false);
            }            

            if (_bgm != null)
            {
                _bgm.stop();
            }            
        }

        private void ShowOpenFX()
        {
            if (_openFXobj != null)
            {
                // Turning the effect off first means enabling it takes effect even when it is
                // already active, so the effect restarts on each call.
                _openFXobj.SetActive(false);
                _openFXobj.SetActive(true);
            }
        }
    }
}
