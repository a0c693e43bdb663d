using System;
using System.Runtime.InteropServices;

namespace HiClass
{
	#region Interfaces, Delegates, and Enums
    /// <summary>
    /// Handlers receive only the event args and no sender, unlike NoteTemplateEventHandler below.
    /// </summary>
    public delegate void EasyPenEventHandler( PenEventArgs e );
	
    public delegate void NoteTemplateEventHandler(object sender, NoteTemplateEventArgs e);


    /// <summary>
    /// Values are explicit, so the numbers stay fixed even if members are reordered. Code that
    /// stores or sends them as integers depends on these numbers.
    /// </summary>
    public enum enPenUsage
    {
        Master = 0,
        Slave = 1,
        Mouse = 2,
		TabPen = 3
    }
    /// <summary>
    /// The numbers follow the error codes returned by the key engine in penlabLib, so they must not
    /// be renumbered on this side.
    /// </summary>
    public enum ErrEnginekey // in penlabLib
    {/// <summary>
     /// HiPen Key Operation Interface depends on API.
     /// </summary>
     /// <remarks>ErrEnginekey specify the type of error occurred by KeyEngine </remarks>
     /// 
     /// <summary>
     /// No Error.
     /// </summary>
        EK_OK = 0,/// <summary>
        /// exist.
        /// </summary>
        EK_EXIST = 1,/// <summary>
        /// Internal.
        /// </summary>
        EK_INTERNAL_ERR = 2,/// <summary>
        /// File was not existed.
        /// </summary>
        EK_NO_FILE_EXIST = 3, /// <summary>
        /// Fail Open.
        /// </summary>
        EK_FAIL_OPEN_FILE = 4,/// <summary>
        /// Fail IO proc.
        /// </summary>
        EK_FAIL_IO_PROC = 5,

    };
    /// <summary>
    /// Pen, board and sheet events share one numeric space. PenDown to PenAddress are 0 to 8, board
    /// events continue at 9 to 11, and the sheet and film variants follow at 12 and 13.
    /// </summary>
    public enum enPenCommand
	{
		PenDown = 0,
		PenMove = 1,
		PenUp = 2,
		PenSticker = 3,
        PenTimer = 4,
        PenDisconnected = 5,
        PenConnected = 6,
        PenBattery = 7,
        PenAddress = 8,

        /// <summary>
        /// Board events reuse the down/move/up pattern of pen events, offset by 9. For example,
        /// PenMove 1 corresponds to BoardMove 10.
        /// </summary>
        BoardDown = 9,
        BoardMove = 10,
        BoardUp = 11,

        Pen4Sheet = 12,
        Pen4Film = 13,

    };
    /// <summary>
    /// Only PenCamFirst is explicit. Every later member takes the previous value plus one, so
    /// Monitor1 is 11. Inserting a member shifts every value after it.
    /// </summary>
    public enum enPenCamWave
    {
        PenCamFirst = 0,
        PenCamOpen,
        PenCamClose,
        Record,
        Pause,
        Stop,
        MicOn,
        MicOff,
        WebcamOn,
        WebcamOff,
        Monitor0,
        Monitor1
    };

    public enum enSmartPenMode
    {
        HID = 0,
        Pen = 1,
        Hybrid = 2,
    }

    /// <summary>
    /// These values cross a pipe between processes, so both ends must agree on the numbering. New
    /// commands go at the end. SetScreen is currently 11.
    /// </summary>
    public enum enPipeP2PMonCmd
    {
        Exit = 0,    // Should not be re-ordered.  Arbitrary from 0.
        Move,
        Topmost,
        Connect,
        Disconnect,
        Capture,
        StartRecord,
        StopRecord,
        ThumbnailMode,
        IPCameraMode,
        SetName,
        SetScreen,
    };

