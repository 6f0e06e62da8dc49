/*
 * Draws short-lived debug shapes in play mode. Skill-area outlines are drawn with immediate-mode
 * GL lines after each camera renders; marker points are real scene objects, a sphere plus a
 * vertical line. GetDrawGizmoObject turns a skill scope and its numbers into a DrawGizmoObject and
 * ShowArea queues it. _OnPostRender draws each queued shape through GLDrawer, counts down its
 * duration and drops it once the duration reaches zero, and counts down and destroys expired
 * points in the same pass. Awake must run before any drawing, because it creates GLDrawer's
 * material.
 */
using System.Collections.Generic;
using UnityEngine;
using PParam3;

namespace PO
{
    //實現的功能主要有兩種，分別是畫線和畫球(點)
    internal class DebugGeometry : SingletonMB<DebugGeometry>
    {
        private List<DrawGizmoObject> listDrawGizmoObject = new List<DrawGizmoObject>();
        private List<PointObject> _point_list = new List<PointObject>();

        /// <summary>
        /// args[0] is always the radius. For the pan scope, args[1] is the arc angle in degrees and
        /// args[2] a yaw offset. For the two line scopes, args[1] is the length and args[2] the yaw
        /// offset, and TargetPosLine also reads args[3]. Too few args throws
        /// IndexOutOfRangeException; any other scope returns null.
        /// </summary>
        public static DrawGizmoObject GetDrawGizmoObject(PParamData_One.SkillEffectApplyScope scope, Vector3 startPosition, Vector3 forward, params float[] args)
        {
            DrawGizmoObject drawGizmoObject = new DrawGizmoObject();
            switch (scope)
            {
                case PParamData_One.SkillEffectApplyScope.SEAS_CasterCircle:
                    drawGizmoObject.shapeType = ShapeType.Circle;
                    drawGizmoObject.startPosition = startPosition;
                    drawGizmoObject.radius = args[0];
                    break;
                case PParamData_One.SkillEffectApplyScope.SEAS_CasterPan:
                    drawGizmoObject.shapeType = ShapeType.Arc;
                    drawGizmoObject.startPosition = startPosition;
                    // The facing is turned by args[2] degrees about world up; for example, 90
                    // turns a +Z forward into +X.
                    drawGizmoObject.forward = Quaternion.AngleAxis(args[2], Vector3.up) * forward;
                    drawGizmoObject.radius = args[0];
                    drawGizmoObject.angle = args[1];
                    break;
                case PParamData_One.SkillEffectApplyScope.SEAS_CasterLine:
                    drawGizmoObject.shapeType = ShapeType.Rectangle;
                    drawGizmoObject.startPosition = startPosition;
                    drawGizmoObject.forward = Quaternion.AngleAxis(args[2], Vector3.up) * forward;
                    drawGizmoObject.radius = args[0];
                    drawGizmoObject.distance = args[1];
                    break;
                case PParamData_One.SkillEffectApplyScope.SEAS_TargetCircle:
                    drawGizmoObject.shapeType = ShapeType.Circle;
                    drawGizmoObject.startPosition = startPosition;
                    drawGizmoObject.radius = args[0];
                    break;
                case PParamData_One.SkillEffectApplyScope.SEAS_TargetPosCircle:
                    drawGizmoObject.shapeType = ShapeType.Circle;
                    drawGizmoObject.startPosition = startPosition;
                    drawGizmoObject.radius = args[0];
                    break;
                case PParamData_One.SkillEffectApplyScope.SEAS_TargetPosLine:
                    drawGizmoObject.shapeType = ShapeType.Rectangle;
                    drawGizmoObject.forward = Quaternion.AngleAxis(args[2], Vector3.up) * forward;
                    // The start is pulled back args[3] units along the turned forward; with
                    // forward (0,0,1) and args[3] = 2, the rectangle begins at z - 2.
                    drawGizmoObject.startPosition = startPosition + -drawGizmoObject.forward * args[3];
                    drawGizmoObject.radius = args[0];
                    drawGizmoObject.distance = args[1];
                    break;
                default:
                    drawGizmoObject = null;
                    break;
            }

            return drawGizmoObject;
        }

        /// <summary>
        /// With this subscription, _OnPostRender runs once for every camera render. GLDrawer.Init
        /// must come before any draw, because _Draw uses the material Init creates.
        /// </summary>
        public void Awake()
        {
            //  監聽 Camera Post-render event
            Camera.onPostRender += this._OnPostRender;
            GLDrawer.Init();
        }

        /// <summary>
        /// Unsubscribing stops callbacks into a destroyed component; Destory then frees the shared
        /// material.
        /// </summary>
        public void OnDestroy()
        {
            //  取消監聽 Camera Post-render event
            Camera.onPostRender -= this._OnPostRender;
            GLDrawer.Destory();
        }

