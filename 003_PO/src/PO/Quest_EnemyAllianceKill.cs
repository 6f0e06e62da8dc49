/*
 * Declares this quest type as QuestBase with no added or overridden behaviour.
 */
using UnityEngine;

namespace PO
{
    public class Quest_EnemyAllianceKill : QuestBase
    {
    }
}
