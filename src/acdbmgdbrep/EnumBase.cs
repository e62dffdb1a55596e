using System.Collections;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.BoundaryRepresentation
{
    #region BrepEnumeratorBase

    /// <summary>Abstract base-class for enumerators.</summary>
    [Wrapper("AcBrTraverser")]
    public abstract partial class EnumeratorBase : RXObject, IEnumerator
    {
        internal unsafe AcBrTraverser* GetImpObj()
        {
            return (AcBrTraverser*)UnmanagedObject.ToPointer();
        }

        /// <summary>Returns True if this enumerator is attached to a valid instance of the object that created it.</summary>
        public unsafe bool IsNull
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return (AcBr.acbrTraverserIsNull(GetImpObj()) != 0); }
        }

        /// <summary>Returns True if the Brep has been modified since the enumerator was created.</summary>
        public unsafe bool BrepChanged
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return (AcBr.acbrTraverserBrepChanged(GetImpObj()) != 0); }
        }

        /// <summary>Goes to the next item.
        /// <para>New enumerators are positioned one item before the first, so you must call this method 
        /// before the first use of the <code>Current</code> property.</para></summary>
        /// <returns>True if another item exists, False if we have reached the end of the enumeration.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool MoveNext()
        {
            // The first call only clears the flag, so the element the traverser starts on is not
            // skipped.
            if (m_beforeFirst)
                m_beforeFirst = false;
            else
                AcBr.acbrTraverserStep(GetImpObj());
            // The end is detected through acbrTraverserDone, not through anything returned by the
            // step.
            return (AcBr.acbrTraverserDone(GetImpObj()) == 0);
        }

        /// <summary>Sets the enumerator to its initial position.</summary>
        public virtual unsafe void Reset()
        {
            // Restoring the flag makes the first MoveNext after Reset return the first element
            // again.
            m_beforeFirst = true;
            AcBr.acbrTraverserReset(GetImpObj());
        }
    }

#endregion
}