        private void _OnPostRender(Camera cam)
        {
            // Renders outside play mode are ignored, so queued shapes neither draw nor expire
            // there.
            if (!Application.isPlaying)
            {
                return;
            }

            for (int i = 0; i < this.listDrawGizmoObject.Count; i++)
            {
                this._DrawArea(cam, this.listDrawGizmoObject[i]);

                this.listDrawGizmoObject[i].duration -= Time.deltaTime;
                if (this.listDrawGizmoObject[i].duration <= 0)
                {
                    // Removing while walking forward needs the --i, so the element that shifts
                    // into slot i is not skipped.
                    this.listDrawGizmoObject.RemoveAt(i);
                    --i;
                }
            }

            // This list is walked backwards, so RemoveAt never shifts an entry that has not been
            // visited yet.
            for (int i = this._point_list.Count - 1; i >= 0; --i)
            {
                this._point_list[i].RemainTime -= Time.deltaTime;
                if (this._point_list[i].RemainTime <= 0)
                {
                    // Both the sphere and its line are scene objects and must be destroyed
                    // together.
                    Destroy(this._point_list[i].Point);
                    Destroy(this._point_list[i].Line);
                    this._point_list.RemoveAt(i);
                }
            }
        }

        public void ShowArea(DrawGizmoObject drawGizmoObject)
        {
            this._AddDrawGizmoObject(drawGizmoObject);
        }

        private int _point_counter = 0;
        public void showPoint(Vector3 position)
        {
            this.showPoint(position, Color.white);
        }

        public void showPoint(Vector3 position, Color color)
        {
            this.showPoint(position, color, 3);
        }

        public void showPoint(Vector3 position, Color color, float time)
        {
            var pointObject = new PointObject();
            pointObject.RemainTime = time;
            pointObject.Point = GameObject.CreatePrimitive(PrimitiveType.Sphere);
            // The counter advances twice per point, once for the sphere and once for the line, so
            // names run Point_0, PointLine_1, Point_2 and so on.
            pointObject.Point.name = string.Format("Point_{0}", this._point_counter++);
            pointObject.Point.layer = LayerMask.NameToLayer("Default");
            pointObject.Point.transform.localScale = Vector3.one * 0.2f;
            pointObject.Point.RemoveComponent<Collider>();
            // Reading .material gives this renderer its own material instance, so each marker
            // keeps its own colour.
            pointObject.Point.GetComponent<MeshRenderer>().material.color = color;
            pointObject.Point.transform.position = position;
            pointObject.Point.SetActive(true);

            pointObject.Line = new GameObject();
            pointObject.Line.name = string.Format("PointLine_{0}", this._point_counter++);
            var Line = pointObject.Line.AddComponent<LineRenderer>();
            Line.material = new Material(ShaderContainer.find("Particles/Additive"));
            Line.startColor = color;
            Line.endColor = color;
            Line.startWidth = 0.2f;
            Line.endWidth = 0.01f;
            Line.positionCount = 2;
            // The line runs from 2.5 units above the point down to it, narrowing from 0.2 to 0.01
            // wide.
            Line.SetPosition(0, position + Vector3.up * 2.5f);
            Line.SetPosition(1, position);
            pointObject.Line.SetActive(true);

            this._point_list.Add(pointObject);
        }

        public void showDirection(Vector3 origin, Vector3 direction)
        {
        }

        private void _AddDrawGizmoObject(DrawGizmoObject drawGizmoObject)
        {
            // A null from GetDrawGizmoObject for an unhandled scope is dropped here.
            if (drawGizmoObject != null)
            {
                this.listDrawGizmoObject.Add(drawGizmoObject);
            }
        }

        private void _DrawArea(Camera cam, DrawGizmoObject drawGizmoObject)
        {
            // A shapeType other than these three draws nothing, but the shape still counts down
            // and expires.
            switch (drawGizmoObject.shapeType)
            {
                case ShapeType.Rectangle:
                    GLDrawer.DrawRectangle(cam, drawGizmoObject.startPosition, drawGizmoObject.forward, drawGizmoObject.radius, drawGizmoObject.distance, drawGizmoObject.color);
                    break;
                case ShapeType.Circle:
                    GLDrawer.DrawCircle(cam, drawGizmoObject.startPosition, drawGizmoObject.radius, drawGizmoObject.color);
                    break;
                case ShapeType.Arc:
                    GLDrawer.DrawArc(cam, drawGizmoObject.startPosition, drawGizmoObject.forward, drawGizmoObject.angle, drawGizmoObject.radius, drawGizmoObject.color);
                    break;
            }
        }
    }
}
