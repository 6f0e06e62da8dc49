/*
 * Builds the arena result screen: the win, lose or draw sprite per team, one row per hero sorted
 * by score, and an experience bar that can carry across several level-ups. SetPlayerResult turns
 * hero results into rows through _addResult, which places each row into the grid for its team.
 * SetExpProgressData primes the bar and stores the experience left beyond the first bound. The bar
 * is then run by ProgressRun or SetActiveExpProgress. Each time it fills, _progressRunDone raises
 * the tracked level, plays the level-up effect and updates the hero. It then restarts the bar with
 * the leftover experience, so these steps chain until the experience is used up.
 */
namespace PO.UI
{
    using System;
    using System.Collections.Generic;
    using PO;
    using PO.Logic;
    using Account = PO.Account;
    using PParam3;
    using Shared;
    using UnityEngine;

    public class WigArenaResult_PlayerInfo : Widget
    {
        [SerializeField]
        private UIGrid _myTeamPlayerGridRoot;
        [SerializeField]
        private UIGrid _otherTeamPlayerGridRoot;
        [SerializeField]
        private UILabel _labelMyTeam;
        [SerializeField]
        private UILabel _labelOtherTeam;
        [SerializeField]
        private UnityEngine.GameObject _playerResultInfoPrefab;
        [SerializeField]
        private UISprite _myTeamResult;
        [SerializeField]
        private UISprite _otherTeamResult;
        [SerializeField]
        private UIProgressBarRunner _progressExp;
        /// <summary>
        /// Every row created by _addResult, kept so ClearAll can destroy them.
        /// </summary>
        private List<ArenaPlayerResultInfo> _allPlayerList = new List<ArenaPlayerResultInfo>();
        private System.Action _levelupFXCallback;
        /// <summary>
        /// Experience left over past the bar's current bound; _progressRunDone spends it across
        /// level-ups.
        /// </summary>
        protected int _excessExpForProgress;
        private UnityEngine.GameObject _objLevelUpBarFX;
        private int _currentHeroLevel;
        private int _currentHeroAwakenLevel;
        /// <summary>
        /// True when the hero was already at max level, so the bar shows awaken experience instead
        /// of normal experience.
        /// </summary>
        private bool _isPreMaxLevel;