    /// <summary>
    /// This list is implicitly numbered from 0, like the list above, so new commands must be
    /// appended. CaptureArea is 25. Inserting a member earlier would change every value that
    /// follows it.
    /// </summary>
    public enum enPipePenCamCmd
    {
        Exit = 0,
        Move,
        Topmost,
        Poll,
        PollResponse,
        StartRecording,
        PauseRecording,
        StopRecording,
        ConfigOn,
        ConfigOff,
        PreviewOn,
        PreviewOff,
        WebcamOn,
        WebcamOff,
        WebcamOO,
        WebcamXX,
        MicOn,
        MicOff,
        MicOO,
        MicXX,
        SnapShot,
        ResetRecordingTime,
        RecordState,
        DisableWebcam,
        ChangeScreen,
        CaptureArea
    };
    #region Documentation
    /// <summary>
    /// HiClass token packet command.
    /// </summary>
    /// <remarks>In HiClass systems, packets are used for various reasons and purposes
    /// to communicate with other devices or applications. enTokenCMD has command information of each packet.</remarks>
    #endregion
    public enum enTokenCMD : byte
    {
    	/// <summary>
    	/// No command.
    	/// </summary>
    	NULL = 0,
        /// <summary>
        /// The byte base type makes each command exactly one byte in a packet. Every value must
        /// stay within 0 to 255.
        /// </summary>
        ct_Poll = 1,
        /// <summary>
        /// ct_Response
        /// </summary>
        /// <remarks>Response</remarks>
        ct_Response = 2,
        /// <summary>
        /// ct_Visibility
        /// </summary>
        /// <remarks>Visibility</remarks>
        ct_Visibility = 3,
        ct_Login = 4,
        /// <summary>
        /// ct_LoginResp
        /// </summary>
        /// <remarks>Used to Login response from the board.</remarks>
        ct_LoginResp = 5,
        ///<summary>
        ///ct_Logout
        ///</summary>
        ///<remarks>Logout by the board.</remarks>
        ct_Logout = 6,
        /// <summary>
        /// ct_LogoutResp
        /// </summary>
        /// <remarks>Response message of logout.</remarks>
        ct_LogoutResp = 7,				//login and logout response is equivalent to ACK CMD.

        /// <summary>
        /// Ink codes come in groups of five per touch count: down, move, active move, touch move
        /// and up. Single touch is 10 to 14, double touch is 15 to 19 and triple touch is 20 to 24.
        /// Values 8 and 9 are not assigned.
        /// </summary>
        Ink_SDn = 10,
        /// <summary>
        /// Ink_SM
        /// </summary>
        /// <remarks>Single Touch Mode of Paperlinc</remarks>
        Ink_SM = 11,
        /// <summary>
        /// Ink_SDM
        /// </summary>
        /// <remarks>Single Touch Wacom Active</remarks>
        Ink_SDM = 12,
        /// <summary>
        /// Ink_STM
        /// </summary>
        /// <remarks>Single Touch Mode</remarks>
        Ink_STM = 13,
        /// <summary>
        /// Ink_SUp
        /// </summary>
        /// <remarks>Single Touch Up</remarks>
        Ink_SUp = 14,

        /// <summary>
        /// This is the double-touch group, which is the single-touch group plus 5.
        /// </summary>
        Ink_DDn = 15,
        /// <summary>
        /// Ink_DM
        /// </summary>
        /// <remarks>Normal Mode of Paperlinc</remarks>
        Ink_DM = 16,
        /// <summary>
        /// Ink_DDM
        /// </summary>
        /// <remarks>Double Touch Wacom Active</remarks>
        Ink_DDM = 17,
        /// <summary>
        /// Ink_DTM
        /// </summary>
        /// <remarks>Double Touch Normal Mode</remarks>
        Ink_DTM = 18,
        /// <summary>
        /// Ink_DUp
        /// </summary>
        /// <remarks>Double Touch Up</remarks>
        Ink_DUp = 19,

