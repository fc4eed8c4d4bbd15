/*
 * Declares two serializable exception types: APCException, which can carry an inner cause, and
 * ValidationException, which takes only a message.
 */
using System;

namespace Quavedex.VELVIDEX
{
  [Serializable]
  public class APCException : Exception
  {
    public APCException()
    {
    }

    public APCException(string message)
      : base(message)
    {
    }

    public APCException(string message, Exception inner)
      : base(message, inner)
    {
    }
  }

  [Serializable]
  public class ValidationException : Exception
  {
    public ValidationException()
    {
    }

    public ValidationException(string message)
      : base(message)
    {
    }
  }
}
