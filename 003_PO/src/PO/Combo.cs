/*
 * Keeps one global combo counter. increase counts each distinct hit and restarts the idle timer,
 * and update ends the combo once SharedConstants.COMBO_INIT_TIME passes without a hit, reporting
 * the count through FinishedCallback and resetting. Attack and hit IDs stop one hit from being
 * counted twice.
 */
namespace PO
{
    using System;

    public static class Combo
    {
        private static float _elapsed_time = 0.0f;
        public static int Count { get; private set;}
        public static System.Action StartedCallback { get; set; }
        public static System.Action<int> FinishedCallback { get; set; }
        public static System.Action<int> ChangedCallback { get; set; }

        public static int _prevAttackID = -1;
        public static int _nowAttackID = -1;
        public static int _hitID = -1;


        public static void update(float elapsed_time)
        {
            // After a reset Count is -1, so no idle time accumulates until a hit is counted.
            if (Count >= 0)
            {
                _elapsed_time += elapsed_time;
                if (_elapsed_time >= SharedConstants.COMBO_INIT_TIME)
                {
                    if (FinishedCallback != null)
                        FinishedCallback(Count);
                    _clear();
                }
            }
        }

        public static void init(System.Action startedCallback, System.Action<int> finishedCallback, System.Action<int> changedCallback)
        {
            _clear();
            StartedCallback = startedCallback; FinishedCallback = finishedCallback; ChangedCallback = changedCallback;
            // Logic.Combat.changedComboCount is chained after the caller's handler and is attached
            // even when changedCallback is null.
            ChangedCallback += Logic.Combat.changedComboCount;
        }

        public static void increase(int nowHitID = 0)
        {
            if (_prevAttackID != _nowAttackID)
            {
                _prevAttackID = _nowAttackID;		// hitID의 갱신을 위해 한 번 발동되고 나서, attackID가 바꼈을 때 쯤에 갱신되게 보정.
                _hitID = -1;
            }

            // A repeated hit ID within the same attack is ignored and does not restart the timer;
            // after setAttackID(5), calling increase(2) twice counts once.
            if (_hitID == nowHitID)
                return;
            _hitID = nowHitID;

            _elapsed_time = 0;
            // From the -1 left by a reset, the first counted hit makes Count 0 and fires nothing;
            // the second makes it 1 and fires StartedCallback, then ChangedCallback.
            ++Count;

            if (Count == 1)
            {
                if (StartedCallback != null)
                    StartedCallback();
            }

            if (Count >= 1)
            {
                if (ChangedCallback != null)
                    ChangedCallback(Count);
            }
        }

        public static void setAttackID(int attackID)
        {
            _nowAttackID = attackID;
        }

        private static void _clear()
        {
            _elapsed_time = 0;
            Count = -1;
			_prevAttackID = -1;
			_nowAttackID = -1;
			_hitID = -1;
		}
    }
}
