// Stands for the parts of the native PDF engine's object model that the wrappers reach into: strings,
// annotations and fields, actions, fonts and rich text. Each keeps only what the wrappers read back.
using TellevikPDFCore.Graphics.Font;
using TellevikPDFCore.Interactive.AcroForm;
using TellevikPDFCore.Interactive.Action;
using TellevikPDFCore.Interactive.Annotation;

namespace TellevikPDFCore.Base.DataType
{
    public unsafe partial struct CTString { internal char* m_sz; }
}
namespace TellevikPDFCore.Interactive.Annotation
{
    public partial struct CAnnotation
    {
        internal const int ET_ANNOT_Widget = 2;
        internal int m_nType;
    }
}
namespace TellevikPDFCore.Interactive.AcroForm
{
    public partial struct CField
    {
        internal CAnnotation m_annot;
        internal int m_nFieldType;
        internal int GetFieldType() { return m_nFieldType; }
    }
    public partial struct CRichString { internal _ETRichStringType m_etType; }
    public partial struct CRichText { internal int m_nCount; }
}
namespace TellevikPDFCore.Interactive.Action
{
    public unsafe partial struct CAction
    {
        internal int m_nNextCount;
        internal CAction** m_ppNext;
        internal int GetNextActionCount() { return m_nNextCount; }
        internal CAction* GetNextAction(int p_nIdx) { return (uint)p_nIdx < (uint)m_nNextCount ? m_ppNext[p_nIdx] : null; }
    }
    public partial struct CMovieAction
    {
        internal CAction m_action;
        internal _ETMovieActionOperation m_etOperation;
        internal _ETMovieActionOperation GetOperation() { return m_etOperation; }
    }
}
namespace TellevikPDFCore.Graphics.Font
{
    public partial struct CBaseFont
    {
        internal EPdfDictSubFontType m_etSubType;
        internal EPdfDictSubFontType GetFontType() { return m_etSubType; }
    }
}
