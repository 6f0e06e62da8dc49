/*
 * Builds outline geometry for debug shapes as a list in which every two consecutive points form
 * one GL line. It turns the points about the vertical axis to face a direction, moves them to a
 * world position and draws them with one shared material. Each shape is a prism height units tall:
 * a floor outline at y = 0, a copy raised to y = height, and vertical posts joining the two. Init
 * must run before any draw, and Destory frees the material.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace PO
{
    public static class GLDrawer
    {
        /// <summary>
        /// The height of every drawn prism, in world units above the shape's start position.
        /// </summary>
        private static float height = 2;

        private static Material mat;
        private static Vector3 origin;

        public static void Init()
        {
            mat = new Material(PO.ShaderContainer.find("Particles/Alpha Blended"));
            // HideAndDontSave keeps the material hidden, unsaved and alive across scene loads, so
            // it has to be freed explicitly.
            mat.hideFlags = HideFlags.HideAndDontSave;
            mat.shader.hideFlags = HideFlags.HideAndDontSave;
            origin = new Vector3(0f, 0f, 0f);
        }

        public static void Destory()
        {
            Object.DestroyImmediate(mat);
        }

        #region Rectangle

        /// <summary>
        /// Local frame before rotation: the width, radius, is centred on x and the shape reaches
        /// from z = 0 to z = distance. Example: radius 2 and distance 5 give x from -1 to 1 and z
        /// from 0 to 5.
        /// </summary>
        public static void DrawRectangle(Camera cam, Vector3 startPos, Vector3 forward, float radius, float distance, Color color)
        {
            var list = new List<Vector3>();
            var v1 = new Vector3(radius * 0.5f * -1, height, distance);
            var v2 = new Vector3(radius * 0.5f, height, 0f);

            #region up
            list.Add(new Vector3(v1.x, height, 0f));
            list.Add(new Vector3(v2.x, height, 0f));
            // Repeating the last point starts the next segment where the previous one ended,
            // because GL.LINES draws separate pairs.
            list.Add(list[list.Count - 1]);
            list.Add(new Vector3(v2.x, height, v1.z));
            list.Add(list[list.Count - 1]);
            list.Add(new Vector3(v1.x, height, v1.z));
            list.Add(list[list.Count - 1]);
            list.Add(new Vector3(v1.x, height, 0f));
            #endregion

            #region down
            list.Add(new Vector3(v1.x, 0f, 0f));
            list.Add(new Vector3(v2.x, 0f, 0f));
            list.Add(list[list.Count - 1]);
            list.Add(new Vector3(v2.x, 0f, v1.z));
            list.Add(list[list.Count - 1]);
            list.Add(new Vector3(v1.x, 0f, v1.z));
            list.Add(list[list.Count - 1]);
            list.Add(new Vector3(v1.x, 0f, 0f));
            #endregion

            #region line
            // Four posts join the matching corners of the floor and the top rectangle.
            list.Add(new Vector3(v2.x, 0f, 0f));
            list.Add(new Vector3(v2.x, height, 0f));

            list.Add(new Vector3(v2.x, 0f, v1.z));
            list.Add(new Vector3(v2.x, height, v1.z));

            list.Add(new Vector3(v1.x, 0f, v1.z));
            list.Add(new Vector3(v1.x, height, v1.z));

            list.Add(new Vector3(v1.x, 0f, 0f));
            list.Add(new Vector3(v1.x, height, 0f));
            #endregion

            _Rotate(list, forward);

            _Translate(list, startPos);

            _Draw(cam, list, color);
        }

        #endregion

        public static void DrawCircle(Camera cam, Vector3 startPos, float radius, Color color, float lineCount = 30)
        {
            var list = new List<Vector3>();
            _DrawCurve(list, 360, radius, lineCount);
            // The floor points are copied first, so the raised ring can be appended to list while
            // the copy is read.
            var temp = list.ToList();
            for (int i = 0; i < temp.Count; i++)
            {
                list.Add(new Vector3(temp[i].x, temp[i].y + height, temp[i].z));
            }

            // Posts every 10 degrees; i runs up to count inclusive, giving 37 posts, with 0 and
            // 360 degrees at the same spot.
            var angle = 10;
            var count = (int)(360f / angle);
            var value = 0f;
            for (int i = 0; i <= count; i++)
            {
                var r = value * Mathf.Deg2Rad;
                list.Add(new Vector3(Mathf.Cos(r) * radius, 0 + 0, Mathf.Sin(r) * radius));
                list.Add(new Vector3(Mathf.Cos(r) * radius, 0 + height, Mathf.Sin(r) * radius));
                value += angle;
            }

            _Translate(list, startPos);

            _Draw(cam, list, color);
        }

        public static void DrawArc(Camera cam, Vector3 startPos, Vector3 forward, float angle, float radius, Color color, float lineCount = 30)
        {
            var list = new List<Vector3>();
            _DrawCurve(list, angle, radius, lineCount);
            var temp = list.ToList();
            for (int i = 0; i < temp.Count; i++)
            {
                list.Add(new Vector3(temp[i].x, temp[i].y + height, temp[i].z));
            }

            var angle1 = 10;
            // The post count truncates: an angle of 95 gives count 9 and posts at 0 through 90
            // degrees.
            var count = (int)(angle / angle1);
            var value = 0f;
            for (int i = 0; i <= count; i++)
            {
                var r = value * Mathf.Deg2Rad;
                list.Add(new Vector3(Mathf.Cos(r) * radius, 0 + 0, Mathf.Sin(r) * radius));
                list.Add(new Vector3(Mathf.Cos(r) * radius, 0 + height, Mathf.Sin(r) * radius));
                value += angle1;
            }

            // The arc sweeps from local +X toward +Z, so its middle lies (180 - angle)/2 degrees
            // off +Z. Turning forward back by that amount before _Rotate, which maps +Z onto the
            // given direction, centres the arc on forward. For example, angle 90 turns forward by
            // -45 degrees.
            _Rotate(list, (Quaternion.AngleAxis((180f - angle) * 0.5f * -1, Vector3.up) * forward).normalized);

            _Translate(list, startPos);

            _Draw(cam, list, color);
        }

        #region 通用接口

        /// <summary>
        /// Appends the floor outline: lineCount chords along the arc, starting at +X, then spokes
        /// from the local origin every 10 degrees. Example: angle 360 and lineCount 30 give 30
        /// chords of 12 degrees and 37 spokes.
        /// </summary>
        private static void _DrawCurve(List<Vector3> list, float angle, float radius, float lineCount)
        {
            var eachAngle = angle / lineCount;
            var _value = 0f;
            for (int i = 0; i < lineCount; i++)
            {
                if (i == 0)
                {
                    list.Add(new Vector3(radius, 0f, 0f));//set start
                }
                else
                {
                    // Each chord after the first starts at the end point of the previous chord.
                    list.Add(list[list.Count - 1]);
                }

                _value += eachAngle;
                var r = _value * Mathf.Deg2Rad;
                list.Add(new Vector3(Mathf.Cos(r) * radius, 0f, Mathf.Sin(r) * radius));
            }

            var angle1 = 10;
            var count = (int)(angle / angle1);
            _value = 0f;
            for (int i = 0; i <= count; i++)
            {
                list.Add(origin);
                var r = _value * Mathf.Deg2Rad;
                list.Add(new Vector3(Mathf.Cos(r) * radius, 0f, Mathf.Sin(r) * radius));
                _value += angle1;
            }
        }

        private static void _Rotate(List<Vector3> list, Vector3 forward)
        {
            // The turn angle comes from the dot product of forward with +Z, and its sign from
            // which side of the x axis forward lies on, so local +Z ends up along forward.
            // Example: forward (1,0,0) gives -90 degrees and maps (0,0,1) to (1,0,0). Only x and z
            // change.
            var d = Vector3.Dot(Vector3.right, forward.normalized) >= 0 ? -1 : 1;
            var a = Mathf.Acos(Vector3.Dot(Vector3.forward, forward.normalized)) * d;
            var b = Mathf.Cos(a);
            var c = Mathf.Sin(a);
            for (int i = 0; i < list.Count; i++)
            {
                var x = list[i].x * b - list[i].z * c;
                var z = list[i].x * c + list[i].z * b;
                list[i] = new Vector3(x, list[i].y, z);
            }
        }

        private static void _Translate(List<Vector3> list, Vector3 startPos)
        {
            for (int i = 0; i < list.Count; i++)
            {
                list[i] += startPos;
            }
        }

        private static void _Draw(Camera cam, List<Vector3> list, Color color)
        {
            // SetPass binds the material for the GL calls that follow; PushMatrix saves the
            // matrices, and PopMatrix restores them after the camera's projection is loaded and
            // used.
            mat.SetPass(0);
            GL.PushMatrix();
            GL.LoadProjectionMatrix(cam.projectionMatrix);
            // GL.LINES draws each pair of vertices as one segment, so an unpaired last vertex
            // would draw nothing; every builder here adds points in pairs.
            GL.Begin(GL.LINES);

            GL.Color(color);

            for (int i = 0; i < list.Count; i++)
            {
                GL.Vertex(list[i]);
            }

            GL.End();
            GL.PopMatrix();
        }

        #endregion
    }
}
