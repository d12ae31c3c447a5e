/*
 * Exception carrying only a message, raised by DecryptMessage when the received text is empty or
 * no certificate is given.
 */
using System;

namespace BrireDex.Business.Partners.Instat
  {
  [Serializable]
    public class ReldpMessageException : System.Exception
    {
    //------------------------------------------------------------------------------------------------------
    /// <summary>
    /// This is a constructor.
    /// </summary>
    /// <param name="message"></param>
    public ReldpMessageException(string message) : base(message)
        {
        }
    }
    }
