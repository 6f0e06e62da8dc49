using CinemaDirector;
using PO;
using PO.Logic;
using UnityEngine;

namespace CinemaDirector
{
    /// <summary>
    /// 외부에서 지정한 hero의 trs 정보를 이 액터의 trs 정보로 변경
    /// </summary>
    [CutsceneItemAttribute("ProjectOne", "CDSyncActorTransform", CutsceneItemGenre.ActorItem)]
    public sealed class CDSyncActorTransform : CinemaActorEvent
    {
        private UnitRef	_destUnit;	// 이 액터의 trs 정보를 넣어 줄 유닛

        public void SetDestUnit(UnitRef destUnit)
        {
            _destUnit = destUnit;
        }

        public override void Trigger(GameObject actor)
        {
            if(Ref.check(_destUnit) == false)
            {
                return;
            }

            // 이 객체가 있는 navimesh에 가장 가까운 거리 position을 찾아준다.
            Vector3		p	=	actor.transform.position;

            // Snaps to the closest navmesh point within 10 units; if none is found, p keeps the
            // actor position.
            Utility.closestPointOnNavi(actor.transform.position, 10.0f, ref p);

            // position, rotation 정보를 맞춰준다.
            _destUnit.get().setPosition(p, false);
            _destUnit.get().getRootTransform().position		=	p;
            _destUnit.get().setRotation(actor.transform.rotation);
		
            // 만약 이게 player인 경우 정보를 바로 보내준다.
            if(null != SingletonMB<World>.Instance && _destUnit == SingletonMB<World>.Instance.getMainHero().asUnit())
            {
                WorldSync.sendPrepare();
            }
        }
    }
}
