// Stand-in for Microsoft Office automation (the Excel, PowerPoint and Word COM servers whose interop
// types the first commit's Microsoft/Office files begin). Office is not in the tree and cannot be
// driven here: this stand-in converts nothing and says so. Starting any of the three applications
// throws NotSupportedException, as a missing Office installation makes the real ones fail, so the
// converters' own error paths run.
using System;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop
{
    internal static class OfficeStandIn
    {
        internal static NotSupportedException NotAvailable(string application)
        {
            return new NotSupportedException("Microsoft " + application + " automation is not available: this stand-in converts nothing.");
        }
    }
}

namespace Microsoft.Office.Interop.Excel
{
    public interface Workbook : _Workbook
    {
    }

    public class Application
    {
        public Application()
        {
            throw OfficeStandIn.NotAvailable("Excel");
        }

        public Workbooks Workbooks
        {
            get { throw OfficeStandIn.NotAvailable("Excel"); }
        }
    }
}

namespace Microsoft.Office.Interop.PowerPoint
{
    public enum PpFixedFormatType
    {
        ppFixedFormatTypeXPS = 1,
        ppFixedFormatTypePDF = 2
    }

    public enum PpPrintHandoutOrder
    {
        ppPrintHandoutVerticalFirst = 1,
        ppPrintHandoutHorizontalFirst = 2
    }

    public enum PpPrintOutputType
    {
        ppPrintOutputSlides = 1
    }

    public enum PpPrintRangeType
    {
        ppPrintAll = 1
    }

    public class Application
    {
        public Application()
        {
            throw OfficeStandIn.NotAvailable("PowerPoint");
        }

        public Presentations Presentations
        {
            get { throw OfficeStandIn.NotAvailable("PowerPoint"); }
        }
    }

    public class Presentations
    {
        public Presentation Open(string FileName, MsoTriState ReadOnly, MsoTriState Untitled, MsoTriState WithWindow)
        {
            throw OfficeStandIn.NotAvailable("PowerPoint");
        }
    }

    public class Presentation
    {
        public void ExportAsFixedFormat(string Path, PpFixedFormatType FixedFormatType, PpFixedFormatIntent Intent, MsoTriState FrameSlides,
            PpPrintHandoutOrder HandoutOrder, PpPrintOutputType OutputType, MsoTriState PrintHiddenSlides, object PrintRange,
            PpPrintRangeType RangeType, string SlideShowName, bool IncludeDocProperties, bool KeepIRMSettings, bool DocStructureTags,
            bool BitmapMissingFonts, bool UseISO19005_1, object ExternalExporter)
        {
            throw OfficeStandIn.NotAvailable("PowerPoint");
        }

        public void Close()
        {
        }
    }
}

namespace Microsoft.Office.Interop.Word
{
    public enum WdExportFormat
    {
        wdExportFormatPDF = 17
    }

    public enum WdExportOptimizeFor
    {
        wdExportOptimizeForPrint = 0
    }

    public enum WdExportRange
    {
        wdExportAllDocument = 0
    }

    public enum WdExportItem
    {
        wdExportDocumentContent = 0
    }

    public enum WdExportCreateBookmarks
    {
        wdExportCreateNoBookmarks = 0
    }

    public class Application
    {
        public Application()
        {
            throw OfficeStandIn.NotAvailable("Word");
        }

        public Documents Documents
        {
            get { throw OfficeStandIn.NotAvailable("Word"); }
        }
    }

    public class Documents
    {
        public Document Open(object FileName, object ConfirmConversions, object ReadOnly, object AddToRecentFiles, object PasswordDocument,
            object PasswordTemplate, object Revert, object WritePasswordDocument, object WritePasswordTemplate, object Format,
            object Encoding, object Visible, object OpenAndRepair, object DocumentDirection, object NoEncodingDialog, object XMLTransform)
        {
            throw OfficeStandIn.NotAvailable("Word");
        }
    }

    public class Document
    {
        public void ExportAsFixedFormat(string OutputFileName, WdExportFormat ExportFormat, bool OpenAfterExport, WdExportOptimizeFor OptimizeFor,
            WdExportRange Range, int From, int To, WdExportItem Item, bool IncludeDocProps, bool KeepIRM, WdExportCreateBookmarks CreateBookmarks,
            bool DocStructureTags, bool BitmapMissingFonts, bool UseISO19005_1, object FixedFormatExtClassPtr)
        {
            throw OfficeStandIn.NotAvailable("Word");
        }

        public void Close(object SaveChanges, object OriginalFormat, object RouteDocument)
        {
        }
    }
}