        /// <summary>
        /// This is the triple-touch group, which is the single-touch group plus 10.
        /// </summary>
        Ink_TDn = 20,
        /// <summary>
        /// Ink_TM
        /// </summary>
        /// <remarks>Three Touch Mode of Paperlinc</remarks>
        Ink_TM= 21,
        /// <summary>
        /// Ink_TDM
        /// </summary>
        /// <remarks>Three Touch Wacom Active</remarks>
        Ink_TDM = 22,
        /// <summary>
        /// Ink_TTM
        /// </summary>
        /// <remarks>Three Touch Normal Mode</remarks>
        Ink_TTM = 23,
        /// <summary>
        /// Ink_TUp
        /// </summary>
        /// <remarks>Three Touch Up</remarks>
        Ink_TUp = 24,
        /// <summary>
        /// Ink_Erase1
        /// </summary>
        /// <remarks>This is used to Erase in White Canvas.</remarks>
        Ink_Erase1 = 25,
        /// <summary>
        /// Ink_SingleStroke
        /// </summary>
        /// <remarks>This is used to Transfer an ink stroke data to Class to show drawing.</remarks>
        Ink_SingleStroke = 26,
        /// <summary>
        /// Ink_StrokeCollection
        /// </summary>
        /// <remarks>Sending all Ink strokes.</remarks>
        Ink_StrokeCollection = 27, //sending multiple ink strokes
        /// <summary>
        /// Ink_PageStroke
        /// </summary>
        /// <remarks>Sending Ink stroke with page information.</remarks>
        Ink_PageStroke = 28,
        /// <summary>
        /// Ink_Clear
        /// </summary>
        /// <remarks>This is used to clear all inks in the canvas.</remarks>
        Ink_Clear = 29,
        /// <summary>
        /// ink_DefaultAttr 
        /// </summary>
        /// <remarks>This is used to get the default ink attribute.</remarks>
        ink_DefaultAttr = 30,
        /// <summary>
        /// Ink_Mode 
        /// </summary>
        /// <remarks>This is used to change ink mode.</remarks>
        Ink_Mode = 31,
        ///<summary>
        /// Ink_Color 
        /// </summary>
        /// <remarks>This is used to change ink colors.</remarks>
        Ink_Color = 32,
        /// <summary>
        /// ink_Tip
        /// </summary>
        /// <remark>This is used to change Ink tip width.</remark>
        ink_Tip = 33,
        /// <summary>
        /// ink_Curve
        /// </summary>
        /// <remark>This is used to change Ink tip curvature.</remark>
        ink_Curve = 34,
        /// <summary>
        /// ink_RemoveStrokes
        /// </summary>
        /// <remark>This is used to remove particular inks.</remark>
        ink_RemoveStrokes = 35,
        /// <summary>
        /// Page_Goto
        /// </summary>
        /// <remark>This is used to change page sheet in sheet view mode and to zoom page (ShowDefaultPage,ShowPage100,ShowWholePage).
        /// Also used to Show preDefined Page.</remark>
        Page_Goto = 36,		//used to change page, zooming, and preDefined page.
        /// <summary>
        /// Page_Sync
        /// </summary>
        /// <remark>This is used to rotate the page from class which is different from Recipient model.</remark>
        Page_Sync = 37,		//used to rotate the page from class which is different from Recipient model.
        /// <summary>
        /// Page_TouchScroll
        /// </summary>
        /// <remark>This is used to change the page sheet with Touch devices.</remark>
        Page_TouchScroll = 38, //used to change the page sheet with Touch devices.
        /// <summary>
        /// Page_HandScroll
        /// </summary>
        /// <remark>This is used to change the page sheet when Recipient model is Roll.</remark>
        Page_HandScroll = 39, //used to change the page sheet when Recipient model is Roll.
        /// <summary>
        /// page_PutArtifact
        /// </summary>
        /// <remark>This is used to save edited hipaper to student model to class.</remark>
        page_PutArtifact = 40, //save edited hipaper to student model.
        /// <summary>
        /// page_GetArtifat 
        /// </summary>
        /// <remark>When student put Annotation and students can get that Annotation files by this packet.</remark>
        page_GetArtifact = 41,	//after putArtiface from student, class getArtifact to show student's work in all recipient monitors.
        /// <summary>
        /// cont_PageJpeg 
        /// </summary>
        /// <remark>This packet delivers Teacher's viewer current portion to Recipient using task band width.
        /// If Recipient is Display model(All model except Slow model) then Recipient get frequently update and resend a lost packet.</remark>
        cont_PageJpeg = 42,	//delivering teacher viewer's current protion to recipient using task band width.
        /// <summary>
        /// cont_getPageJpeg
        /// </summary>
        /// <remark>This packet requests  Teacher's viewer to resend current portion to Recipient.
        /// Recipient sends several reasons why it needs to get current portion.
        /// Following reason cause to send the ct_getPageJpeg packet to the Teacher's viewer.
        /// - The reason of request Frame Lost( it happen with one or multiple pages ).
        /// - The reason of request Embedded Voice.</remark>
        cont_GetPageJpeg = 43,	//to request change of teacher's viewer, resendPage.
        /// <summary>
        /// cont_studentPageJpeg
        /// </summary>
        /// <remark>For Recipient model is Work.</remark>
        cont_StudentPageJpeg = 44,
        /// <summary>
        /// This is the request counterpart of cont_StudentPageJpeg at 44, in the same way that 43
        /// pairs with 42.
        /// </summary>
        cont_GetStudentPageJpeg = 45,
        /// <summary>
        /// cont_PlayMusic
        /// </summary>
        /// <remark>This is used to Play back music file.</remark>
        cont_PlayMusic = 46,
        /// <summary>
        /// cont_PlayInkMedia
        /// </summary>
        /// <remark>This is used to Play back Hipaper file.</remark>
        cont_PlayInkMedia = 47,
        /// <summary>
        /// cont_PlayPD
        /// </summary>
        /// <remark>Play back Presentation file.</remark>
        cont_PlayPD = 48,
        ///<summary>
        /// chat_FileName
        /// </summary>
        ///<remark>This is used to save and send Chatting file name.</remark>
        chat_FileName = 49,
        ///<summary>
        /// chat_FileTransfer
        /// </summary>
        ///<remark>This is used to transfer Chatting file.</remark>
        chat_FileTransfer = 50,
        ///<summary>
        /// chat_Text
        /// </summary>
        ///<remark>This is used to send chatting text data.</remark>
        chat_Text = 51,
        ///<summary>
        /// chat_Voice
        /// </summary>
        ///<remark>This is used to save and playback chatting voice file.</remark>
        chat_Voice = 52,
        ///<summary>
        /// chat_Memo
        /// </summary>
        ///<remark>This is used to save and transfer Onscreen Memo image file.</remark>
        chat_Memo = 53,
        ///<summary>
        /// chat_Emoticon
        /// </summary>
        ///<remark>This is used to send emoticon to the Teacher's viewer.</remark>
        chat_Emoticon = 54,
        ///<summary>
        /// ctl_TPadMove
        /// </summary>
        ///<remark>This is used to move Tablet monitor.(Monitor which has a TabID.)</remark>
        ctl_TPadMove = 55,			//monitor sync move, resive, modify, maximuue, minimize.
        ///<summary>
        /// ctl_OnHiPaper
        /// </summary>
        ///<remark>This is used to send a packet which Recipient turns on the HiPaper window.(on Tablet PC)</remark>
        ctl_OnHiPaper = 56,		//monitor show or Hide HiPaper on Tablet PC.
        ///<summary>
        /// ctl_OffHiPaper
        /// </summary>
        ///<remark>This is used to send a packet which Recipient turns off the HiPaper window.(on Tablet PC)</remark>
        ctl_OffHiPaper = 57,		//monitorn Hide HiPaper on the TabletPC.
        ///<summary>
        /// ctl_InkEnable
        /// </summary>
        ///<remark>This is used to send a packet which Recipient turns on the Drawing palette.(on Tablet PC)</remark>
        ctl_InkEnable = 58,		//monitor Ink the TabletPC.
    	/// <summary>
        /// ctl_pageInfo
        /// </summary>
        /// <remark>This is used to get itemID(NamcCardFileID) and ctrl_ViewID.</remark>
        ctl_PageInfo = 59,
        /// <summary>
        /// modum_putArtifacts
        /// </summary>
        /// <remark>This is used to save EDP,EDM file from modumScreen in a class.</remark>
        modum_PutArtifacts = 60,
        /// <summary>
        /// modum_AutoSavePDF
        /// </summary>
        /// <remark>This is used to save EDP file to pdf format from modumScreen in a class.</remark>
        modum_AutoSavePDF = 61,
        /// <summary>
        /// modum_StartAppShareMode
        /// </summary>
        /// <remark>This is used to send modum packets from modumScreen in a class if AppShareMode is StartAppShareMode.</remark>
        modum_ScreenMode = 62, //AppShareMode
        /// <summary>
        /// From here to remocon_StreamMode, each code is one greater than the previous one.
        /// </summary>
        control_Button = 63,
        remocon_Down = 64,
        remocon_Move = 65,
        remocon_Up = 66,
        remocon_RightButton = 67,
        remocon_DoubleClick = 68,
        remocon_StreamMode = 69,
        /// <summary>
        ///PageArtifacts with Defalut Ink Settings
        /// </summary>
        /// <remark>This is used to save edited hipaper to student model to class.</remark>
        page_GetArtifactWithInks = 70,
        /// <summary>
        /// These codes continue without a gap from page_GetArtifactWithInks at 70.
        /// </summary>
        webrtc_ChangeLessonMode = 71,
        webrtc_MyVideoDevice = 72,
        webrtc_StartEndStreaming = 73,
        webrtc_PopupMessage = 74,
        webrtc_RefreshPartnersRcv = 75,
        cont_PushCurrentScreen = 76,
        ct_PaperDirection = 77,
        /// <summary>
        /// Values 78 and 79 are skipped. Any code placed there must not collide with a value that a
        /// peer already sends.
        /// </summary>
        GG_TextCommand = 80,
        ct_UserLoginInfo = 81,
        ct_RoomMemberNumberInfo = 82,
        ct_LoginUserUnreadChatCnt = 83,
        ct_UploadAndShareFiles = 84,
        ct_HelloGetAudio = 85,
        ct_HelloSetAudio = 86,
        ct_HelloRspAudio = 87,
        ct_SendToWebJSonInfo = 88,
        ct_AndroidPageJPEG = 89,
        ct_ScreenUploadWindow = 90,
        ct_UpdateHandsUpImage = 91,
        rq_DefaultInkAttr = 92,
        rq_Ink_PageStroke = 93,
        /// <summary>
        /// Eraser gestures recorded in ink media: down, move and up of the erasing pointer.
        /// </summary>
        Ink_MouseDown = 94,
        Ink_MouseMove = 95,
        Ink_MouseUp = 96,
        /// <summary>
        /// Values 97 and 98 are unassigned. log_Token keeps 99 apart from the command range.
        /// </summary>
        log_Token = 99
    }
    /// <summary>
    /// This is stored as one byte, like enTokenCMD, and is reported per token. ACK and NACK relate
    /// to delivery over the unreliable channel.
    /// </summary>
    public enum enTokenError : byte
    {
    	/// <summary>
    	/// No error
    	/// </summary>
    	None = 0,
        ACK = 1,
        NACK = 2,			//not acked before time-out period in unreliable channel.
        TimeOut = 3,	//token could not be sended in unreliable channel.
        ChannelFull = 4
    }
    /// <summary>
    /// The byte base type allows the status to travel in a single byte.
    /// </summary>
    public enum enTabStatus : byte
    {
        Disconnected = 0,
        Connected = 1,
        Already = 2,
        NoUser = 3
    }
    #region Documentation
    public enum enTemplateIs
    {
        DefaultPDF = 0,
        DefaultImage = 1,
        UserPDF = 2,
        UserImage = 3
    }
    #endregion
    public enum enTeachingMode
	{
		Teaching = 0,
		Studying = 1,
		FreestyleModeA = 2,
		Note = 3,
		PageMode = 4
	}
	/// <summary>
	/// The byte values 0 and 1 mark whether a tab packet's payload is text or binary.
	/// </summary>
	public enum enTabPacketType : byte
	{
		Text = 0,
		Binary = 1
	};
	public enum enTabSocketStatus
	{
		Free = 0,
		Queued = 1
	};
	public enum enClientMemberType
	{
		Collabo = 0,
		VirtualClass = 1
	}
    /// <summary>
    /// This one-byte tag identifies the source of a binary packet. Receivers branch on these
    /// values, so they must stay stable.
    /// </summary>
    public enum enBinaryPktOwner : byte
    {
		Class2Class = 0,
		VirtualClass = 1,
		DicaBoard = 2,
		Scanner = 3,
		NameCard = 4
	};

