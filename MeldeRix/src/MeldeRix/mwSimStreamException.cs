/*
 * Exception types for errors raised while processing a simulation stream. SimStreamException
 * writes its message through DebugWin when built and holds a list of stack messages exposed
 * read-only. The error-coded subclass adds a SimStreamExceptionErrorCode. Four further subclasses
 * each fix one code and carry the values that describe their error: arc vectors, tool diameter
 * with tolerance and operation number, or operation and move numbers. Those four pass an empty
 * message, so callers read the details from the code and the fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using MeldeRix.Util;
using MeldeRix.Math;
using MeldeRix.ZennomexSim;

using cncsim;

namespace MeldeRix
{
  [Serializable]
  public class SimStreamException : Exception
  {
    /// <summary>
    /// Non-null after every constructor: the message-stack constructor copies the given sequence,
    /// and the other two start empty.
    /// </summary>
    List<string> stackMessages;

    public ReadOnlyCollection<string> StackMessages
    {
      get
      {
        // Each get wraps the same list in a new read-only view; the strings are not copied.
        return stackMessages.AsReadOnly();
      }
    }

    public SimStreamException(String message, IEnumerable<string> messageStack) : base(message)
    {
      // Logs the Message property, which the base constructor has already set.
      DebugWin.WriteLine("SimStreamException: " + Message);
      // Copying means later changes to the caller's collection do not reach the exception; a null
      // messageStack makes the List constructor throw ArgumentNullException.
      stackMessages = new List<string>(messageStack);
    }
    public SimStreamException(String message, Exception inner) : base(message, inner)
    {
      DebugWin.WriteLine("SimStreamException: " + Message);
      stackMessages = new List<string>();
    }
    public SimStreamException(String message) : base(message)
    {
      DebugWin.WriteLine("SimStreamException: " + Message);
      stackMessages = new List<string>();
    }
  }
  [Serializable]
  public class SimStreamExceptionErrorCoded : SimStreamException
  {
    /// <summary>
    /// Set once by the constructor and read through ErrorMessageCode.
    /// </summary>
    SimStreamExceptionErrorCode code; 
    public SimStreamExceptionErrorCoded(SimStreamExceptionErrorCode code, String message, Exception inner) : base(message, inner)
    {
      this.code = code;
    }
    public SimStreamExceptionErrorCoded(SimStreamExceptionErrorCode code, String message) : base(message)
    {
      this.code = code;
    }
    public SimStreamExceptionErrorCode ErrorMessageCode
    {
      get
      {
        return code;
      }
    }
  }
  [Serializable]
  public class SimStreamExceptionErrorCoded_INVALID_3D_ARC : SimStreamExceptionErrorCoded
  {
    /// <summary>
    /// Arc center and start and end vectors of the arc that raised the error.
    /// </summary>
    public Vectord center;
    public Vectord startVect;
    public Vectord endVect;
    public SimStreamExceptionErrorCoded_INVALID_3D_ARC(Vectord center, Vectord startVect, Vectord endVect, Exception inner) : base(SimStreamExceptionErrorCode.INVALID_3D_ARC, "", inner)
    {
      this.center = center;
      this.startVect = startVect;
      this.endVect = endVect;
    }
    public SimStreamExceptionErrorCoded_INVALID_3D_ARC(Vectord center, Vectord startVect, Vectord endVect) : base(SimStreamExceptionErrorCode.INVALID_3D_ARC, "")
    {
      this.center = center;
      this.startVect = startVect;
      this.endVect = endVect;
    }
  }
  [Serializable]
  public class SimStreamExceptionErrorCoded_TOOL_DIA_TOO_SMALL : SimStreamExceptionErrorCoded
  {
    public float toolDiam;
    public float collTol;
    public int opNumber;
    /// <summary>
    /// Uses the TOOL_DIA_TOOL_SMALL code and stores the diameter, tolerance and operation number as
    /// given.
    /// </summary>
    public SimStreamExceptionErrorCoded_TOOL_DIA_TOO_SMALL(float toolDiam, float collTol, int opNumber, Exception inner) : base(SimStreamExceptionErrorCode.TOOL_DIA_TOOL_SMALL, "", inner)
    {
      this.toolDiam = toolDiam;
      this.collTol = collTol;
      this.opNumber = opNumber;
    }
    public SimStreamExceptionErrorCoded_TOOL_DIA_TOO_SMALL(float toolDiam, float collTol, int opNumber) : base(SimStreamExceptionErrorCode.TOOL_DIA_TOOL_SMALL, "")
    {
      this.toolDiam = toolDiam;
      this.collTol = collTol;
      this.opNumber = opNumber;
    }
  }
  [Serializable]
  public class SimStreamExceptionErrorCoded_ERROR_ON_MOVE : SimStreamExceptionErrorCoded
  {
    /// <summary>
    /// Operation and move numbers of the failing move.
    /// </summary>
    public int opNo;
    public int moveNo;
    public SimStreamExceptionErrorCoded_ERROR_ON_MOVE(int opNo, int moveNo, Exception inner) : base(SimStreamExceptionErrorCode.ERROR_ON_MOVE, "", inner)
    {
      this.opNo = opNo;
      this.moveNo = moveNo;
    }
    public SimStreamExceptionErrorCoded_ERROR_ON_MOVE(int opNo, int moveNo) : base(SimStreamExceptionErrorCode.ERROR_ON_MOVE, "")
    {
      this.opNo = opNo;
      this.moveNo = moveNo;
    }
  }
  [Serializable]
  public class SimStreamExceptionErrorCoded_ERROR_CUT_ON_MOVE : SimStreamExceptionErrorCoded
  {
    /// <summary>
    /// Same fields as the ERROR_ON_MOVE type but with the ERROR_CUT_ON_MOVE code, so catch blocks
    /// and the code can tell the two apart.
    /// </summary>
    public int opNo;
    public int moveNo;
    public SimStreamExceptionErrorCoded_ERROR_CUT_ON_MOVE(int opNo, int moveNo, Exception inner) : base(SimStreamExceptionErrorCode.ERROR_CUT_ON_MOVE, "", inner)
    {
      this.opNo = opNo;
      this.moveNo = moveNo;
    }
    public SimStreamExceptionErrorCoded_ERROR_CUT_ON_MOVE(int opNo, int moveNo) : base(SimStreamExceptionErrorCode.ERROR_CUT_ON_MOVE, "")
    {
      this.opNo = opNo;
      this.moveNo = moveNo;
    }
  }
}
