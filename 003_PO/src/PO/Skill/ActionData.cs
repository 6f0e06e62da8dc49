/*
 * Turns one decoded action entry, a string-keyed dictionary of boxed values, into a typed record
 * for one step of a skill's action sequence. The base class reads the two keys every step has,
 * Time and ActionType. Each subclass calls base.parse first and then reads its own keys.
 * ActionDataContainer builds the subclass that matches an entry's ActionType, calls parse once,
 * and keeps the instance as shared template data. GetCopyObject makes a shallow copy, so List
 * fields stay shared with the source, and IsFilled reports whether a step carries the name or text
 * it needs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using Shared;

namespace PO.Skill
{
	public class ActionData
	{
		/// <summary>
		/// Start offset of the step in milliseconds; ActionObject divides it by 1000 to get
		/// seconds, so 250 becomes 0.25.
		/// </summary>
		public int Time;
		public int ActionType;

		/// <summary>
		/// The direct casts unbox the values, so a missing key throws KeyNotFoundException and a
		/// value that is not a boxed int throws InvalidCastException.
		/// </summary>
		public virtual void parse(Dictionary<string, object> action_data)
		{	Time = (int)action_data["Time"];
			ActionType = (int)action_data["ActionType"];
		}
		public virtual object GetCopyObject() {
			return this.MemberwiseClone();
		}
		/// <summary>
		/// The base record has nothing to check, so it reports false; each subclass overrides this.
		/// </summary>
		public virtual bool IsFilled() {
			return false;
		}
	}

	public sealed class ActionData_Animation :ActionData
	{
		/// <summary>
		/// Index 0 holds the animation name and index 1 holds its loop flag as text;
		/// Action_Animation reads both positions.
		/// </summary>
		public List<string> Animation = new List<string>();
		public List<string> NextAnimation = new List<string>();

		public override void parse(Dictionary<string, object> action_data)
		{	base.parse(action_data);
			// Both keys are required and must hold string arrays; InsertRange at index 0 on a
			// fresh list leaves the list equal to the array.
			Animation.InsertRange(0, (string[])action_data["Animation"]);
			NextAnimation.InsertRange(0, (string[])action_data["NextAnimation"]);
		}
		/// <summary>
		/// MemberwiseClone copies the list references, so the copy and its source share the same
		/// Animation and NextAnimation lists.
		/// </summary>
		public override object GetCopyObject() {
			return this.MemberwiseClone();
		}
		public override bool IsFilled() {
			return true;
		}
	}

	public sealed class ActionData_FX :ActionData
	{
		public string FxName;
		public int PositionID;
		public int ID;
		public int SetActorsRotation;

		public override void parse(Dictionary<string, object> action_data)
		{	base.parse(action_data);
			FxName = (string)action_data["FxName"];
			PositionID = (int)action_data["PositionID"];
			ID = (int)action_data["ID"];
			// SetActorsRotation is optional; when the key is absent the field keeps its default of
			// 0.
			if(action_data.ContainsKey("SetActorsRotation")) {
				SetActorsRotation = (int)action_data["SetActorsRotation"];
			}
		}
		public override object GetCopyObject() {
			return this.MemberwiseClone();
		}
		/// <summary>
		/// An FX step counts as filled only when it names an effect; a null or empty FxName gives
		/// false.
		/// </summary>
		public override bool IsFilled() {
			return !string.IsNullOrEmpty(FxName);
		}
	}

	public sealed class ActionData_FinishFX :ActionData
	{
		public int ID;

		public override void parse(Dictionary<string, object> action_data)
		{	base.parse(action_data);
			ID = (int)action_data["ID"];
		}
		public override object GetCopyObject() {
			return this.MemberwiseClone();
		}
		public override bool IsFilled() {
			return true;
		}
	}

	public sealed class ActionData_SkillEffect :ActionData
	{
		public int PositionID;
		public int SkillEffectID;
		public string SkillEffectIDText;

		public override void parse(Dictionary<string, object> action_data)
		{	base.parse(action_data);
			PositionID = (int)action_data["PositionID"];
			SkillEffectID = (int)action_data["SkillEffectID"];
			SkillEffectIDText = (string)action_data["SkillEffectIDText"];
		}
		public override object GetCopyObject() {
			return this.MemberwiseClone();
		}
		public override bool IsFilled() {
			return !string.IsNullOrEmpty(SkillEffectIDText);
		}
	}

	public sealed class ActionData_Shake :ActionData
	{
		public string ShakeName;
		public int ID;
		public int ApplyDist;

		public override void parse(Dictionary<string, object> action_data)
		{	base.parse(action_data);
			ShakeName = (string)action_data["ShakeName"];
			ID = (int)action_data["ID"];
			ApplyDist = (int)action_data["ApplyDist"];
		}
		public override object GetCopyObject() {
			return this.MemberwiseClone();
		}
		public override bool IsFilled() {
			return !string.IsNullOrEmpty(ShakeName);
		}
	}

	public sealed class ActionData_StopShake :ActionData
	{
		public int ID;

		public override void parse(Dictionary<string, object> action_data)
		{	base.parse(action_data);
			ID = (int)action_data["ID"];
		}
		public override object GetCopyObject() {
			return this.MemberwiseClone();
		}
		public override bool IsFilled() {
			return true;
		}
	}

	public sealed class ActionData_ActionEnd :ActionData
	{	public override void parse(Dictionary<string, object> action_data)
		{	base.parse(action_data);
		}
		public override object GetCopyObject() {
			return this.MemberwiseClone();
		}
		public override bool IsFilled() {
			return true;
		}
	}

	public sealed class ActionData_CasterMove :ActionData
	{
		public int PositionID;
		public int TimeMS;
		public int RotateToPosition;

		public override void parse(Dictionary<string, object> action_data)
		{	base.parse(action_data);
			PositionID = (int)action_data["PositionID"];
			TimeMS = (int)action_data["TimeMS"];
			// RotateToPosition is optional and is read through ToString and Convert.ToInt32, so a
			// boxed int 1, a boxed long 1 or the text "1" all give 1; when the key is absent the
			// field stays 0.
			if(action_data.ContainsKey("RotateToPosition")) {
				RotateToPosition = Convert.ToInt32(action_data["RotateToPosition"].ToString());
			}
		}
		public override object GetCopyObject() {
			return this.MemberwiseClone();
		}
		public override bool IsFilled() {
			return true;
		}
	}

	public sealed class ActionData_TargetMove :ActionData
	{
		public int TargetID;
		public int PositionID;
		public int TimeMS;

		public override void parse(Dictionary<string, object> action_data)
		{	base.parse(action_data);
			TargetID = (int)action_data["TargetID"];
			PositionID = (int)action_data["PositionID"];
			TimeMS = (int)action_data["TimeMS"];
		}
		public override object GetCopyObject() {
			return this.MemberwiseClone();
		}
		public override bool IsFilled() {
			return true;
		}
	}

	public sealed class ActionData_ChangeTarget :ActionData
	{
		public int TargetID;

		public override void parse(Dictionary<string, object> action_data)
		{	base.parse(action_data);
			TargetID = (int)action_data["TargetID"];
		}
		public override object GetCopyObject() {
			return this.MemberwiseClone();
		}
		public override bool IsFilled() {
			return true;
		}
	}

	public sealed class ActionData_Collision :ActionData
	{
		public int Flag;

		public override void parse(Dictionary<string, object> action_data)
		{	base.parse(action_data);
			// Flag is read through its string form, so any value whose text is an integer works,
			// such as "1" or a boxed long 1; text that is not an integer throws FormatException.
			Flag = Convert.ToInt32(action_data["Flag"].ToString());
		}
		public override object GetCopyObject() {
			return this.MemberwiseClone();
		}
		public override bool IsFilled() {
			return true;
		}
	}

	public sealed class ActionData_RestoreCollision :ActionData
	{
		public override void parse(Dictionary<string, object> action_data)
		{	base.parse(action_data);
		}
		public override object GetCopyObject() {
			return this.MemberwiseClone();
		}
		public override bool IsFilled() {
			return true;
		}
	}

	public sealed class ActionData_UpdatePositions :ActionData
	{
		public override void parse(Dictionary<string, object> action_data)
		{	base.parse(action_data);
		}
		public override object GetCopyObject() {
			return this.MemberwiseClone();
		}
		public override bool IsFilled() {
			return true;
		}
	}

	public sealed class ActionData_UpdateTargets :ActionData
	{
		public override void parse(Dictionary<string, object> action_data)
		{	base.parse(action_data);
		}
		public override object GetCopyObject() {
			return this.MemberwiseClone();
		}
		public override bool IsFilled() {
			return true;
		}
	}
}
