/*
 * Declares the embedded PowerPoint enum that chooses screen or print intent for fixed-format
 * export.
 */
using System;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.PowerPoint
{
	[TypeIdentifier("91493440-5a91-11cf-8700-00aa0060263b", "Microsoft.Office.Interop.PowerPoint.PpFixedFormatIntent")]
	[Guid("2CF9706B-E805-4EF6-BA87-7B7EBBD43D42")]
	public enum PpFixedFormatIntent
	{
		ppFixedFormatIntentScreen = 1,
		/// <summary>
		/// Takes the value 2.
		/// </summary>
		ppFixedFormatIntentPrint
	}
}