    /// <summary>
    /// The byte values let the state be stored or sent compactly. The value 0 means that no
    /// playback state has been set.
    /// </summary>
    public enum en_PlayingState : byte
    {
        none = 0,
        Play = 1,
        pause = 2,
        stop = 3
    }
    /// <summary>
    /// This is separate from en_PlayingState, and the numbers do not line up. For example, 3 is
    /// stop here and also stop there, but 2 means playing here and pause there.
    /// </summary>
    public enum en_RecordingState : byte
    {
        none = 0,
        recording = 1,
        playing = 2,
        stoped = 3,
        paused = 4,
        recorded = 5
    }
    
    /// <summary>
    /// Each member name is a culture tag with an underscore instead of a hyphen. Mapping a member
    /// to a culture requires that substitution.
    /// </summary>
    public enum enLanguage :byte
	{
		en_US = 0,
		zh_CHS = 1,
        he_IL = 2,
        ja_JP = 3,
        ko_KR = 4,
        vi_VN = 5
    }

    //FunctionToolbarItem
	enum enEditing
	{
		None = 0,
		Undo,
		Redo,
		Cut,
		Copy,
		Paste,
		DelAnnotation,
        ClearStrokes,
        ClearClipboard,
        LayerForward,
        LayerBackward,
        LayerTop,
        LayerBottom,
        ClearAll
	}
	enum enPageEdit
	{
		None = 0,
		SaveAsPage,
		Color,
		Image,
		Pattern,
		Clear,
		Insert,
		Attach,
		Move,
		Duplicate,
		Remove,
		PageSaveAs,
        PageNameCard,
        RevPageRenderingColor
    }
	enum enToolbox
	{
        Sontouch = 0,
		MagicEye,
		SpotLight,
		Magnifier,
		Ruler,
		Protractor,
		Compass,
        MemoWall,
        LeftSlidingBoard,
        RightSlidingBoard,
        DualTouch,
        TextGrabber
	}
	public enum Handi3DAnnotCtrlToolType
    {
        ET_3D_ANNOT_CTRL_TOOL_NONE = 0,
        ET_3D_ANNOT_CTRL_TOOL_PAN,
        ET_3D_ANNOT_CTRL_TOOL_SPIN,
        ET_3D_ANNOT_CTRL_TOOL_ROTATE,
        ET_3D_ANNOT_CTRL_TOOL_ZOOM
    };
    
