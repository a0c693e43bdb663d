/*
 * An exception that carries an ET_ErrorCodeWrap code alongside its message. ErrorCode can read or
 * replace the code after construction.
 */
using System;
namespace DradaTro.Error
{
	public class CPDFExceptionWrap : Exception
	{
		internal ET_ErrorCodeWrap m_errorNum;

		public CPDFExceptionWrap(ET_ErrorCodeWrap errorNum, string msg)
			: base(msg)
		{
			this.m_errorNum = errorNum;
		}

		public ET_ErrorCodeWrap ErrorCode
		{
			get
			{
				return this.m_errorNum;
			}
			set
			{
				this.m_errorNum = value;
			}
		}
	}
}
