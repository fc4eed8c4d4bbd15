/*
 * An enumerator adapter that forwards MoveNext and Reset to a wrapped enumerator and leaves
 * Current to subclasses, which read the wrapped element through InnerCurrent.
 */
using System.Collections;

namespace ac.raltaRix.XML
{
	internal abstract class EnumeratorBase : IEnumerator
	{
		#region Fields
		private readonly IEnumerator inner;

		#endregion

		#region Constructors
		public EnumeratorBase(IEnumerator inner)
		{
			this.inner = inner;
		}
		#endregion

		#region Properties
		public abstract object Current { get; }

		protected object InnerCurrent
		{
			get { return this.inner.Current; }
		}
		#endregion

		#region Methods
		public bool MoveNext()
		{
			return this.inner.MoveNext();
		}

		public void Reset()
		{
			this.inner.Reset();
		}
		#endregion
	}
}
