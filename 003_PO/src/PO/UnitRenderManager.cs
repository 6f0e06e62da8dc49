/*
 * Decides which other players' heroes are drawn and throttles model loading. update refills a pool
 * of loading tickets over time and, every Config.HeroRenderCheckDelay seconds, ranks remote heroes
 * by squared distance to a render centre plus their show priority, showing only the first
 * min(_temporary_max_render_count, _render_count). Each RenderTicket handed out carries a callback
 * that spends one pooled ticket when invoked.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
    public class UnitRenderManager
    {
        public UnitRenderManager()
        {
            _render_count = PO.Options.GetHeroRenderingCount();
            _temporary_max_render_count = PO.Options.GetHeroRenderingCount();
            _loading_ticket_count = Config.HeroMaxLoadingTicketCount;
            _loading_ticket_create_remain_time = Config.HeroLoadingTicketCreateTime;
        }

        public void update(float elapsed_time)
        {

            // Refill runs only below the cap and adds one ticket per
            // Config.HeroLoadingTicketCreateTime seconds; with a cap of 3 and 1 ticket left, two
            // periods pass before it is full.
            if (_loading_ticket_count < Config.HeroMaxLoadingTicketCount)
            {
                _loading_ticket_create_remain_time -= elapsed_time;

                if (_loading_ticket_create_remain_time <= 0.0f)
                {
                    _loading_ticket_create_remain_time = Config.HeroLoadingTicketCreateTime;

                    _createLoadingTicket();
                }
            }

            // _check_elapsed_timer starts at 0, so the first update with elapsed time above 0 runs
            // the ranking at once.
            _check_elapsed_timer -= elapsed_time;
            if (_check_elapsed_timer < 0.0f)
            {
                _check_elapsed_timer = Config.HeroRenderCheckDelay;
            }
            else
            {
                return;
            }
            


            HeroRef main = World.Instance.getMainHero();

            if (!Ref.check(main))
                return;

            List<CompareHero> sortedList = new List<CompareHero>();

            List<HeroRef> heroes = UnitManager.Instance.getAllHeroes();

            for (int i = 0; i < heroes.Count; i++)
            {
                HeroRef hero = heroes[i];

                if (!Ref.check(hero))
                    continue;

                // The local player's heroes and IsRTTHero heroes are left out of the ranking and
                // never hidden here.
                if (World.Instance.isMyHero(hero))
                    continue;

                if (hero.get().IsRTTHero)
                    continue;

                Vector3 centerForSort = _renderCenterForce;
                if (this._renderCenterByMainHero)
                {
                    centerForSort = main.get().getPosition();
                }

                float priority;
                // Lower sorts first and is shown first; squared distance is added to
                // GetShowPriority directly, so a hero 10 units away contributes 100 before its
                // priority.
                priority = Vector3.SqrMagnitude(hero.get().getPosition() - centerForSort);
                priority += hero.get().GetShowPriority();

                CompareHero compareInfo = new CompareHero
                {
                    RemoteHero = hero,
                    Priority = priority
                };
                sortedList.Add(compareInfo);
            }

            sortedList.Sort((CompareHero p1, CompareHero p2) =>
            {
                return p1.Priority.CompareTo(p2.Priority);
            });

            int showCount = System.Math.Min(_temporary_max_render_count, _render_count);

            for (int i = 0; i < sortedList.Count; i++)
            {
                var hero = sortedList[i].RemoteHero;
                if (i < showCount)
                {
                    // Only the RenderLimit visibility key is changed.
                    hero.get().show(UnitVisibleKey.RenderLimit);
                }
                else
                {
                    hero.get().hide(UnitVisibleKey.RenderLimit);
                }
            }

        }

        public void SetRendererCenterPos(Vector3 centerPos)
        {
            this._renderCenterForce = centerPos;
            _renderCenterByMainHero = false;
        }

        public void SetRendererCenterPosToMainHero()
        {
            _renderCenterByMainHero = true;
        }

        public void collectInfo(float elapsed_time)
        {
        }

        public void Destroy()
        {
        }
 
        public RenderTicket requestTicket()
        {
            // IDs are unique per manager; the callback takes a pooled ticket only when the holder
            // invokes TryLoadingTicketing.
            return new RenderTicket(_ticket_id_counter++, _requestLoadingTicket);
        }

        public RenderTicket requestGoldTicket()
        {
            // Always grants loading without touching the pool.
            return new RenderTicket(_ticket_id_counter++, () => true);
        }

        /// <summary>
        /// Refills the pool and restores the temporary cap from options; _render_count set by
        /// SetRenderCount is kept.
        /// </summary>
        public void reset()
        {
            _temporary_max_render_count = PO.Options.GetHeroRenderingCount();
            _loading_ticket_count = Config.HeroMaxLoadingTicketCount;
        }

        public void SetRenderCount(int count)
        {
            _render_count = count;
        }

        public void setTemporaryMaxRenderCount(int count)
        {
            _temporary_max_render_count = count;
        }

        /// <summary>
        /// With no tickets left the count would drop to -1, so it is put back to 0 and false is
        /// returned.
        /// </summary>
        bool _requestLoadingTicket()
        {
            _loading_ticket_count--;
            if (_loading_ticket_count < 0)
            {
                _loading_ticket_count = 0;

                return false;
            }

            return true;
        }

        void _createLoadingTicket()
        {
            _loading_ticket_count++;
        }

        private class CompareHero
        {
            public HeroRef RemoteHero;
            public float Priority;
        }

        private int _render_count;

        private int _temporary_max_render_count;

        private int _loading_ticket_count = 1;

        private int _ticket_id_counter;

        private float _loading_ticket_create_remain_time = 1f;
        
        private float _check_elapsed_timer;

        bool _renderCenterByMainHero = true; // 렌더하이드판단시 메인영웅과의 거리로 센터검색

        Vector3 _renderCenterForce; // 센터위치를 넘겨받음

    }

    public class RenderTicket
    {
        public int ID { get; private set; }

        public System.Func<bool> TryLoadingTicketing { get; private set; }

        public RenderTicket(int id, System.Func<bool> ticketing_callback)
        {
            ID = id;
            TryLoadingTicketing = ticketing_callback;
        }
    }
}
