/*
 * Hands out slots on rings around one owner unit so that several visiting units can surround it
 * without stacking. The constructor builds three dictionaries of Ticket objects with 12, 30 and 24
 * slots. A getTicket method scans one ring, releases slots held by corpses, computes each free
 * slot's world point with _getPoint, and claims the reachable slot nearest the visitor.
 * stealTicket lets a heavier visitor take an inner-ring slot from a lighter one, and refreshTicket
 * recomputes a held ticket's point after units move. Callers keep the returned Ticket, which is
 * the same instance stored in the dictionary, so a later claim on that slot changes what the
 * earlier holder sees.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.AI
{
    public sealed class EncircleFormation
    {
        /// <summary>
        /// Values run on from -1, so Layer1_1 is 0, Layer2_1 is 40 and Layer_R_1 is 80. The
        /// constructor puts only the first 12, 30 and 24 names of each block into rings. isLayer2
        /// and the min_next_handle gap test compare these numeric values directly.
        /// </summary>
        public enum Handle
        {
            None    = -1,
            Layer1_1,
            Layer1_2,
            Layer1_3,
            Layer1_4,
            Layer1_5,
            Layer1_6,
            Layer1_7,
            Layer1_8,
            Layer1_9,
            Layer1_10,
            Layer1_11,
            Layer1_12,//총 12개
            Layer1_13,
            Layer1_14,
            Layer1_15,
            Layer1_16,
            Layer1_17,
            Layer1_18,
            Layer1_19,
            Layer1_20,
            Layer1_21,
            Layer1_22,
            Layer1_23,
            Layer1_24,
            Layer1_25,
            Layer1_26,
            Layer1_27,
            Layer1_28,
            Layer1_29,
            Layer1_30,
            Layer1_31,
            Layer1_32,
            Layer1_33,
            Layer1_34,
            Layer1_35,
            Layer1_36,
            Layer1_37,
            Layer1_38,
            Layer1_39,
            Layer1_40,//총 40(30+10)개

            Layer2_1,
            Layer2_2,
            Layer2_3,
            Layer2_4,
            Layer2_5,
            Layer2_6,
            Layer2_7,
            Layer2_8,
            Layer2_9,
            Layer2_10,
            Layer2_11,
            Layer2_12,
            Layer2_13,
            Layer2_14,
            Layer2_15,
            Layer2_16,
            Layer2_17,
            Layer2_18,
            Layer2_19,
            Layer2_20,
            Layer2_21,
            Layer2_22,
            Layer2_23,
            Layer2_24,
            Layer2_25,
            Layer2_26,
            Layer2_27,
            Layer2_28,
            Layer2_29,
            Layer2_30,
            Layer2_31,
            Layer2_32,
            Layer2_33,
            Layer2_34,
            Layer2_35,
            Layer2_36,
            Layer2_37,
            Layer2_38,
            Layer2_39,
            Layer2_40,//총 80(30+10+40)개

            Layer_R_1,
            Layer_R_2,
            Layer_R_3,
            Layer_R_4,
            Layer_R_5,
            Layer_R_6,
            Layer_R_7,
            Layer_R_8,
            Layer_R_9,
            Layer_R_10,
            Layer_R_11,
            Layer_R_12,
            Layer_R_13,
            Layer_R_14,
            Layer_R_15,
            Layer_R_16,
            Layer_R_17,
            Layer_R_18,
            Layer_R_19,
            Layer_R_20,
            Layer_R_21,
            Layer_R_22,
            Layer_R_23,
            Layer_R_24,
            Layer_R_25,
            Layer_R_26,
            Layer_R_27,
            Layer_R_28,
            Layer_R_29,
            Layer_R_30,
        }

        /// <summary>
        /// One slot on a ring. Its Index and LayerPointCount fix the angle, and its StopDistance
        /// the extra gap, whenever its point is recomputed.
        /// </summary>
        public class Ticket
        {
            public Handle Handle { get; set; }
            public UnitRef Owner { get; set; }
            public Vector3 Position { get; set; }
            public bool YieldFlag { get; set; }     //NPC유닛이 따낼 수 있는 위치인지 확인하기 위한 플래그
            public int Weight { get; set; }         //Owner의 중요도
            public int Index { get; set; }          //Layer의 몇번째 인덱스인지
            public int LayerPointCount              //Layer의 Point 총 개수
            { 
                get; 
                set;
            }
            public float StopDistance { get; set; } //대상으로부터 얼만큼 떨어져야하는지

            #region Function
            /// <summary>
            /// Clears only Owner and Weight; Position, StopDistance and YieldFlag keep their last
            /// values. A slot back at Weight 0 can be taken by stealTicket from any visitor with a
            /// positive weight.
            /// </summary>
            public void free()
            {
                Owner = null;
                Weight = 0;
            }
            /// <summary>
            /// True for handle values 40 through 79, the Layer2 block; Layer1 and Layer_R handles
            /// give false.
            /// </summary>
            public bool isLayer2()
            {
                if (Handle >= Handle.Layer2_1 && Handle < Handle.Layer_R_1)
                    return true;
                return false;
            }
            #endregion
        }

        /// <summary>
        /// These are the counts actually used per ring. The Handle enum declares more names per
        /// block, and the extra names never appear in a dictionary.
        /// </summary>
        private const int LAYER_1_POINT_COUNT = 12;
        private const int LAYER_2_POINT_COUNT = 30;
        private const float LAYER_2_DIST = 2.0f;
        private const int LAYER_R_POINT_COUNT = 24;

        /// <summary>
        /// Slot 0 lies at MINIMUM_ANGLE, along Vector3.forward, and the slots divide the full
        /// MAXIMUM_ANGLE circle evenly.
        /// </summary>
        private const float MINIMUM_ANGLE = 0.0f;
        private const float MAXIMUM_ANGLE = 360.0f;

        /// <summary>
        /// The unit the rings surround. _getPoint fails for every slot while this reference does
        /// not pass Ref.check.
        /// </summary>
        private UnitRef _owner;
        private Dictionary<Handle, Ticket> _encirlce_1  = new Dictionary<Handle, Ticket>(Comparer.AIEncircleFormationHandleComparer.Instance); //index 0~11
        private Dictionary<Handle, Ticket> _encirlce_2  = new Dictionary<Handle, Ticket>(Comparer.AIEncircleFormationHandleComparer.Instance);
        private Dictionary<Handle, Ticket> _encirlce_R  = new Dictionary<Handle, Ticket>(Comparer.AIEncircleFormationHandleComparer.Instance);

        /// <summary>
        /// Each ticket's handle is the block's first handle plus i and its Index is i, so Layer2_5
        /// gets Index 4 and LayerPointCount 30. Tickets start with no owner and Weight 0.
        /// </summary>
        public EncircleFormation(UnitRef owner)
        {
            _owner = owner;

            for(int i = 0; i < LAYER_1_POINT_COUNT; ++i)
            {
                _encirlce_1.Add((Handle)((int)Handle.Layer1_1 + i), new Ticket { Handle = (Handle)((int)Handle.Layer1_1 + i), Owner = null, Position = Vector3.zero, YieldFlag = false, Index = i, LayerPointCount = LAYER_1_POINT_COUNT });
            }

            for(int i = 0; i < LAYER_2_POINT_COUNT; ++i)
            {
                _encirlce_2.Add((Handle)((int)Handle.Layer2_1 + i), new Ticket { Handle = (Handle)((int)Handle.Layer2_1 + i), Owner = null, Position = Vector3.zero, YieldFlag = false, Index = i, LayerPointCount = LAYER_2_POINT_COUNT });
            }

            for(int i = 0; i < LAYER_R_POINT_COUNT; ++i)
            {
                _encirlce_R.Add((Handle)((int)Handle.Layer_R_1 + i), new Ticket { Handle = (Handle)((int)Handle.Layer_R_1 + i), Owner = null, Position = Vector3.zero, YieldFlag = false, Index = i, LayerPointCount = LAYER_R_POINT_COUNT });
            }
        }

        #region View
        /// <summary>
        /// Returns the claimed ticket, overwriting its Position, Owner, Weight and StopDistance.
        /// Returns null when the visitor fails Ref.check, when every slot is held by a living unit
        /// or excluded, or when no free slot yields a reachable point.
        /// </summary>
        public Ticket getTicket_1(UnitRef visitor, int weight, float stop_distance, Handle except_handle = Handle.None, int min_next_handle = 0)
        {
            if (!Ref.check(visitor))
                return null;

            // index counts every visited entry, skipped ones included. It matches the ticket's
            // Index only while the dictionary is enumerated in the order the constructor added the
            // slots.
            int index = 0;
            float min_distance = float.MaxValue;
            Vector3 pos = Vector3.zero;
            Handle handle = Handle.None;
            var enumer = _encirlce_1.GetEnumerator();
            while(enumer.MoveNext())
            {
                var iter = enumer.Current;

                // A slot held by a corpse is released here as a side effect, even if this call
                // ends up claiming a different slot.
                if(Ref.check(iter.Value.Owner))
                {
                    if(!iter.Value.Owner.get().isCorpse())
                    {
                        ++index;
                        continue;
                    }
                    else
                    {
                        iter.Value.Owner = null;
                    }
                }

                if (except_handle == iter.Key)
                {
                    ++index;
                    continue;
                }

                // Excludes handles whose enum value is closer than min_next_handle to
                // except_handle. For example, except_handle Layer1_5 (value 4) with
                // min_next_handle 2 also skips Layer1_4 and Layer1_6. The gap does not wrap around
                // the ring, so Layer1_12 and Layer1_1 count as 11 apart. With the default of 0,
                // nothing is excluded.
                if (Mathf.Abs((int)except_handle - (int)iter.Key) < min_next_handle)
                {
                    ++index;
                    continue;
                }

                Vector3 temp = Vector3.zero;
                if (_getPoint(LAYER_1_POINT_COUNT, index, visitor, stop_distance, ref temp))
                {
                    // Squared distance is enough to find the minimum and avoids a square root.
                    // Because the comparison is strict, a tie keeps the slot visited first.
                    float distance = (temp - visitor.get().getPosition()).sqrMagnitude;
                    if (min_distance > distance)
                    {
                        min_distance = distance;
                        pos = temp;
                        handle = iter.Key;
                    }
                }
                ++index;
            }

            if(handle != Handle.None)
            {
                _encirlce_1[handle].Position = pos;
                _encirlce_1[handle].Owner = visitor;
                _encirlce_1[handle].Weight = weight;
                _encirlce_1[handle].StopDistance = stop_distance;

                return _encirlce_1[handle];
            }

            return null;
        }

        public Ticket getTicket_2(UnitRef visitor, int weight, float stop_distance, Handle except_handle = Handle.None, int min_next_handle = 0)
        {
            if (!Ref.check(visitor))
                return null;

            int index = 0;
            float min_distance = float.MaxValue;
            Vector3 pos = Vector3.zero;
            Handle handle = Handle.None;
            var enumer = _encirlce_2.GetEnumerator();
            while (enumer.MoveNext())
            {
                var iter = enumer.Current;

                if (Ref.check(iter.Value.Owner))
                {
                    if(!iter.Value.Owner.get().isCorpse())
                    {
                        ++index;
                        continue;
                    }
                    else
                    {
                        iter.Value.Owner = null;
                    }
                }

                if (except_handle == iter.Key)
                {
                    ++index;
                    continue;
                }

                if (Mathf.Abs((int)except_handle - (int)iter.Key) < min_next_handle)
                {
                    ++index;
                    continue;
                }


                Vector3 temp = Vector3.zero;
                // The second ring sits LAYER_2_DIST (2.0) further out. The widened distance is
                // also what gets stored on the ticket, so refreshTicket keeps the ticket on the
                // outer ring.
                if (_getPoint(LAYER_2_POINT_COUNT, index, visitor, stop_distance + LAYER_2_DIST, ref temp))
                {
                    float distance = (temp - visitor.get().getPosition()).sqrMagnitude;
                    if (min_distance > distance)
                    {
                        min_distance = distance;
                        pos = temp;
                        handle = iter.Key;
                    }
                }

                ++index;
            }

            if (handle != Handle.None)
            {
                _encirlce_2[handle].Position = pos;
                _encirlce_2[handle].Owner = visitor;
                _encirlce_2[handle].Weight = weight;
                _encirlce_2[handle].StopDistance = stop_distance + LAYER_2_DIST;

                return _encirlce_2[handle];
            }

            return null;
        }

        public Ticket getTicket_R(UnitRef visitor, int weight, float stop_distance, Handle except_handle = Handle.None, int min_next_handle = 0)
        {
            if (!Ref.check(visitor))
                return null;

            int index = 0;
            float min_distance = float.MaxValue;
            Vector3 pos = Vector3.zero;
            Handle handle = Handle.None;
            var enumer = _encirlce_R.GetEnumerator();
            while (enumer.MoveNext())
            {
                var iter = enumer.Current;

                if (Ref.check(iter.Value.Owner))
                {
                    if(!iter.Value.Owner.get().isCorpse())
                    {
                        ++index;
                        continue;
                    }
                    else
                    {
                        iter.Value.Owner = null;
                    }
                }

                if(except_handle == iter.Key)
                {
                    ++index;
                    continue;
                }

                // Unlike the other two rings, the gap test here applies only when an except_handle
                // is given, so Handle.None excludes nothing.
                if (except_handle != Handle.None)
                {
                    if (Mathf.Abs((int)except_handle - (int)iter.Key) < min_next_handle)
                    {
                        ++index; 
                        continue;
                    }
                }

                Vector3 temp = Vector3.zero;
                if (_getPoint(LAYER_R_POINT_COUNT, index, visitor, stop_distance, ref temp))
                {
                    float distance = (temp - visitor.get().getPosition()).sqrMagnitude;
                    if (min_distance > distance)
                    {
                        min_distance = distance;
                        pos = temp;
                        handle = iter.Key;
                    }
                }

                ++index;
            }

            if (handle != Handle.None)
            {
                _encirlce_R[handle].Position = pos;
                _encirlce_R[handle].Owner = visitor;
                _encirlce_R[handle].Weight = weight;
                _encirlce_R[handle].StopDistance = stop_distance;

                return _encirlce_R[handle];
            }

            return null;
        }
        //자리뺏기
        public Ticket stealTicket(UnitRef visitor, int weight, float stop_distance)
        {
            if (!Ref.check(visitor))
                return null;

            // Scans only the first ring and does not check whether current owners are alive. Any
            // slot whose Weight is below weight qualifies, so a visitor with weight 0 cannot take
            // even an empty slot. Among qualifying slots the nearest reachable one wins, not the
            // lightest. Returns null when none qualify.
            int index = 0;
            float min_distance = float.MaxValue;
            Vector3 pos = Vector3.zero;
            Handle handle = Handle.None;
            var enumer = _encirlce_1.GetEnumerator();
            while(enumer.MoveNext())
            {
                var iter = enumer.Current;

                if(iter.Value.Weight >= weight)
                {
                    ++index;
                    continue;
                }

                Vector3 temp = Vector3.zero;
                if (_getPoint(LAYER_1_POINT_COUNT, index, visitor, stop_distance, ref temp))
                {
                    float distance = (temp - visitor.get().getPosition()).sqrMagnitude;
                    if (min_distance > distance)
                    {
                        min_distance = distance;
                        pos = temp;
                        handle = iter.Key;
                    }
                }

                ++index;
            }

            if (handle != Handle.None)
            {
                _encirlce_1[handle].StopDistance = stop_distance;
                // This check must come before Owner is overwritten. YieldFlag is raised on the
                // shared ticket, so the displaced unit, which still holds this same object, can
                // see that its slot was taken.
                if(Ref.check(_encirlce_1[handle].Owner))
                {
                    _encirlce_1[handle].YieldFlag = true;
                }
                
                _encirlce_1[handle].Position = pos;
                _encirlce_1[handle].Owner = visitor;
                _encirlce_1[handle].Weight = weight;
                

                return _encirlce_1[handle];
            }

            return null;
        }
        #endregion

        #region Reflesh Method
        /// <summary>
        /// Recomputes the point from the ticket's stored Index, LayerPointCount and StopDistance,
        /// measured for the given visitor. If _getPoint fails, the old Position stays and nothing
        /// signals the failure. The handle and the ownership are not touched.
        /// </summary>
        public void refreshTicket(Ticket ticket, UnitRef visitor)
        {
            Vector3 temp = Vector3.zero;
            if (_getPoint(ticket.LayerPointCount, ticket.Index, visitor, ticket.StopDistance, ref temp))
            {
                ticket.Position = temp;
            }
        }
        #endregion

        #region Utility Method
        /// <summary>
        /// Returns false without writing point when the owner or visitor fails Ref.check, when the
        /// candidate cannot be moved onto the navmesh, or when the visitor has no complete path to
        /// it.
        /// </summary>
        private bool _getPoint(int layer_count, int index, UnitRef visitor, float stop_distance, ref Vector3 point)
        {
            if (!Ref.check(_owner))
                return false;

            if (!Ref.check(visitor))
                return false;

            // The angle step is in degrees, since Quaternion.AngleAxis takes degrees. With 12
            // slots each step is 30 degrees, so index 3 sits at 90 degrees, and rotating
            // Vector3.forward about the up axis gives (1, 0, 0).
            float rad = (MAXIMUM_ANGLE / layer_count);
            Vector3 dir = Quaternion.AngleAxis(MINIMUM_ANGLE + rad * index, Vector3.up) * Vector3.forward;

            Unit owner = _owner.get();
            Vector3 owner_position = owner.getPosition();

            Unit visitor_unit = visitor.get();
            // The ring radius is both units' radii plus stop_distance. For example, 0.5 + 0.5 +
            // 1.0 = 2.0 puts index 3 at the owner's position plus (2, 0, 0), at the owner's
            // height.
            Vector3 mulVec = dir * (owner.getRadius() + visitor_unit.getRadius() + stop_distance);
            Vector3 res = new Vector3(mulVec.x + owner_position.x, owner_position.y, mulVec.z + owner_position.z);

            // The candidate is moved through Utility.closestPointOnNavi with a range of 10.0, and
            // the slot is rejected when that call returns false.
            if (!Utility.closestPointOnNavi(res, 10.0f, ref res))
                return false;

            var path = visitor_unit.getMoveAgent().calculatePath(res);
            // A partial or invalid path counts as failure, so a slot the visitor can reach only
            // partway is rejected.
            if (path == null || path.status != UnityEngine.AI.NavMeshPathStatus.PathComplete)
                return false;

            point = res;

            return true;
        }
        #endregion
    }
}
