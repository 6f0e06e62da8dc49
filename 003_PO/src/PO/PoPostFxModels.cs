/*
 * Declares two inspector attributes carrying a property name or a minimum value, and the
 * serializable base for effect settings. Its enabled flag runs OnValidate each time it is set to
 * true.
 */
using UnityEngine;
namespace PO
{
	public sealed class GetSetAttribute : PropertyAttribute
	{
		public readonly string name;

		/// <summary>
		/// Public and writable, unlike name, so users of the attribute can change it.
		/// </summary>
		public bool dirty;

		public GetSetAttribute(string name)
		{
			this.name = name;
		}
	}

	public sealed class MinAttribute : PropertyAttribute
	{
		public readonly float min;

		public MinAttribute(float min)
		{
			this.min = min;
		}
	}

	[System.Serializable]
	public abstract class PoPostFxModel
	{
		[SerializeField, GetSet("enabled")] 
		private bool m_Enabled;

		public bool enabled
		{
			get
			{
				return this.m_Enabled;
			}
			set
			{
				this.m_Enabled = value;
				// Turning an effect off never calls OnValidate, so any validation applies only on
				// enabling.
				if (value)
				{
					this.OnValidate();
				}
			}
		}

		public abstract void Reset();

		public virtual void OnValidate()
		{
		}
	}
}
