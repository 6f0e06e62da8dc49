using System;

namespace PO
{
	/// <summary>
	/// Typed view over a WeakReference; the target can be collected at any time, so each read may
	/// return null.
	/// </summary>
	public class ReadOnlyWeakRef<T> where T : class
	{
		protected WeakReference _reference;

		public ReadOnlyWeakRef(object target)
		{
			_reference = new WeakReference(target);
		}

		public ReadOnlyWeakRef(WeakReference reference)
		{
			_reference = reference;

		}

		/// <summary>
		/// A live target of another type counts as not alive.
		/// </summary>
		public virtual bool alive()
		{
			if( (object)_reference != null )
			{
				object obj = _reference.Target;
				return obj is T &&  obj != null;
			}
			else
			{
				return false;
			}
		}

		public T get()
		{
			if( (object)_reference != null )
				return _reference.Target as T;
			else
				return null;
		}

		/// <summary>
		/// Target is read again after alive(), and a true result always comes with a non-null value.
		/// </summary>
		public virtual bool tryGet( out T result )
		{
			result = this.alive() ? this.get() : null;
			return result != null;
		}

		public void reset( )
		{
			_reference = null;
		}

		/// <summary>
		/// Also equal when obj is the referenced target itself, not only another wrapper.
		/// </summary>
		public override bool Equals (object obj)
		{
			bool res = base.Equals (obj);

			if (res == false) {
				if( this.get() == obj )
				{
					return true;
				}
			}

			return res;
		}

		/// <summary>
		/// The target's hash, as Equals counts the target equal to this wrapper; 0 once it is gone.
		/// </summary>
		public override int GetHashCode ()
		{
			T target = this.get ();
			return target != null ? target.GetHashCode () : 0;
		} 

		public override string ToString ()
		{
			return base.ToString();
		}

		/// <summary>
		/// A null wrapper equals this one only when the target is null or already collected.
		/// </summary>
		public bool Equals( ReadOnlyWeakRef<T> referrence )
		{
            // 객체가 같음을 부울로 반환
			if ( referrence == null) {
				if (this.get () == null) {
					return true;
				}
				else
				{
					return false;
				}
			} 
			else if (this.get() == referrence.get()){
				return true;
			}
			else
			{
				return false;
			}
		}
	}
}
