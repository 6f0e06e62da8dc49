/*
 * Carries the settings for one map change as public fields: resource ID, scene, gimmick and
 * event-system file names, music and ambient sound, spawn placement, minimap images, game and
 * network modes, and a callback to run once the change completes.
 */
using System;
using UnityEngine;

namespace PO
{
    public class ChangeMapInfo
    {
        public int ResourceID;
        public string MapName = string.Empty;
        public float BGMRestartSec;
        public MapType MapType;
        public string SceneFileName = string.Empty;
        public string GimmickPrefabName = string.Empty;
        public string EventSystemFileName = string.Empty;
        public string BGM = string.Empty;
        public string AmbientSound = string.Empty;
        public string SpawnAreaName = string.Empty;
        public Vector3 SpawnPoint = Vector3.zero;
        public Vector3 SpawnDirection = Vector3.zero;
        public string MiniMapNormal = string.Empty;
        public string MiniMapLarge = string.Empty;
        /// <summary>
        /// Defaults to Field when a caller leaves it unset.
        /// </summary>
        public GameMode.Type GameModeType = GameMode.Type.Field;
        public PO.Network.Mode NetworkMode;
        public Action MapChangeCompleteCallback;
        public bool OvercrowdedMap;
    }
}
