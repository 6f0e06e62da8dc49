using System;

namespace PO.GameMode
{
    /// <summary>
    /// 게임모드 기본
    /// clear : 모드 종료
    /// ModeEnterCompleted : 모드에 입장 완료 했을 때
    /// </summary>
    public abstract class Base
    {
        /// <summary>
        /// 게임모드 타입
        /// </summary>
        public Type Type { get; private set; } 

        public Base(Type type)
        {
            Type = type;
        }

        /// <summary>
        /// 업데이트
        /// </summary>
        /// <param name="elapsed_time"></param>
        public abstract void update(float elapsed_time);

        /// <summary>
        /// 모드 준비
        /// </summary>
        public abstract void prepare();

        /// <summary>
        /// 게임모드 종료시 행동 처리부
        /// </summary>
        public abstract void clear();

        /// <summary>
        /// 게임모드 상황에 맞춰 UI 불러오기
        /// </summary>
        /// <param name="completeCallback"></param>
        public abstract void loadMainUI(Action completeCallback);

        /// <summary>
        /// 맵을 모두 불러옴
        /// </summary>
        public abstract void mapLoadCompleted();

        /// <summary>
        /// 히어로 로드 완료
        /// </summary>
        public virtual void heroLoadComplete(UnitRef unit) { }

        /// <summary>
        /// 캐릭터가 스크린에 나타남
        /// </summary>
        /// <param name="unit">UintRef</param>
        public virtual void unitAppear(UnitRef unit) { }

        /// <summary>
        /// 캐릭터가 스크린에서 사라짐
        /// </summary>
        /// <param name="unit"></param>
        
        public virtual void unitDisappear(UnitRef unit) { }
        
        /// <summary>
        /// Called when a unit dies.
        /// </summary>
        public virtual void unitDead(UnitRef unit) { }

        /// <summary>
        /// 체력 변경
        /// </summary>
        /// <param name="unit"></param>
        public virtual void ChangeHp(UnitRef unit) { }

        /// <summary>
        /// Called after the game server connection comes back.
        /// </summary>
        public virtual void OnReConnectedGameServer() { }

        /// <summary>
        /// Called when the game server connection is lost.
        /// </summary>
        public virtual void OnDisconnectedGameServer() { }

        /// <summary>
        /// The round phase handlers take the seconds left in that phase as given by the server.
        /// </summary>
        public virtual void enterWaiting(int remain_sec) { }

        public virtual void readyGame(int remain_sec) { }

        public virtual void startGame(int remain_sec = 0) { }

        public virtual void ending(int remain_sec) { }

        public virtual void endGame(int remain_sec) { }

        public virtual void ModeEnterCompleted(byte mapType) { }

        public virtual void Buff_Activated(UnitRef owner_unit, PParam3.PParamData_One._ID_Buff buffID) { }

        public virtual void Buff_Deactivated(UnitRef owner_unit, PParam3.PParamData_One._ID_Buff buffID) { }
    }
}
