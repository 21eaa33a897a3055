/*
 * Warning-level error from the spreadsheet template editor, carrying the sender and a message; the
 * protected constructor restores it during deserialization.
 */
using System;
using System.Runtime.Serialization;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
  #region ExcelWorkBookEditException
  [Serializable]
  public class ExcelWorkBookEditException : CustomException
  {
  	public ExcelWorkBookEditException(object sender, string message) 
      : base(sender, message, ErrorCode.Generic)
  	{
  	}

    protected ExcelWorkBookEditException(SerializationInfo info,
      StreamingContext context) : base(info, context)
    {
    }

  }
  #endregion
}
