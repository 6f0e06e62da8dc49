/*
 * Counts monster and hero deaths only while recording is on. Switching recording on zeroes both
 * counters, and switching it off freezes them, so the getters keep returning the last totals.
 */
using UnityEngine;

namespace PO
{
public class BalanceManager : Singleton<BalanceManager>
{
    bool _is_record;
    
    int _monster_dead_count;
    int _hero_dead_count;

    private void _Reset()
    {
        _monster_dead_count = 0;
        _hero_dead_count = 0;
    }

    public void SetRecord(bool is_record)
    {
        _is_record = is_record;

        if( is_record )
        {
            _Reset();
        }
    }

    public void AddMonsterDeadCount()
    {
        // Calls made while not recording are dropped.
        if( false == _is_record )
        {
            return;
        }

        _monster_dead_count++;
    }

    public void AddHeroDeadCount()
    {
        if( false == _is_record )
        {
            return;
        }

        _hero_dead_count++;
    }

    public int GetMonsterDeadCount()
    {
        return _monster_dead_count;
    }

    public int GetHeroDeadCount()
    {
        return _hero_dead_count;
    }
}
}