        public WigArenaResult_PlayerInfo() : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();
            if (this._objLevelUpBarFX == null)
            {
                // Created only once; the effect is attached to the experience bar's sprite and
                // kept hidden until a level-up shows it.
                _objLevelUpBarFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Dungeon_LevelUp_Bar",
                    _progressExp.transform, _progressExp.GetComponent<UISprite>(), 0, 1);
            }
            if ((this._objLevelUpBarFX != null))
            {
                this._objLevelUpBarFX.SetActive(false);
            }
        }

        public void SetResult(AllianceType alliance, PParamData_One.GameClearType result)
        {
            string str = string.Empty;
            // Clear types other than win, lose or draw leave the sprite name empty.
            switch(result)
            {
                case PParamData_One.GameClearType.GCT_Win:
                    str = "Victory_txt";
                    break;

                case PParamData_One.GameClearType.GCT_Lose:
                    str = "Defeat_txt";
                    break;

                case PParamData_One.GameClearType.GCT_Draw:
                    str = "Draw_txt";
                    break;
            }
            // Only the sprite for the given alliance changes, so a full result needs a call per
            // alliance.
            if(alliance == Singleton<Account>.Instance.CurrentAlliance)
            {
                this._myTeamResult.spriteName = str;
            }
            else
            {
                this._otherTeamResult.spriteName = str;
            }
            // The labels always use team code A for the local team and B for the other, whatever
            // alliance is passed.
            this._labelMyTeam.text = Utility.GetTeamName(Shared.TeamCode._A);
            this._labelOtherTeam.text = Utility.GetTeamName(Shared.TeamCode._B);
        }

        public void SetPlayerResult(AllianceType alliance, int totalScore, List<ArenaHeroResult> heroResultDataList)
        {
            // Sorts the caller's list in place, highest score first, so rows are added in ranking
            // order.
            heroResultDataList.Sort((d1, d2) => d2.Score.CompareTo(d1.Score));
            for(int i = 0; i < heroResultDataList.Count; i++)
            {
                // Only the last row triggers a grid reposition, so the layout runs once per call
                // instead of once per row.
                bool needReposition = i >= (heroResultDataList.Count - 1);
                bool myHero = Singleton<Account>.Instance.CurrentHeroData.HIDX == heroResultDataList[i].HIDX;
                // Share of the total, rounded down: score 37 of a total of 120 gives 30.83, shown
                // as 30. A total of zero gives 0, which avoids dividing by zero.
                int percent = (totalScore == 0) ? 0 : Mathf.FloorToInt((((float) heroResultDataList[i].Score) / ((float) totalScore)) * 100f);
                int score = heroResultDataList[i].Score;
                this._addResult(alliance, heroResultDataList[i].HeroPParamID, heroResultDataList[i].HeroName, heroResultDataList[i].KillCount, score, myHero, heroResultDataList[i].bMvp, percent, needReposition);
            }
        }

        public void ProgressRun()
        {
            UIProgressBarRunner runner = this._progressExp;
            UIProgressBar component = this._progressExp.GetComponent<UIProgressBar>();
            // The awaken bar and the normal bar use different sprite pairs; ProgressRun picks the
            // pair before running.
            if(this._isPreMaxLevel)
            {
                UISprite spriteCurrentProgBar = runner.GetSpriteCurrentProgBar();
                if(spriteCurrentProgBar != null)
                {
                    spriteCurrentProgBar.spriteName = "awaken_exp_bar";
                }
                UISprite foregroundWidget = component.foregroundWidget as UISprite;
                if(foregroundWidget != null)
                {
                    foregroundWidget.spriteName = "window_32";
                }
            }
            else
            {
                UISprite sprite = runner.GetSpriteCurrentProgBar();
                if(sprite != null)
                {
                    sprite.spriteName = "exp_bar";
                }
                UISprite widget = component.foregroundWidget as UISprite;
                if(widget != null)
                {
                    widget.spriteName = "window_17";
                }
            }
            runner.Run();
        }

        public void ClearAll()
        {
            for(int i = 0; i < this._allPlayerList.Count; i++)
            {
                // DestroyImmediate removes the rows right away, so new rows can be added and
                // repositioned in the same frame.
                UnityEngine.Object.DestroyImmediate(this._allPlayerList[i].gameObject);
            }
            this._allPlayerList.Clear();
        }

        private string GetTeamString(AllianceType _type)
        {
            if(_type == AllianceType.Arkand)
            {
                return StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_ALLIANCE_AKAND);
            }
            return StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_ALLIANCE_BELZAV);
        }

        private AllianceType GetOtherTeam()
        {
            if(Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand)
            {
                return AllianceType.Belzabue;
            }
            return AllianceType.Arkand;
        }

        public void SetExpProgressData(int startExp, int gainExp, int boundExp, int currentLevel, int currentAwakenLevel)
        {
            // Experience past the first bound. For example, start 800, gain 500 and bound 1000
            // give 300, which the level-up callback spends. If the bound is never reached, the
            // value is negative and the callback does not fire.
            this._excessExpForProgress = (startExp + gainExp) - boundExp;
            this._currentHeroLevel = currentLevel;
            this._currentHeroAwakenLevel = currentAwakenLevel;
            if(this._currentHeroLevel >= Logic.Account.GetHeroMaxLevel())
            {
                this._isPreMaxLevel = true;
            }
            else
            {
                this._isPreMaxLevel = false;
            }
            this._progressExp.Init();
            // The bar animates from startExp toward startExp + gainExp, against boundExp as its
            // full value.
            this._progressExp.SetValues((float) startExp, (float) (startExp + gainExp), (float) boundExp);
            // _progressRunDone runs when the bar fills, that is, on a level-up.
            this._progressExp.SetDoneCallback(new System.Action(this._progressRunDone));
        }

        public void SetActiveExpProgress(bool active)
        {
            this._progressExp.gameObject.SetActive(active);
            if(active)
            {
                this._progressExp.Run();
            }
            else
            {
                this._progressExp.Stop();
            }
        }

        private void _progressRunDone()
        {
            int requiredExp;
            UIProgressBarRunner progressExp = this._progressExp;
            // At max level each fill counts as one awaken level. Otherwise the normal level rises.
            if(this._isPreMaxLevel)
            {
                this._currentHeroAwakenLevel++;
            }
            else
            {
                this._currentHeroLevel++;
                Dictionary<int, PParamData_One.Data_ExpTable> allData_ExpTable = PParam.Instance.GetAllData_ExpTable();
                // Reaching the end of the experience table while the account has no awaken level
                // also counts as the first awaken level.
                if((this._currentHeroLevel >= allData_ExpTable.Count) && (Singleton<Account>.Instance.AwakenData.AwakenLevel < 1))
                {
                    this._currentHeroAwakenLevel++;
                }
            }
            if(this._objLevelUpBarFX != null)
            {
                // Turning the effect off and on again restarts it even if it is still playing from
                // a previous level-up.
                this._objLevelUpBarFX.SetActive(false);
                this._objLevelUpBarFX.SetActive(true);
            }
            Hero hero = SingletonMB<World>.Instance.getMainHero().get();
            // If the normal level-up is refused, the awaken level-up is applied instead.
            if(!PO.Logic.Heroes.heroLevelup(hero.UnitIdx, (short) this._currentHeroLevel, false))
            {
                PO.Logic.Heroes.heroAwakenLevelup(hero.UnitIdx, (short) this._currentHeroAwakenLevel, 0L, false);
            }
            Vector3 position = hero.getDummyPosition(DummyBone.DummyBoneType.Headup);
            // Height from the hero's center to the head point, used to scale a class-specific
            // vertical offset.
            float top = position.y - hero.getDummyPosition(DummyBone.DummyBoneType.Center).y;
            float offset = 0f;
            switch(((PParamData_One._ID_Hero) hero.PParamID))
            {
                case PParamData_One._ID_Hero.H_Warrior:
                    offset = top * 0.35f;
                    break;

                case PParamData_One._ID_Hero.H_Mage:
                    offset = top * 0.3f;
                    break;

                case PParamData_One._ID_Hero.H_Assassin:
                    offset = top * -0.02f;
                    break;
            }
            position.y += offset;
            Camera currentCamera = SingletonMB<CameraAnchor>.Instance.CurrentCamera;
            if(currentCamera != null)
            {
                position = currentCamera.WorldToScreenPoint(position);
            }
            // Converts the screen point to this widget's scale, then maps x into a 1280-wide space
            // centered on zero. For example, x at half the screen width gives 0.5 × 1280 − 640 =
            // 0. y is shifted by half the screen height.
            position.y *= 1f / base.transform.localScale.y;
            position.x *= 1f / base.transform.localScale.x;
            position.x = position.x / ((float) Screen.width);
            position.x *= 1280f;
            position.x -= 640f;
            position.y -= Screen.height / 2;
            if(this._isPreMaxLevel)
            {
                requiredExp = (int) (Logic.Account.GetAwakenEndExp() - Logic.Account.GetAwakenStartExp());
            }
            else
            {
                // Experience for the next level is the gap between two table entries, for the new
                // level and the one below it.
                PParamData_One.Data_ExpTable data2 = PParam.Instance.GetData_ExpTable(this._currentHeroLevel - 1);
                requiredExp = PParam.Instance.GetData_ExpTable(this._currentHeroLevel).Exp - data2.Exp;
            }
            // The refill runs from zero toward the leftover experience before it is reduced below.
            // Setting the done callback again makes further fills chain into more level-ups.
            progressExp.SetValues(0f, (float) this._excessExpForProgress, (float) requiredExp);
            progressExp.SetDoneCallback(new System.Action(this._progressRunDone));
            progressExp.Run();
            // Leftover experience is spent by one level's requirement and clamped at zero when it
            // falls short.
            if(this._excessExpForProgress < requiredExp)
            {
                this._excessExpForProgress = 0;
            }
            else
            {
                this._excessExpForProgress -= requiredExp;
            }
        }

        private void _addResult(AllianceType alliance, int heroID, string name, int kill, int score, bool myHero, bool mvp, int percent, bool needReposition = true)
        {
            // A new row is created from the prefab for each hero and placed in its team's grid.
            UnityEngine.GameObject child = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(this._playerResultInfoPrefab);
            if(child == null)
            {
                return;
            }
            UIGrid parent = null;
            if(alliance == Singleton<Account>.Instance.CurrentAlliance)
            {
                parent = this._myTeamPlayerGridRoot;
            }
            else
            {
                parent = this._otherTeamPlayerGridRoot;
            }
            child.transform.SetParent(parent.transform);
            // The transform is reset after parenting so the row takes the grid's scale and
            // position instead of the prefab's.
            child.transform.localScale = Vector3.one;
            child.transform.localPosition = Vector3.zero;
            child.transform.localRotation = Quaternion.identity;
            ArenaPlayerResultInfo component = child.GetComponent<ArenaPlayerResultInfo>();
            if(component == null)
            {
                // A prefab without the result component is discarded and not tracked.
                UnityEngine.Object.DestroyImmediate(child);
            }
            else
            {
                component.SetPlayerReulstInfo(Utility.GetHeroClassIconNameByHeroID((PParamData_One._ID_Hero) heroID), name, kill, score, percent, myHero, mvp);
                this._allPlayerList.Add(component);
                if(needReposition)
                {
                    parent.Reposition();
                }
            }
        }
    }
}
