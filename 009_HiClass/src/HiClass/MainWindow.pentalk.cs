/*
 * Runs the page and 3D-annotation side of the main window: adding template or blank pages, opening
 * the simple board and text-to-speech tools, and managing embedded 3D viewers and media on ink
 * pages. create_U3DViewer wraps each EasyAnnoU3D in a Handi3DAnnotCtrl and wires its activation,
 * toolbar, tool and tree-view events, and Replace3DAnnot swaps such a control for a new annotation
 * in the same rectangle. The per-page helpers activate or deactivate 3D controls and animated GIFs
 * on one page. The two whole-document walks save and deactivate every 3D scene, then either
 * dispose or only stop video, audio, SVG and GIF children. Page and annotation state is read
 * through NoteDoc and the current PenDoc layer.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Threading;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;

using DradaTro;

using EasyDocuments;
using EasyUIControl;
using HiClass3DSDK;

namespace HiClass
{
    public partial class MainWindow
    {
        //페이지패드 만들기

        private void TEPAD_cmAddPageWithTemplate_Click( object sender, RoutedEventArgs e ) {
            // The page is attached first so that the template contents or the background colour
            // below are applied to the new page, not to the one shown before.
            PenDoc[curLayerNumber].pdf_AttachPage();

            // A null or zero-length template falls back to a plain beige page instead of loading
            // empty contents.
            if ( _defaultPageTemplate != null && _defaultPageTemplate.Length > 0 ) {
                PenDoc[curLayerNumber].pdf_SetPageContents( _defaultPageTemplate );
                System.Diagnostics.Debug.WriteLine( "_defaultPageTemplate is ....." + _defaultPageTemplate.Length.ToString() );
            } else {
                PenDoc[curLayerNumber].Set_PageBackgroundColor( Colors.Beige );
            }
            // Thumbnails are refreshed last so the new page appears there with its final contents
            // or colour.
            _refresh_ThumbnailView();
        }

        /// <summary>
        /// Opens the simple board as a separate window and hands it any strokes kept from an
        /// earlier session, so drawings survive between openings.
        /// </summary>
        private void btnSimpleBoard_Click( object sender, RoutedEventArgs e ) {
            reset_Toolbox();
            SimpleBoardDialog w_SBD = new SimpleBoardDialog( this );
            w_SBD.Left = ezCenter( w_SBD );
            w_SBD.Top = ezTop( w_SBD );
            // An empty or null collection is not passed on, which leaves the dialog with its own
            // starting strokes.
            if ( SimpleBoardStrokes != null && SimpleBoardStrokes.Count > 0 ) {
                w_SBD.BoardStrokes = SimpleBoardStrokes;
            }
            w_SBD.Show();
            // Show returns at once without waiting for the window to close, so this line runs
            // straight away and keeps whatever collection the dialog exposes at that moment.
            SimpleBoardStrokes = w_SBD.BoardStrokes;
        }

        private void btnTextToSpeach_Click( object sender, RoutedEventArgs e ) {
            reset_Toolbox();
            // Installation is attempted only when TTS is missing, and the flag is checked again
            // afterwards because initialisation may still leave it false.
            if ( !IsInstalledTTS ) {
                initialize_TTSGrabber();
            }
            if ( IsInstalledTTS ) {
                // The text grabber is started only in page mode and only when it is not already
                // on, so repeated clicks do not start it twice.
                if ( TeachingMode == enTeachingMode.PageMode ) {
                    if ( !_isTextGrabberEnabled ) {
                        atFirst_TTSButton();
                    }
                }       
            }
        }

        #region 3D Function

        /// <summary>
        /// Returns false without changing anything when the file path or the control is null;
        /// otherwise the old 3D control is removed from both the ink canvas and the PDF page, and
        /// the result of creating the new annotation is returned.
        /// </summary>
        public bool Replace3DAnnot( Handi3DAnnotCtrl m_selCtrl, String p_str3DFilePath, System.Drawing.RectangleF p_rect, String p_strASY ) {
            if ( p_str3DFilePath != null && m_selCtrl != null ) {
                EasyAnnoU3D oldAnnou3d = m_selCtrl.AnnoU3D;
                // The old position comes from the InkCanvas Left and Top attached properties, and
                // the size from the annotation's Width and Height; this rectangle is where the new
                // annotation is created.
                Rect w_rect = new Rect( (Double)oldAnnou3d.GetValue( InkCanvas.LeftProperty ), (Double)oldAnnou3d.GetValue( InkCanvas.TopProperty ), oldAnnou3d.Width, oldAnnou3d.Height );
                System.Diagnostics.Debug.Write( "[Start :<" + ( NoteDoc.CurInkPage as InkCanvas ).Children.Count.ToString() + ">/<" + NoteDoc.CurPDFPage.GetAnnotCount().ToString() + ">]" );
                DradaTro.Interactive.ThreeD.C3DAnnotationWrap w_3dAnnot = m_selCtrl.GetAnnot();
                // The control is deactivated before it leaves the canvas, and the PDF annotation
                // object is fetched before that, so it can still be removed from the page
                // afterwards.
                m_selCtrl.Deactivate();
                ( NoteDoc.CurInkPage as InkCanvas ).Children.Remove( m_selCtrl.AnnoU3D );
                NoteDoc.CurPDFPage.RemoveAnnot( w_3dAnnot );
                m_selCtrl.AnnoU3D=null;
                m_selCtrl = null;
                System.Diagnostics.Debug.Write( "[After Remove ASY:<" + ( NoteDoc.CurInkPage as InkCanvas ).Children.Count.ToString() + ">/<" + NoteDoc.CurPDFPage.GetAnnotCount().ToString() + ">]" );
                // The new 3D annotation is built from the ASY data on the current PenDoc layer,
                // using the rectangle saved above.
                return PenDoc[curLayerNumber].Annot_Create_U3DFromASY( p_str3DFilePath, p_strASY, w_rect );
            }            
            return false;
        }

        /// <summary>
        /// Unlike Replace3DAnnot, this takes no rectangle and goes through NoteDoc directly; a null
        /// path returns false.
        /// </summary>
        public bool Add3DAnnotToCurrentPage( String p_str3DFilePath, String p_strASY ) {
            if ( p_str3DFilePath != null ) {
                return NoteDoc.Annot_Create_U3DFromASY( p_str3DFilePath, p_strASY );
            }            
            return false;
        }        

        // EasyAnnoU3D 와 그 안의 U3DUserControl 을 Create 하는 위치
        private void create_U3DViewer( EasyAnnoU3D annou3d, InkDocumentEventArgs iea ) {
            // Each EasyAnnoU3D and its control refer to each other through AnnoU3D and Child, and
            // the control takes the annotation's Tag so log lines can match them.
            Handi3DAnnotCtrl w_3dCtrl = new Handi3DAnnotCtrl( this );
            w_3dCtrl.AnnoU3D = annou3d;
            annou3d.Child = w_3dCtrl;
            w_3dCtrl.Tag = annou3d.Tag;
            #region Action Trigger
            // Runs on every activation, whatever the 3D support setting, and queues the toolbar
            // work on the UI dispatcher instead of running it inside the event.
            w_3dCtrl.OnActivated += (sender, e) => {
                Handi3DAnnotCtrl w_sender = sender as Handi3DAnnotCtrl;
                this.Dispatcher.BeginInvoke( DispatcherPriority.Normal, new ThreadStart( () => {
                    w_sender._enable3DToolBar( true );
                    w_sender._update3DToolbar( w_sender );                    
                    w_sender.m_selCtrl = w_sender;
                    // A tool chosen while no control was selected is held in m_presetTool and used
                    // here once; with none held, rotate is the default. It is cleared afterwards
                    // so the next activation starts again from rotate.
                    if ( w_sender.m_presetTool==null ) w_sender.m_presetTool = Handi3DAnnotCtrl.TOOL_ROTATE;
                    w_sender._selectTool( w_sender.m_presetTool ); //default Tool
                    w_sender.m_presetTool = null;
                    System.Diagnostics.Debug.Write( " [w_3dCtrl<" + w_sender.AnnoU3D.Tag + ">.OnActivated 수행] " );
                }));
            };

            // With no 3D support type set, the toolbar is hidden and none of the other handlers
            // are wired; Init, sizing and TryActivate in this else branch are skipped as well.
            if ( EasyUIControl.Configurations.Support3DType == enSupport3DType.eNOSET ) {
                w_3dCtrl.Toolbar_Visibility( Visibility.Hidden );
            } else {
                w_3dCtrl.OnDeactivated += (sender, e) => {
                    Handi3DAnnotCtrl w_sender = sender as Handi3DAnnotCtrl;
                    w_sender._enable3DToolBar( false );
                    w_sender._reset3DToolbar( null );
                }; 

                // A tool change applies at once only when a control is selected; otherwise it is
                // stored for the next OnActivated handler above.
                w_3dCtrl.OnChangeTool += (sender, e) => {
                    Handi3DAnnotCtrl w_sender = sender as Handi3DAnnotCtrl;
                    if ( w_sender.m_selCtrl != null ) {
                        String strTool = e.ToolName as String;
                        w_sender._selectTool( strTool );
                    } else { //only backup 
                        w_sender.m_presetTool = e.ToolName as String;
                    }
                };

                w_3dCtrl.OnChangeAniState += (sender, e) => {
                    Handi3DAnnotCtrl w_sender = sender as Handi3DAnnotCtrl;
                    Boolean aniState = e.IsPlay;
                    System.Diagnostics.Debug.Write( " [w_3dCtrl.OnChangeAniState] " );
                    w_sender._changeAniState( aniState, true );
                };

                // Pressing selects this control, and releasing activates it if it is not already
                // active, so one click does both.
                w_3dCtrl.MouseDown += (sender, e) => {
                    Handi3DAnnotCtrl w_sender = sender as Handi3DAnnotCtrl;
                    w_sender._select3DCtrl( w_sender );
                };

                // A failed cast gives null, and the null check then skips activation instead of
                // throwing.
                w_3dCtrl.MouseUp += (sender, e) => {
                    Handi3DAnnotCtrl w_sender = sender as Handi3DAnnotCtrl;
                    if ( w_sender != null ) {
                        if ( !w_sender.IsActivated() )
                            w_sender.Activate();
                    }
                };

                // A collapsed panel opens only when this control reports its tree view as active;
                // an open panel is collapsed on any change, so the event acts as a toggle.
                w_3dCtrl.OnTreeViewChanged += (sender, e) => {
                    if ( g_gridTreeView.Visibility == Visibility.Collapsed ) {
                        if ( ( sender as Handi3DAnnotCtrl ).IsTreeViewActivated() ) {
                            g_gridTreeView.Visibility = Visibility.Visible;
                        } else
                            g_gridTreeView.Visibility = Visibility.Collapsed;
                    } else {
                        g_gridTreeView.Visibility = Visibility.Collapsed;
                    } 
                };

                // Init binds the control to the PDF annotation and the shared tree view model, and
                // it must come before TryActivate so activation has a scene to show.
                w_3dCtrl.Init( annou3d.pdfAnnotation, m_viewModelTree );
                w_3dCtrl.Width = annou3d.Width;
                w_3dCtrl.Height = annou3d.Height;
                w_3dCtrl.TryActivate();
                #endregion
            }
        }

        /// <summary>
        /// Walks the page children from last to first. 3D controls get TryActivate, and animated
        /// GIFs are started only when their IsAutoStart flag is set. Any exception ends the walk
        /// for the rest of the page.
        /// </summary>
        private Boolean tryActivate_U3DsInPage( InkPage ip ) {
            System.Diagnostics.Debug.Write( " [tryActivate_U3DsInPage()] " );
            try {
                for ( int i = ( ip as InkCanvas ).Children.Count - 1; i >= 0; i-- ) {
                    if ( ( ip as InkCanvas ).Children[i] is EasyAnnoU3D ) {
                        EasyAnnoU3D annou3d = ( ip as InkCanvas ).Children[i] as EasyAnnoU3D;
                        if ( annou3d != null ) {
                            ( annou3d.Child as Handi3DAnnotCtrl ).TryActivate();
                            System.Diagnostics.Debug.WriteLine( "   + ===> tryActivate_U3DsInPage(" + annou3d.Tag?.ToString() + ":" + ( annou3d.Child as Handi3DAnnotCtrl ).Tag?.ToString() + ") Page[" + ip.PageNo.ToString() + "] TryActivated .... .. Children[" + i.ToString() + "]...." );
                        }
                    } else if ( ( ip as InkCanvas ).Children[i] is EasyAnnoScreenAniGIF ) {
                        if ( ( ( ip as InkCanvas ).Children[i] as EasyAnnoScreenAniGIF ).IsAutoStart )
                            ( ( ip as InkCanvas ).Children[i] as EasyAnnoScreenAniGIF ).AniGIF_AutoStart();
                    }
                }
            } catch ( Exception e2 ) {
                System.Diagnostics.Debug.WriteLine( "Exception : U3DViewer U3D TryActivate ..." + e2.Message );
            }
            // Every path returns false, including the successful one, so callers cannot tell from
            // the result whether anything was activated.
            return false;
        }

        /// <summary>
        /// Counterpart of tryActivate_U3DsInPage, walking first to last; GIFs are stopped whatever
        /// their auto-start flag, and an exception ends the walk for the rest of the page.
        /// </summary>
        private void deactive_U3DsInPage( InkPage ip ) {
            try {
                for ( int i = 0; i < ( ip as InkCanvas ).Children.Count; i++ ) {
                    if ( ( ip as InkCanvas ).Children[i] is EasyAnnoU3D ) {
                        EasyAnnoU3D annou3d = ( ip as InkCanvas ).Children[i] as EasyAnnoU3D;
                        if ( annou3d != null ) {
                            ( annou3d.Child as Handi3DAnnotCtrl ).Deactivate();
                            System.Diagnostics.Debug.WriteLine( "       + ====> deactive_U3DsInPage[" + ip.PageNo.ToString() + "] deActivated .... .. Children[" + i.ToString() + "]...." );
                        }
                    } else if ( ( ip as InkCanvas ).Children[i] is EasyAnnoScreenAniGIF ) {
                        ( ( ip as InkCanvas ).Children[i] as EasyAnnoScreenAniGIF ).StopAnimate();
                        System.Diagnostics.Debug.Write( " <AniGif Deactivated> " );
                    }
                }
            } catch ( Exception e2 ) {
                System.Diagnostics.Debug.WriteLine( "Exception : U3DViewer U3D Deactivate ..." + e2.Message );
            }
        }

        /// <summary>
        /// Saves each 3D scene before deactivating it, and its selection state is cleared. Video,
        /// audio, SVG and GIF children are disposed. One try block covers all pages, so a single
        /// exception stops the walk for every later child and page.
        /// </summary>
        private void disposeAll_U3DViewer() {
            try {
                if ( NoteDoc != null ) {
                    // A null NoteDoc makes this a no-op.
                    for ( int i = 0; i < NoteDoc.Documents.Count; i++ ) {
                        InkPage ip = NoteDoc.Documents[i];
                        for ( int j = 0; j < ( ip as InkCanvas ).Children.Count; j++ ) {
                            if ( ( ip as InkCanvas ).Children[j] is EasyAnnoU3D ) {
                                EasyAnnoU3D annou3d = ( ip as InkCanvas ).Children[j] as EasyAnnoU3D;
                                ( annou3d.Child as Handi3DAnnotCtrl ).SaveScene();
                                ( annou3d.Child as Handi3DAnnotCtrl ).Deactivate();
                                annou3d.AnnoEditingState = enEditingState.enNoSelect;
                                System.Diagnostics.Debug.WriteLine( "U3D in InkPage [" + ip.PageNo.ToString() + "] deActivated .... .. Children[" + j.ToString() + "]...." );
                            } else if ( ( ip as InkCanvas ).Children[j] is EasyAnnoScreenVideo ) {
                                ( ( ip as InkCanvas ).Children[j] as EasyAnnoScreenVideo ).Dispose();
                            } else if ( ( ip as InkCanvas ).Children[j] is EasyAnnoScreenAudio ) {
                                ( ( ip as InkCanvas ).Children[j] as EasyAnnoScreenAudio ).Dispose();
                            } else if ( ( ip as InkCanvas ).Children[j] is EasyAnnoAttachFileSVG ) {
                                ( ( ip as InkCanvas ).Children[j] as EasyAnnoAttachFileSVG ).Dispose();
                            } else if ( ( ip as InkCanvas ).Children[j] is EasyAnnoScreenAniGIF ) {
                                ( ( ip as InkCanvas ).Children[j] as EasyAnnoScreenAniGIF ).Dispose();
                            }
                        }
                    }
                }
            } catch ( Exception e2 ) {
                System.Diagnostics.Debug.WriteLine( "Exception : U3DViewer U3D Deactivate ..." + e2.Message );
            }
        }

        /// <summary>
        /// Same walk as disposeAll_U3DViewer, but media is only stopped, not disposed, and SVG
        /// children are left alone, so the document stays usable afterwards.
        /// </summary>
        private void stopAll_U3DViewerAndMedia() {
            try {
                if ( NoteDoc != null ) {
                    for ( int i = 0; i < NoteDoc.Documents.Count; i++ ) {
                        InkPage ip = NoteDoc.Documents[i];
                        for ( int j = 0; j < ( ip as InkCanvas ).Children.Count; j++ ) {
                            if ( ( ip as InkCanvas ).Children[j] is EasyAnnoU3D ) {
                                // The 3D handling matches the dispose walk: save the scene,
                                // deactivate, then clear the selection state.
                                EasyAnnoU3D annou3d = ( ip as InkCanvas ).Children[j] as EasyAnnoU3D;
                                ( annou3d.Child as Handi3DAnnotCtrl ).SaveScene();
                                ( annou3d.Child as Handi3DAnnotCtrl ).Deactivate();
                                annou3d.AnnoEditingState = enEditingState.enNoSelect;
                                System.Diagnostics.Debug.WriteLine( "U3D in InkPage [" + ip.PageNo.ToString() + "] deActivated .... .. Children[" + j.ToString() + "]...." );
                            } else if ( ( ip as InkCanvas ).Children[j] is EasyAnnoScreenVideo ) {
                                ( ( ip as InkCanvas ).Children[j] as EasyAnnoScreenVideo ).AStop();
                            } else if ( ( ip as InkCanvas ).Children[j] is EasyAnnoScreenAudio ) {
                                ( ( ip as InkCanvas ).Children[j] as EasyAnnoScreenAudio ).AStop();
                            } else if ( ( ip as InkCanvas ).Children[j] is EasyAnnoScreenAniGIF ) {
                                ( ( ip as InkCanvas ).Children[j] as EasyAnnoScreenAniGIF ).StopAnimate();
                            }
                        }
                    }
                }
            } catch ( Exception e2 ) {
                System.Diagnostics.Debug.WriteLine( "Exception : U3DViewer U3D Deactivate ..." + e2.Message );
            }
        }

        /// <summary>
        /// Hides the 3D tree view panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void u3D_gridTreeViewBtn_Click( object sender, RoutedEventArgs e ) {
            g_gridTreeView.Visibility = Visibility.Collapsed;
        }

        #endregion
    }
}
