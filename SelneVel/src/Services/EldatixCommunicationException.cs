/*
 * Reports a communication failure together with an error code, keeping any cause as the inner
 * exception.
 */
using System;

namespace SelneVel.Services
{
  enum EldatixCommunicationErrorCode
  {
    ConnectionInitializationError,
    ConnectionInitializationTimeout,
    RegistrationError,
    LicensingError,
    AssemblyQueryError,
    AssemblyRetrievalError
  }

  class EldatixCommunicationException : Exception
  {
    public EldatixCommunicationException(EldatixCommunicationErrorCode errorCode)
      : this(errorCode, null)
    {
    }

    /// <summary>
    /// The message is the code name, with the cause appended. For example, LicensingError with an
    /// inner message "Timeout" gives "LicensingError: Timeout".
    /// </summary>
    public EldatixCommunicationException(EldatixCommunicationErrorCode errorCode, Exception innerException)
      : base(innerException == null ? errorCode.ToString() : errorCode + ": " + innerException.Message, innerException)
    {
      this.ErrorCode = errorCode;
    }

    public EldatixCommunicationErrorCode ErrorCode { get; private set; }
  }
}
