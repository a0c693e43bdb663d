/*
 * Lists result and error codes: one success value and a generic failure, then codes grouped by
 * prefix for filters, functions, reading, I/O, rendering, paths, fonts, annotations, contents,
 * pages, security, color spaces and memory. The values are implicit and sequential, so inserting
 * or reordering a member shifts the number of every member after it.
 */
namespace DradaTro
{
	public enum ET_ErrorCodeWrap
	{
		/// <summary>
		/// ET_ERR_OK is 0, so default(ET_ErrorCodeWrap) and any unset field of this type read as
		/// success.
		/// </summary>
		ET_ERR_OK,
		/// <summary>
		/// ET_ERR_FAIL is 1, and the last member, ET_MemError_LowMemory, is 42.
		/// </summary>
		ET_ERR_FAIL,
		ET_FilterError_InvalidAESStreamData,
		ET_FilterError_InvalidASCII85StreamData,
		ET_FilterError_InvalidASCIIHexStreamDat,
		ET_FilterError_InvalidFlateStreamData,
		ET_FilterError_DeflateFailed,
		ET_FilterError_InvalidCITTFaxeStreamData,
		ET_FilterError_InvalidJBIG2StreamData,
		ET_FilterError_InvalidLZWStreamData,
		ET_FilterError_InvalidRunLengthStreamData,
		ET_FunctionError_InvalidParameterInExponentialFunction,
		ET_FunctionError_InvalidParameterInPostScriptFunction,
		ET_FunctionError_InvalidStreamDataInSampledFunction,
		ET_ReadError_CannotReadTrailer,
		ET_ReadError_CannotReadXRefTable,
		ET_ReadError_CannotLoadBaseObject,
		ET_ReadError_InvalidObjectStream,
		ET_ReadError_InvalidLengthInStreamObject,
		ET_ReadError_NotExistCatalog,
		ET_ReadError_NotExistTrailer,
		ET_ReadError_PDFFileObjectIsNull,
		ET_ReadError_NotExistPageRoot,
		ET_ReadError_CannotCreateDueToInvalidBaseObject,
		ET_IOError_InvalidFileName,
		ET_IOError_CannotSaveNewDocWithoutFileName,
		ET_IOError_CannotSaveEncryptedFile,
		ET_IOError_ReadOnlyOrAlreadyOpend,
		ET_IOError_CannotOpenFile,
		ET_IOError_UnsupportedFileVersion,
		ET_RenderError_StackOverflow,
		ET_RenderError_CannotPopClip,
		ET_PathError_CannotParsePathData,
		ET_FontError_InvalidCMapStreamDat,
		ET_FontError_InvalidPredefinedCMapName,
		ET_AnnotationError_CannotCopyDueToTypeMismatch,
		ET_AnnotationError_DifferentParentDoc,
		ET_ContentsError_InvalidContentsStream,
		ET_PageError_DifferentParentDoc,
		ET_PageError_DuplicatePage,
		ET_SecurityError_InvalidPassword,
		ET_CSError_InvalidColorSpace,
		ET_MemError_LowMemory
	}
}
