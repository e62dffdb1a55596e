/*
 * Adds a write-only ValidationLevel property to the enumerator base that passes each assigned
 * value to SetValidationLevel.
 */
using System.Collections;

using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.BoundaryRepresentation
{
    #region EnumeratorBase

    [Wrapper("AcBrTraverser")]
    public abstract partial class EnumeratorBase : RXObject, IEnumerator
    {
        #region Properties

        /// <summary>
        /// With no getter, callers can set the level here but cannot read it back.
        /// </summary>
        public ValidationLevel ValidationLevel
        {
            set
            {
                this.SetValidationLevel(value);
            }
        }
        #endregion
    }
    #endregion
}
