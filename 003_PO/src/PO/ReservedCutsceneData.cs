/*
 * Queued cutscene request: its name, whether it can be skipped (true by default), next talk ID, a
 * reserving object and an end callback.
 */
using System;
using UnityEngine;

namespace PO
{
    public class ReservedCutsceneData
    {
        public System.Action CutSceneEndAction;
        public string CutsceneName = string.Empty;
        public bool IsSkippable = true;
        public int NextTalkID;
        public GameObject ObjForReserve;
        public bool NowLoading;
    }
}