    /// <summary>
    /// The member identifies the sender, and tokenBytes carries the raw token. The first byte is
    /// presumably an enTokenCMD, but that is not enforced here.
    /// </summary>
    public delegate void RBmq_TwoArgDelegate(vClassMemberInfo member, byte[] tokenBytes);
	#endregion


	#region "Class WebHelper"
	
	// WebPRGBABuffer defined here because ownership of the buffer
	// is transferred to the caller by the library.
	// By defining it here, the library's malloc/free can be sidestepped.
	[StructLayout(LayoutKind.Sequential)]
	internal struct WebPRGBABuffer
	{
		/// <summary>
		/// This points into native memory. The caller owns it and must release it, because the
		/// library transfers ownership with the buffer.
		/// </summary>
		public IntPtr rgba;
		/// <summary>
		/// This is the number of bytes per row, which can be larger than width times 4 when rows
		/// are padded.
		/// </summary>
		public int stride;
		/// <summary>
		/// UIntPtr matches the native size_t width on both 32-bit and 64-bit processes.
		/// </summary>
		public UIntPtr size;
	}

	/// <summary>
	/// Both fields start at offset 0, so they overlay the same memory, as in a native union. Only
	/// the member that matches the decoder's colorspace holds meaningful data.
	/// </summary>
	[StructLayout(LayoutKind.Explicit)]
	internal struct RGBA_YUVA_Buffer
	{
		[FieldOffset(0)]
		public WebPRGBABuffer RGBA;
		[FieldOffset(0)]
		public WebPYUVABuffer YUVA;
	}

