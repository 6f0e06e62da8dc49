/*
 * Plain bag of settable camera parameters: camera type, curve data selection, distances, angles,
 * field of view, rotation speeds, and the zoom, return and collision options, with no logic or
 * validation of its own.
 */
using UnityEngine;

namespace PO
{
public class CameraValues
{
	public CameraType CameraType { get; set; }
    public string[] CurveDataName { get; set; }
    /// <summary>
    /// Nothing here keeps this index within the bounds of CurveDataName.
    /// </summary>
    public int CurveDataIndex { get; set; }
	
	public float OffsetY { get; set; }
	public float TargetToDist { get; set; }
    public float InitTargetToDist { get; set; }
	public float MinZoomDist { get; set; }
	public float CurveRatio { get; set; }
	public float FollowSpeed { get; set; }
	public float AngleFromHorizon { get; set; } // zero vector dir로부터에 angle값
    public float InitAngle { get; set; } // zero vector dir로부터에 angle값
	public float MaxAngle { get; set; }
	public float MinAngle { get; set; }
	public float Fov { get; set; }
	public float RotateSpeedX { get; set; }
	public float RotateSpeedY { get; set; }
	public bool EnableZoom { get; set; }

    public bool EnableReturn { get; set; }
	public bool UseCustomOffset { get; set; }
    public CameraCollisionMode CollisionMode { get; set; }    
}
}
