/*
 * Managed wrapper over a native AcBrMesh2dControl object reached through its MeshControl base,
 * adding only a typed pointer accessor and an internal constructor.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing.Design;
using Autodesk.AutoCAD.Geometry;

using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.BoundaryRepresentation
{
  [Wrapper("AcBrMesh2dControl")]
  public sealed class Mesh2dControl : MeshControl
  {
    /// <summary>
    /// GC.KeepAlive stops this wrapper being collected before the raw pointer has been read.
    /// </summary>
    internal unsafe AcBrMesh2dControl* GetImpObj() {void* p = UnmanagedObject.ToPointer(); GC.KeepAlive(this); return (AcBrMesh2dControl*)p; }

    internal Mesh2dControl(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
  }
}
