// Stand-in for the scan-engine SDK binding's update result codes (SavapiNET.UpdateResult):
// UpdateSuccessful = new definitions were copied in, DefinitionsUpdated = they are already current.
namespace SavapiNET
{
  public enum UpdateResult
  {
    UpdateSuccessful = 0,
    UR_FAILED,
    DefinitionsUpdated
  }
}
