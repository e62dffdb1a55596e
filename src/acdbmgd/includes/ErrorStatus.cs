/*
 * Status codes for boundary-representation calls. Several names share one value (5, 35 and 123). A
 * switch or comparison cannot tell those names apart, and ToString may return either name.
 */
namespace Autodesk.AutoCAD.BoundaryRepresentation
{
  public enum ErrorStatus
  {
    Ok = 0,
    NotImplementedYet = 1,
    NotApplicable = 2,
    InvalidInput = 3,
    OutOfMemory = 6,
    NullObjectPointer = 123,
    WrongObjectType = 34,
    WrongSubentityType = 230,
    NullObjectId = 16,
    NullSubentityId = 24,
    ObjectIdMismatch = 35,
    /// <summary>
    /// Has the same value, 35, as ObjectIdMismatch.
    /// </summary>
    TopologyMismatch = 35,
    UnsuitableGeometry = 5,
    MissingGeometry = 153,
    MissingSubentity = 137,
    InvalidObject = 123,
    AmbiguousOutput = 5,
    BrepChanged = 3008,
    UnsuitableTopology = 3013,
    DegenerateTopology = 3020,
    UninitialisedObject = 3021,
  }
}
