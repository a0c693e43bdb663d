/*
 * Connects PDF form widgets and link annotations on ink pages to the document's action runner.
 * Each create_Widget…Viewer method attaches mouse or key handlers that pick an action, put the
 * escaped field name into the JavaScript event object, make the JavaScript page active and pass
 * the action to ExecuteAction. It then binds the widget to its typed form field with SetField.
 * escapeJSString keeps field names from breaking the quoted JavaScript literals built here. The
 * link handlers run a goto action and, for page pads, its chained next actions in order.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using System.Windows.Ink;
using EasyUIControl;
using EasyDocuments;


using DradaTro;
using DradaTro.Interactive.AcroForm;
using DradaTro.Interactive.Annotation;
using DradaTro.Interactive.Action;

namespace HiClass
{ 
    public partial class MainWindow
	{
        #region Widget Action Proc.   

        /// <summary>
        /// Release runs the button's action, entering runs its E (enter) additional action, and
        /// leaving runs its X (exit) action. Each handler also sets the normal or rollover
        /// background after any action has run.
        /// </summary>
        private void create_WidgetButtonActionViewer( EasyAnnoWidgetButton w_button, InkDocumentEventArgs iea ) {
            CAnnotationWrap w_annot = w_button.pdfAnnotation;
            w_button.MouseUp += (sender, e) => {
                System.Diagnostics.Debug.Write( "[PushBtn:MouseUp-> : " + ( (CFieldWrap)w_annot ).GetFieldType().ToString() + " ]" );
                // The main action wins; otherwise the D (mouse down) additional action, then U
                // (mouse up), is tried, so at most one of them runs per release.
                CActionWrap action = w_button.GetAction();
                if ( action == null ) action = w_button.GetAdditionalAction( ETADDActionTypeWrap.eADDActionD );
                if ( action == null ) action = w_button.GetAdditionalAction( ETADDActionTypeWrap.eADDActionU );
                if ( action != null ) {
                    // The escaped name is placed inside double-quoted JavaScript literals; for a
                    // field named a"b the script becomes getField("a\"b").
                    string FieldName = escapeJSString( w_button.GetFieldName() );
                    if ( FieldName != null ) {
                        // event.target and event.targetName are set before the action runs so the
                        // script can refer to the field that triggered it.
                        NoteDoc.CurrentPDF.ExecuteJS( "event.target = this.getField(\"" + FieldName + "\");" );
                        NoteDoc.CurrentPDF.ExecuteJS( "event.targetName = \"" + FieldName + "\";" );
                    }
                    // The JavaScript page is made active right before every ExecuteAction call in
                    // this file, so scripts run against the current page.
                    NoteDoc.set_ActiveJavaPage(); //Java Script Executor
                    ExecuteAction( action, iea ); 
                    // The action wrapper is disposed straight after use; each release fetches a
                    // fresh one.
                    action.Dispose();
                }
                
                w_button.ChangeToNormalBg();
            };
            w_button.MouseEnter += (sender, e) => {
                CActionWrap action = w_button.GetAdditionalAction( ETADDActionTypeWrap.eADDActionE );
                if ( action != null ) {
                    NoteDoc.set_ActiveJavaPage(); //Java Script Executor
                    ExecuteAction( action, iea );
                    action.Dispose();
                }
                w_button.ChangeToRolloverBg();
            };
            w_button.MouseLeave += (sender, e) => {
                CActionWrap action = w_button.GetAdditionalAction( ETADDActionTypeWrap.eADDActionX );
                if ( action != null ) {
                    NoteDoc.set_ActiveJavaPage(); //Java Script Executor
                    ExecuteAction( action, iea );
                    action.Dispose();
                }
                w_button.ChangeToNormalBg();
            };
            // An empty handler, so moving the widget triggers no action.
            w_button.OnChangePosition += (sender, e) => { ; };
            w_button.SetField( (CPushButtonFieldWrap)w_button.pdfAnnotation );
        }

        /// <summary>
        /// The box is toggled before any action runs, so the script sees the new checked state;
        /// only event.targetName is set here, not event.target.
        /// </summary>
        private void create_WidgetCheckActionViewer( EasyAnnoWidgetCheck w_button, InkDocumentEventArgs iea ) {
            CAnnotationWrap w_annot = w_button.pdfAnnotation;
            w_button.MouseUp += (sender, e) => {
                System.Diagnostics.Debug.Write( "[CheckBtn.Action<" + w_button.Tag + "> : " + ( (CFieldWrap)w_annot ).GetFieldType().ToString() + " ]" );
                EasyAnnoWidgetCheck w_checkbox = sender as EasyAnnoWidgetCheck;
                w_checkbox.ToggleValue();
                CActionWrap action = w_checkbox.GetAction();
                // Falls back to the mouse-down and then mouse-up action through the checkbox's own
                // getters instead of GetAdditionalAction.
                if ( action == null ) action = w_checkbox.GetMouseDownAction();
                if ( action == null ) action = w_checkbox.GetMouseUpAction();
                if ( action != null ) {
                    string FieldName = escapeJSString( w_button.GetFieldName() );
                    if ( FieldName != null ) NoteDoc.CurrentPDF.ExecuteJS( "event.targetName = \"" + FieldName + "\";" );
                    NoteDoc.set_ActiveJavaPage(); //Java Script Executor
                    ExecuteAction( action, iea );
                    action.Dispose();
                }
                
                w_checkbox.ChangeToNormalBg();
            };
            w_button.OnChangePosition += (sender, e) => { ; };
            w_button.SetField( (CCheckBoxFieldWrap)w_button.pdfAnnotation );
        }

        private void create_WidgetRadioActionViewer( EasyAnnoWidgetRadioButton w_button, InkDocumentEventArgs iea ) {
            CAnnotationWrap w_annot = w_button.pdfAnnotation;
            w_button.MouseUp += (sender, e) => {
                // The value is toggled before the action runs. The fallback here is D then U, as
                // for the other buttons.
                w_button.ToggleValue();
                CActionWrap action = w_button.GetAction();
                if ( action == null ) action = w_button.GetAdditionalAction( ETADDActionTypeWrap.eADDActionD );
                if ( action == null ) action = w_button.GetAdditionalAction( ETADDActionTypeWrap.eADDActionU );
                if ( action != null ) {
                    string FieldName = escapeJSString( w_button.GetFieldName() );
                    if ( FieldName != null ) NoteDoc.CurrentPDF.ExecuteJS( "event.targetName = \"" + FieldName + "\";" );
                    NoteDoc.set_ActiveJavaPage(); //Java Script Executor
                    ExecuteAction( action, iea );
                    action.Dispose();
                }
                
                w_button.ChangeToNormalBg();
            };
            w_button.OnChangePosition += (sender, e) => { ; };
            w_button.SetField( (CRadioButtonFieldWrap)w_button.pdfAnnotation );
        }


        /// <summary>
        /// Two paths run the K (keystroke) action: a key press, and a mouse release on a list whose
        /// main, D and U actions are all missing.
        /// </summary>
        private void create_WidgetListboxActionViewer( EasyAnnoWidgetListbox w_list, InkDocumentEventArgs iea ) {
            CAnnotationWrap w_annot = w_list.pdfAnnotation;
            w_list.KeyDown += ( sender, e ) => {
                // The using block disposes the action when the handler ends; the event fields are
                // set only when an action exists.
                using ( CActionWrap action = w_list.GetAdditionalAction( ETADDActionTypeWrap.eADDActionK ) ) {
                    if ( action != null ) {
                        string changeExStr = w_list.GetChangeExStr();
                        // changeEx is inserted as a JavaScript expression, not escaped or quoted,
                        // unlike the field name.
                        if ( changeExStr != null ) NoteDoc.CurrentPDF.ExecuteJS( "event.changeEx = " + changeExStr + ";" );
                        string FieldName = escapeJSString( w_list.GetFieldName() );
                        if ( FieldName != null ) NoteDoc.CurrentPDF.ExecuteJS( "event.targetName = \"" + FieldName + "\";" );
                    }
                    NoteDoc.set_ActiveJavaPage(); //Java Script Executor
                    ExecuteAction( action, iea );
                }
            };
            // The selection is updated before the action is chosen, so any script that runs reads
            // the new selection.
            w_list.MouseUp += (sender, e) => {
                w_list.UpdateSelection();
                CActionWrap action = w_list.GetAction();
                if ( action == null ) action = w_list.GetAdditionalAction( ETADDActionTypeWrap.eADDActionD );
                if ( action == null ) action = w_list.GetAdditionalAction( ETADDActionTypeWrap.eADDActionU );
                // Only the K fallback sets changeEx and the target fields; a main, D or U action
                // runs without them.
                if ( action == null ) {
                    action = w_list.GetAdditionalAction( ETADDActionTypeWrap.eADDActionK );
                    if ( action != null ) {
                        string changeExStr = w_list.GetChangeExStr();
                        if ( changeExStr != null ) NoteDoc.CurrentPDF.ExecuteJS( "event.changeEx = " + changeExStr + ";" );
                        string FieldName = escapeJSString( w_list.GetFieldName() );
                        if ( FieldName != null ) {
                            NoteDoc.CurrentPDF.ExecuteJS( "event.target = this.getField(\"" + FieldName + "\");" );
                            NoteDoc.CurrentPDF.ExecuteJS( "event.targetName = \"" + FieldName + "\";" );
                        }
                    }
                }
                if ( action != null ) {
                    NoteDoc.set_ActiveJavaPage(); //Java Script Executor
                    ExecuteAction( action, iea );
                    action.Dispose();
                }
            };            
            w_list.SetField( (CListBoxFieldWrap)w_list.pdfAnnotation );
        }

        /// <summary>
        /// The combo box gets no handlers here; it is only bound to its field.
        /// </summary>
        private void create_WidgetComboboxActionViewer( EasyAnnoWidgetCombobox w_combo, InkDocumentEventArgs iea ) {
            CAnnotationWrap w_annot = w_combo.pdfAnnotation;
            w_combo.SetField( (CComboFieldWrap)w_combo.pdfAnnotation );
        }

        /// <summary>
        /// PreviewMouseUp is a tunnelling event, so the action runs before the text box's own
        /// controls handle the release. The lookup order is main, then D, then U.
        /// </summary>
        private void create_WidgetTextboxActionViewer( EasyAnnoWidgetTextbox w_text, InkDocumentEventArgs iea ) {
            CAnnotationWrap w_annot = w_text.pdfAnnotation;
            w_text.PreviewMouseUp += (sender, e) => {
                CActionWrap action = w_text.GetAction();
                if ( action == null ) action = w_text.GetAdditionalAction( ETADDActionTypeWrap.eADDActionD );
                if ( action == null ) action = w_text.GetAdditionalAction( ETADDActionTypeWrap.eADDActionU );

                if ( action != null ) {
                    string FieldName = escapeJSString( w_text.GetFieldName() );
                    if ( FieldName != null ) NoteDoc.CurrentPDF.ExecuteJS( "event.targetName = \"" + FieldName + "\";" );
                    NoteDoc.set_ActiveJavaPage(); //Java Script Executor
                    ExecuteAction( action, iea );
                    action.Dispose();
                }
            };
            w_text.SetField( (CTextBoxFieldWrap)w_text.pdfAnnotation );
        }

        /// <summary>
        /// The signature field is only bound to its field; no action handlers are attached.
        /// </summary>
        private void create_WidgetSignatureViewer( EasyAnnoWidgetSignature w_signField, InkDocumentEventArgs iea ) {
            CAnnotationWrap w_annot = w_signField.pdfAnnotation;
            w_signField.SetField( (CSignatureFieldWrap)w_signField.pdfAnnotation );
        }

        /// <summary>
        /// Returns null for null so callers can skip the script lines. Backslashes are doubled
        /// first; otherwise the backslashes added for quotes would be doubled again. For example,
        /// x" becomes x\" rather than x\\".
        /// </summary>
        private static string escapeJSString( string s ) {
            if ( s == null ) return null;
            // Single quotes, CR and LF, and U+2028 and U+2029, which end lines inside JavaScript
            // string literals, are escaped as well.
            return s.Replace( "\\", "\\\\" ).Replace( "\"", "\\\"" ).Replace( "'", "\\'" ).Replace( "\r", "\\r" ).Replace( "\n", "\\n" ).Replace( "\u2028", "\\u2028" ).Replace( "\u2029", "\\u2029" );
        }
        #endregion

        #region 1. LinkGoto Action Execute
        /// <summary>
        /// Runs only the 3D link's own action; unlike LinkGoto_Action, it does not follow chained
        /// next actions.
        /// </summary>
        private void LinkGoto3D_Action( object sender, InkDocumentEventArgs iea ) {
            EasyAnnoLinkGoto3D w_GotoAnnot = sender as EasyAnnoLinkGoto3D;
            CActionWrap w_action = w_GotoAnnot.GetAction();
            ExecuteAction( w_action, iea, true );
        }

        /// <summary>
        /// A page pad without an action returns at once. Otherwise its action runs, then each next
        /// action in index order, and each wrapper is disposed by its using block.
        /// </summary>
        private void LinkGoto_Action( object sender, InkDocumentEventArgs iea ) {
            EasyAnnoPagepad w_GotoAnnot = sender as EasyAnnoPagepad;            
            using ( CActionWrap w_action = w_GotoAnnot.GetAction() ) {
                if ( w_action == null ) return;
                ExecuteAction( w_action, iea , true);

                if ( w_action != null ) {
                    CActionWrap w_action2 = null;
                    // The next-action count is read again on each pass, and a null entry is
                    // skipped without stopping the chain.
                    for ( int i = 0; i < w_action.GetNextActionCount(); i++ ) {
                        using ( w_action2 = w_action.GetNextAction( i ) ) {
                            if ( w_action2 == null ) continue;
                            ExecuteAction( w_action2, iea , true);
                        }
                    }
                }
            }
        }

        

        #endregion
    }
}
