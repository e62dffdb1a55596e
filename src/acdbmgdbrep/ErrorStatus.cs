/*
 * Managed status codes that native results are cast to by number, so each name must keep the value
 * of its native counterpart, starting with Success at 0.
 */
namespace Autodesk.AutoCAD.BoundaryRepresentation {
public enum ErrorStatus 
{
  Success,
  NotYetImplemented,
  BadTopology,
  BadGeometry,
  DisallowedTopology,
  BadMesh,
  OffsetSelfIntersection,
  OffsetTooLarge,
  NotYetSupportedMesh,
  BadMeshOperandIntersect,
  FailedToFindBoundarySegment,
  CanNotTriangulateFace,
  AllEntitiesCanNotBeSimultaneouslyApplied,
  BadMeshTopology,
  InconsistentMeshDirection,
  OutOfRange,
  DegeneratetMeshGeometry,
  BadMeshIntersect,
  BadSolid,
  UnknowError = 0x7fffffff
}

}