	/// <summary>
	/// Field order and types must match the native structure exactly, because the struct is
	/// marshalled by position.
	/// </summary>
	internal struct WebPBitstreamFeatures
	{
		public int Width;
		public int Height;
		public int Has_alpha;
		public int Has_animation;
		public int Format;
		/// <summary>
		/// This reserves five 32-bit words so the managed size matches the native one. Removing it
		/// would shift the layout of any struct that embeds this one.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U4)]
		readonly uint[] pad;
	}

	/// <summary>
	/// The three parts are laid out in sequence as the native decoder expects: input, then output,
	/// then options. They must not be reordered.
	/// </summary>
	internal struct WebPDecoderConfig
	{
		public WebPBitstreamFeatures input;
		public WebPDecBuffer output;
		public WebPDecoderOptions options;
	}

	/// <summary>
	/// The states run in the order the decoder reaches them. STATE_DONE and STATE_ERROR are the two
	/// final states.
	/// </summary>
	internal enum DecState
	{
		STATE_WEBP_HEADER,	// All the data before that of the VP8/VP8L header.
		STATE_VP8_HEADER,	// For VP8 only
		STATE_VP8_PARTS0,
		STATE_VP8_DATA,
		STATE_VP8L_HEADER,
		STATE_VP8L_DATA,
		STATE_DONE,
		STATE_ERROR
	}

	/// <summary>
	/// Values are implicit from 0, so their positions must match the native enum.
	/// </summary>
	internal enum WebPPreset
	{
		WEBP_PRESET_DEFAULT = 0,  // default preset.
		WEBP_PRESET_PICTURE,      // digital picture, like portrait, inner shot
		WEBP_PRESET_PHOTO,        // outdoor photograph, with natural lighting
		WEBP_PRESET_DRAWING,      // hand or line drawing, with high-contrast details
		WEBP_PRESET_ICON,         // small-sized colorful images
		WEBP_PRESET_TEXT          // text-like
	};

	// Image characteristics hint for the underlying encoder.
	internal enum WebPImageHint
	{
		WEBP_HINT_DEFAULT = 0,  // default preset.
		WEBP_HINT_PICTURE,      // digital picture, like portrait, inner shot
		WEBP_HINT_PHOTO,        // outdoor photograph, with natural lighting
		WEBP_HINT_GRAPH,        // Discrete tone image (graph, map-tile etc).
		/// <summary>
		/// WEBP_HINT_LAST counts the hints rather than naming one. It equals 4.
		/// </summary>
		WEBP_HINT_LAST
	};

	#endregion
}
