// Stand-in for the scan-engine SDK binding's error surface (SavapiNET.SavapiException, Status).
using System;

namespace SavapiNET
{
  public enum Status
  {
    OK = 0,
    E_NOT_INITIALIZED,
    E_INVALID_SIGNATURE,
    E_CORRUPT_DB,
    E_DB_CANNOT_BE_READ
  }

  public class SavapiException : Exception
  {
    public SavapiException(Status code) : base(code.ToString())
    {
      Code = code;
    }

    public Status Code { get; }
  }
}
