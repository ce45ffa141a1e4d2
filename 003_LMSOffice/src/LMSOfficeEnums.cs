namespace LMSOffice
{
    /// <summary>
    /// The underlying type is short, so every code must stay between -32768 and 32767. The highest
    /// code here is 10020. Each member has an explicit value, so reordering or adding members never
    /// changes an existing code.
    /// </summary>
    public enum LMSOPowerPointVal : short
    {
        /// <summary>
        /// Codes are not consecutive. The gaps (243, 245, 246, 255…) are simply numbers no member
        /// uses. Casting one of them to this enum still succeeds, but the result matches no named
        /// member.
        /// </summary>
        KnowingPowerPoint_StartApp = 243, /// Know PowerPoint
        GettingStarted_CreatePresentationTemplate = 245, /// GettingStarted We use Templates to create Presentation.
        GettingStatrted_CreatePresentation_FontType = 246, ///Font type of a new presentation.
        /// <summary>
        /// The enum's own comments are kept as they stand. They describe the task and are not read
        /// by any code.
        /// </summary>
        KnowingPowerPoint_ApplyImageStyle = 255, ///'Apply an impage style
        KnowingPowerPoint_ViewtabsWinthShortCuts = 259, //'Use thousands of commands...through views tabs and...
        KnowingPowerPoint_CustomizeQuickAccessToolBar = 260, //'Customize your quick acces Toolbar
        KnowingPowerPoint_ScrollThroughTheSlideshow = 262, //'To move through the slide-show 
        KnowingPowerPoint_SwitchWindowPresentation = 263, //Switch between open presentations:
        KnowingPowerPoint_CreateBlankPresentation = 264, //'Create Blank Presentation.
        KnowingPowerPoint_SlideSizeCustom = 265, //Custom slide size.
        /// <summary>
        /// Values rise in declaration order throughout this enum. A new member can be placed by
        /// value without affecting lookups, because C# enums match on value, not position.
        /// </summary>
        ManagingPresentationFiles_CheckCompatibility = 269, //'Microsoft PowerPoint 97-2003.
        ModifyingPresentationProperties_ModifyProperties = 270, //'Modify presentation properties.
        ViewingPresentations_ViewType = 271, //'PowerPoint has different views designed to help us.
        ViewingPresentations_SavingPresentationAs = 272, //'When we save a presentation, the View used may also be save.
        ViewingPresentations_ClosePresentation = 274, //'Close a presentation
        ViewingPresentations_OpenPresentation = 275, //'Open a presentation
        UsingThemes_CreateaNewThemeFont = 276, //Create a new theme font.
        ModifyThemes_CreateaNewColorTheme = 279, //'Create a new theme colors.
        ModifyThemes_Background = 285,
        ModifyThemes_ApplyPattern = 288,
        ModifyThemes_ApplyThemeToSomeSlides = 292,
        UnderstandingSlideLayouts_SelectLayout = 297,
        FormattingPlaceholders_ApplyStyle = 298,
        FormattingPlaceholders_LineStyle = 300,
        FormattingPlaceholders_BackgroundPattern = 301,
        FormattingPlaceholders_Background = 306,
        ModifyLayouts_BacgroundSlideMaster = 308,
        ModifyLayouts_GuidesSlideMaster = 312,
        ModifyLayouts_InsertImage = 314,
        ModifyLayout_ChangeTitleFont = 319, //Modify the title font.
        ModifyLayout_ShowGridLines = 320,
        ModifyLayout_HiddenGridlines = 321,
        ModifyLayout_InsertNewLayout = 322,
        ModifyLayout_InsertNewPlaceholderInLayout = 323,
        ManagingPresentations_OpenPresentationWithShortCut = 332,
        ManagingPresentation_AddNewSlide = 337,
        ManagingPresentation_InsertaSlideWithLayout = 344,
        ManagingPresentations_DuplicateSlide = 348,
        ManagingPresentations_InsetSlideFromExistingPresentation = 349,
        ManagingPresentation_AddSlideOutline = 357,
        ManagingPresntations_DeleteSlide = 360,
        ManagingPresntations_ChangeZoom = 364,
        ManagingPresentations_SelectingSlides = 365,
        ManaginPresentations_HeaderAndFooter = 369, 
        HeaderAndFooter_NumberSlide = 371,
        UsingSections_ReorganizeSlides = 373,
        UsingSections_AddSection = 379,
        UsingSections_RenameSection = 384,
        UsingSections_MoveSections = 386,
        UsingSectionsRemoveSection = 387,
        UsingSections_ApplyBackground = 392,
        UsingAnOutline_TitleSlide = 393,
        UsingAnOutline_SubtitleSlide = 395,
        UsingAnOutline_AddSlide = 396,
        /// <summary>
        /// InsertSlideOutline (405) and InsertSlidesOutline (877) are separate members with
        /// separate codes. Renaming either to match the other would not compile, since the names
        /// would collide.
        /// </summary>
        InsertSlideOutline = 405,
        UsingSections_ExpandAndCollapseSections = 412,
        ModifyText_InsertText = 416, 
        UsingSpelingCheck_OpenSpelinChecker = 422,
        UsingSpleingCheck_ReplaceWord = 423,
        UsingSpeling_AddWordToSpeling = 427,
        CutCopyAndPaste_OpenWordDocument = 435,
        CutCopyAndPaste_CopyAndPaste = 441,
        CutCopyAndPaste_CopyWithShortCut = 487,
        CutCopyAndPaste_IndentWithTabKey = 492,
        /// <summary>
        /// This member carries the KowingPowerPoint prefix rather than KnowingPowerPoint. Code
        /// referring to it must use the name exactly as declared.
        /// </summary>
        KowingPowerPoint_SavePresentation = 494,
        UseClipboard_ClearClipboard = 496,
        UseClipboard_CopyText = 498,
        UseClipboard_PasteText = 502,
        UsingDragAndDrop_OrderText = 507,
        UsingBulletsAndNumbering_ApplyBullets = 511,
        UsingBulletsAndNumbering_ApplyNumbering = 517,
        FormattingParagraphs_SpacingCharacters = 580,
        FormattingPargraphs_IncreasingFont = 584,
        FormattingParagraphs_SpacingCharactersSM = 591,
        FormattingText_FormatPainter = 594,
        AddOrRemoveColumns_AddColumns = 608,
        FormattingParagraphs_LineSpacing = 610,
        FormattingParagraph_SpaceBefore = 611,
        FormattingParagraphs_Alignment = 612,
        FormattingParagraphs_TextDirection = 613,
        FormattingParagraphs_FontSize = 616,
        FormattingParagraphs_TabStops = 620,
        UsingTextBoxes_DrawTextBox = 629,
        UsingTextBoxes_SelectSomeWords = 631,
        UsingTextBoxes_ItalicFontShortcut = 632,
        UsingTextBoxes_ApplyStyle = 635,
        UsingTextBoxes_AdjustSize = 643,
        UsingTextBoxes_SetPosition = 644,
        UsingTextBoxes_SortTextBox = 645,
        UsingtextBoxes_RotateTextBox = 646,
        UsingWordArt_CreateWordArt = 647,
        InsertingCharts_InsertChart = 649,
        InsertingCharts_ChangeChartType = 661,
        InsertingNewSlides_InsertSlideWithShortcut = 664,
        AddingText_InsertinText = 665,
        EditingDataChart_SelectDataFromWorkbook = 667,
        EditingDataChart_EditDataInExcel = 669,
        FormattingChart_RemoveTitles = 673,
        FormattingChart_ChangeChartStyle = 681,
        FormattingChart_ShapeStyle = 690,
        AddingChartElements_AddTitle = 702,
        AddingChartElements_AddAxisTitles = 703,
        CreattingTables_CreateTable = 708,
        CreattingTables_DeleteTable = 709,
        CreatingTables_InsertTableFormExcel = 712,
        CreatingTables_PasteTable = 714,
        ModifyTables_InsertColumn = 715,
        ModifyTables_InsertTextInCells = 717,
        ModifyTables_ResizeColumns = 719,
        ModifyTables_InsertRows = 721,
        ModifyTables_SplitCells = 722,
        ModifyTables_TableStyle = 724,
        ModifyTables_ColumnStyle = 725,
        ModifyTables_AlignText = 726,
        ModifyTables_FontBold = 728,
        ModifyTables_FontColor = 730,
        ModifyTables_FontSize = 731,
        FormattingChart_Addlegend = 737,
        FormattingChart_MoveAxisTitles = 738,
        FormattingChart_FilterChart = 739,
        InsertChart_InsertChartExternal = 741,
        FormattingChart_ResizeChart = 744,
        FormattingChart_PositionChart = 746,
        SlideMaster_AddLayout = 785,
        UsingMultimediaElements_WorkingWithShapes = 815,
        UsingMultimediaElements_FormatShapes = 817,
        UsingMultimediaElemnts_ModifyShapes = 818,
        SlideMaster_FormatPlaceholder = 857,
        /// <summary>
        /// This is 877, not 405. See InsertSlideOutline above; the two are never interchangeable.
        /// </summary>
        InsertSlidesOutline = 877,
        UsingMultimediaElements_ArrangeShapes = 907,
        WorkingWithPictures_InsertPicture = 912,
        WorkingWithPictures_InsertAScreenshot = 914,
        WorkingWithPictures_InsertPhotoAlbum = 917,
        WorkingWithPictures_AdjustPictures = 921,
        WorkingWithPictures_CompressPicture = 940,
        WorkingWithPictures_ChangePictures = 945,
        WorkingWithPictures_ResetPicture = 946,
        WorkingWithPictures_ApplyStylesAndEffects = 949,
        WorkingWithPictures_SizeOrCropPictures = 954,
        UsingHyperlinks_InsertOrModifyHyperlinks = 982,
        UsingActionButtons_InsertActionButon = 986,
        UsingActionButtons_ModifyActionButon = 1001,
        WorkingWithSmartArt_InsertSmartArt = 1017,
        WorkingWithSmartArt_SelectOtherSmartArtLayout = 1025,
        WorkingWithSmartArt_UsingSmartArtStyles = 1027,
        WorkingWithSmartArt_ConvertToTextOrShapes = 1029,
        UsingAudioOrVideo_InsertAudio = 1058,
        UsingAudioOrVideo_InsertVideo = 1061,
        UsingAudioOrVideo_CompressOrOptimizeMedia = 1065,
        UseTransitions_InsertTransitions = 1076,
        UsingAnimations_ApplyAnimationsToShapes = 1080,
        UsingAnimations_UseMotionPathAnimations = 1082,
        /// <summary>
        /// The UsignAnimations_ members (1084, 1097, 1098, 1099) and the UsingAnimations_ members
        /// are distinct names. UsignAnimations_AnimationOrder is 1098, while
        /// UsingAnimations_AnimationOrder further down is 1441.
        /// </summary>
        UsignAnimations_ChangeAnimationSettingsAndOptions = 1084,
        UsingAnimations_ApplyAnimationsToText = 1085,
        UsignAnimations_AnimationPainter = 1097,
        UsignAnimations_AnimationOrder = 1098,
        UsignAnimations_RemoveAnimations = 1099,
        ReviewingPresentations_InsertAndReplyToComments = 1125,
        ReviewingPresentations_TrackChanges = 1129,
        CustomizingPresentations_AddSpeakeNotes = 1130,
        CustomizingPresentations_EmbedFonts = 1134,
        ProofingPresentation_UseTheAccessibility = 1139,
        RunningTheSlideShow_SetUp = 1140,
        RunningTheSlideShow_UsePresentationTools = 1141,
        RunningTheSlideShow_UsePresenterView = 1143,
        RunningTheSlideShow_ReharseAndCustomize = 1167,
        RunningTheSlideShow_RecordPresentation = 1168,
        RunningTheSlideShow_CreateCustomSlideShow = 1169,
        ReducingTheSizeOfaPresentations_CompressingAndOptimizingMedia = 1174,
        ProtectingAndInspectingaPresentation_UsingTheDocumentInspector = 1176,
        ProtectingAndInspectingaPresentation_ProtectingAPresentation = 1182,
        ProtectingAndInspectingaPresentation_MarkingAPresentationAsFinal = 1183,
        PackagingPresentationsForCD_PackagePresentationForCD = 1192,
        PrintingAPresentation_PrintAPresentation = 1197,
        SharingPresentation_SharePresentationEmail = 1206,
        SharingPresentation_PublishSlides = 1207,
        /// <summary>
        /// From here the codes jump from 1207 to 1418. The block from 1418 to 1453 extends earlier
        /// topics with later exercise codes.
        /// </summary>
        UnderstandingSlideMaster_InsertPictureWithSpecificSize = 1418,
        UnderstandingSlideMaster_ApplyBullets = 1434,
        AdjustingPictures_ApplyArtisticEffects = 1435,
        UsingTextBox_FormatTextBox = 1436,
        ModifyTables_DeleteRows = 1438,
        UsingBulletsAndNumbering_AddList = 1439,
        ReviewingPresentations_DeleteComments = 1440,
        /// <summary>
        /// 1441 is a different code from UsignAnimations_AnimationOrder (1098). A checker switching
        /// on one member never matches the other.
        /// </summary>
        UsingAnimations_AnimationOrder = 1441,
        UsingAnimations_TimingAnimation = 1449,
        WorkingWithSmartArt_CreateSmartArt = 1450,
        CustomizingPresentations_AddNotes = 1451,
        ReviewingPresentations_ReplyComments = 1452,
        UsingAudioOrVideo_TrimVideo = 1453,
        /// <summary>
        /// The CreativeExercise_ block runs from 1463 to 1498 with gaps. For example, 1469, 1470,
        /// 1472 and 1473 have no member.
        /// </summary>
        CreativeExercise_SlideSize = 1463,
        CreativeExercise_ImageSlideMaster = 1464,
        CreativeExercise_NumberSlides = 1465,
        CreativeExercise_CustomPresentations = 1466,
        CreativeExercise_PresentationProperties = 1467,
        CreativeExercise_AddSections = 1468,
        CreativeExercise_SlideLayout = 1471,
        CreativeExercise_InsertPicture = 1474,
        CreativeExercise_HideSlides = 1475,
        CreativeExercise_ApplyBullets = 1477,
        CreativeExercise_AddWordArt = 1482,
        CreativeExercise_AddSmartArt = 1483,
        CreativeExercise_AddMultinivellist = 1487,
        CreativeExercise_AddTable = 1489,
        CreativeExercise_AddChart = 1491,
        CreativeExercise_AddVideo = 1492,
        CreativeExercise_AddAnimations = 1493,
        CreativeExercise_AddTransitions = 1494,
        CreativeExercise_AddComments = 1496,
        CreativeExercise_SpelingCheck = 1497,
        CreativeExercise_SavePresentatios = 1498,
        /// <summary>
        /// The Benchmark_, PptApplyEx_ and Off16ppt_ prefixes are grouping conventions only.
        /// Nothing in this file gives them meaning beyond the name.
        /// </summary>
        Benchmark_ApplyArtisticEffects = 1510,
        ViewingPresentations_TypeView = 1524,
        PptApplyEx_CreateAndSavePresentation = 1532,
        PptApplyEx_CopyAndPaste = 1533,
        PptApplyEx_AddNewSlide = 1536,
        PptApplyEx_ModifyTitleSlideMaster = 1538,
        PptApplyEx_AddChart = 1539,
        PptApplyEx_AddTable = 1542,
        PptApplyEx_Bullets = 1544,
        PptApplyEx_AddPicture = 1545,
        PptApplyEx_AddSmartArt = 1547,
        PptApplyEx_AddAudioandEdit = 1549,
        PptApplyEx_AddVideo = 1551,
        PptApplyEx_ModifyTable = 1554,
        PptApplyEx_AddTransition = 1556,
        PptApplyEx_AddAnimation = 1557,
        PptApplyEx_CreateCustomSlideShow = 1560,
        PptApplyEx_CreateHandouts = 1561,
        Benchmark_AddChartTitle = 1575,
        CreativeExercise_Handouts = 1576,
        PptApplyEx_SlidesNotes = 1583,
        Benchmark_InsertaSlideWithLayout = 1584,
        /// <summary>
        /// The Off16ppt_ and Off16Ppt_ prefixes differ only in case. C# names are case-sensitive,
        /// so references must match each member exactly.
        /// </summary>
        Off16ppt_CreateHandouts = 1738,
        Off16ppt_SmartLookup = 1745,
        Off16ppt_Aply_Bullets = 1748,
        Off16ppt_CropPicture = 1761,
        Off16ppt_SmartArt = 1775,
        Off16ppt_ReorderShapesSmartArt = 1778,
        Off16ppt_ProofPresentation = 1781,
        Off16ppt_OrderAnimation = 1784,
        Off16Ppt_PrintSections = 1798,
        Off16Ppt_DeleteAnimations = 1806,
        /// <summary>
        /// After 1997 the codes jump to 2244.
        /// </summary>
        Off16PptBnch_ConvertTxtWordArt = 1997,
        /// <summary>
        /// The codes from 2244 on are those that the cases of LMSOPowerPoint1 and LMSOPowerPoint2 note
        /// beside them; the names that have no noted code follow the highest one, 9998.
        /// </summary>
        pptCompatibilidadDeAnalisisDeUsabilidadRelacionadoConTituloAutorTemasStatus = 2244,
        PPT_VideoInsertion_PlaybeakOption = 2245,
        pptResultadoPladeado = 2246,
        pptImprimoConFormatoPersonalDiapositivas = 2247,
        PPT_Slides_ShowSlideNumbers = 2248,
        PPT_Slides_SectionsExplorer = 2249,
        pptCambioTipoPunteroVisualizacionMientrasPresentaExposicion = 2250,
        PPT_Items_PasteHeader = 2260,
        PPT_Presentation_TextFound = 2261,
        PPT_SaveDocument_Name = 2262,
        PPT_Animation_SlideTransitionDuration = 2264,
        PPT_Color_PresetStyle = 2267,
        PPT_Tables_InsertRows = 2268,
        PPT_Styles_WordArtPreset = 2269,
        PPT_Styles_Effects = 2270,
        PPT_Animation_GalleryLearningApp = 2271,
        PPT_Styles_SmartAntStyle = 2272,
        PPT_Styles_SectionShapeStyle = 2273,
        PPT_Animation_AnimationsTimingInterval = 2274,
        PPT_Animation_GalleryTransitionRevealTimingDuration = 2275,
        pptAlineaTextoIzquierdaConListasVietas = 2276,
        pptIngresoTablaTresColumnasCualquierTemaPodraUtilizarElModeloPlantillaColeccionConCaracteristicasNumeroIDPackPASTASDesarrolloDelProducto = 2277,
        PPT_Tables_InsertTable = 2278,
        PPT_Animation_AnimationPaneDisplay = 2279,
        pptRevisoRespondoComentariosAlresponder = 2280,
        PPT_Items_ChangeRowHeight = 2281,
        pptMargenesDocumentoPTraselladoEsquinasFolioDocExpLef25IZQ = 2464,
        MS365_PresentTaggingLabelAddSection = 2465,
        MS365_PresentTaggingLabelPasteTable = 2467,
        pptEnTextoCreoLosSapcios = 2468,
        pptEnTextoLaEntradaProximoTextoPredeterminadoManteniendoPatronPrimerSegundoNivel = 2469,
        pptLaEstrategiaVencidSeraEntradaNumeroCincoNumerales1Al5 = 2470,
        pptMostrarTemaTresCambioAutomatiocoCadaUnoSeisSegundosConRedoblando = 2472,
        MS365_Model3D_Rotate = 2473,
        MS365_PresentTaggingLabelAddSummaryZoom = 2475,
        pptDiapositivaEstiloLuminoso31 = 2476,
        pptDetectoColumnaTextoParteIzquierda = 2477,
        pptDetectoPanelNotasModificaciones = 2478,
        pptEnTextoCreoParrafoQueComienzaConLasPalabrasQueInformacionFondoFondoDeDegradadoOpacidadDel50PorcientoDireccionHaciaAbajoRelleno = 2482,
        pptLogoAltoAnchoDatosAltoAnchoPredeterminadosInformacionInternaConfidencial = 2483,
        MS365_Print_RangeType = 2485,
        MS365_Print_OutputType = 2486,
        MS365_Print_ColorType = 2487,
        MS365_Video_ShapeType = 2488,
        MS365_Video_Shadow = 2489,
        MS365_Video_Size = 2490,
        MS365_Video_StartPoint = 2491,
        MS365_Text_WordArtStyle = 2492,
        MS365_Accessibility_AltText = 2494,
        MS365_Accessibility_CheckAccessibility = 2495,
        MS365_Protect_MarkAsFinal = 2496,
        MS365_Export_FileType = 2497,
        pptTerceraAnimacionRespuestaRespondeA = 2500,
        MS365_Charts_ChartType = 2501,
        MS365_ScipyorDecks = 2503,
        MS365_Model3D_Views = 2504,
        MS365_Model3D_Size = 2505,
        MS365_Model3D_CameraPosition = 2506,
        MS365_Model3D_Transparency = 2507,
        MS365_Model3D_SolidFill = 2508,
        MS365_Model3D_FillColor = 2509,
        MS365_Model3D_Perspective = 2510,
        MS365_Model3D_Reset = 2511,
        MS365_Model3D_PanZoom = 2512,
        pptTransicionesCreoEfectosEntradaSuavesAspectoComposicionPresentacion = 2514,
        pptEnFormaOvaloPosicionHArribaVAbajoAlineadoCentroPlantilla = 2515,
        pptEnFormaOvaloAAltoCAnchoBCentimetros = 2516,
        MS365_Animation_Effects = 2517,
        MS365_Animation_EffectsDuration = 2519,
        MS365_Animation_EffectsTriggerType = 2520,
        MS365_PresentSlideShow_PowerPointSlideShowInstance = 2522,
        PPT_Presentation_InkDrawingAndWriting = 2523,
        pptPantallaCompleta = 2524,
        MS365_PresentTaggingLabelAddZoom = 2525,
        MS365_TextUsingGenericZoom = 2526,
        pptGrabaunvideracionporTresSegundosconlaAplicacionPlataformaLMSGrabarFragmentoVideo = 2527,
        MS365_Text_LinkOption = 2531,
        MS365_Text_ReturnToZoom = 2532,
        MS365_Text_Durationofeachslideinzoom_option = 2533,
        MS365_Text_Soft_Edges = 2534,
        MS365_Styles_Dithertradionalview = 2535,
        MS365_Styles_Alternateview_Squar = 2536,
        MS365_Styles_Makeitdefault = 2537,
        pptProporcionInformeLocalizadoPorcentajesReportesPlantillaGenerico = 2540,
        pptAplicoPlantilla = 2541,
        PPT_Charts_AnimateSimulator = 9998,
        PPT_VER_Updowns_TransitionSpeed = 9999,
        PPT_VER_Ppt_LookUp = 10000,
        PPT_VER_SaveAs_SaveAsMacro = 10001,
        PPT_VER_Birdseye_AlternatingHexagons = 10002,
        PPT_VER_Words_TextDemot = 10003,
        PPT_VER_Desginer_ModeringAlbum = 10004,
        PPT_VER_Zoom_Animation = 10005,
        PPT_VER_Print_Outline = 10006,
        PPT_VER_Animation_AddCheck = 10007,
        PPT_VER_Zoom_ChangeViewZoom = 10008,
        PPT_VER_Hyperlink_ActionSetting = 10009,
        PPT_VER_Hyperlink_InsertHyperlink = 10010,
        PPT_VER_Storyline_Customslide = 10011,
        PPT_VER_Customshape_ChangeShape = 10012,
        PPT_VER_Thumbnail_AddSlideSectionZoom = 10013,
        PPT_VER_Thumbnail_DeleteLayoutSlidebar = 10014,
        PPT_VER_Animation_AddMultiple = 10015,
        PPT_VER_Keywords_AddKeywrd = 10016,
        PPT_VER_Video_Format = 10017,
        PPT_VER_Video_VolumeShape = 10018,
        MS365_UnifyDocumentName = 10019,
        LMSO_ShowWindowApp = 10020,
    }

    /// <summary>
    /// This enum is also backed by short with explicit codes, so ranges and casting behave as in
    /// the PowerPoint enum. Some codes here (for example 628, 648, 650) fall into the PowerPoint
    /// numbering range without clashing with it. The two enums are separate types, so the same
    /// integer could appear in both without conflict.
    /// </summary>
    public enum LMSOOutlookVal : short
    {
        /// <summary>
        /// The trailing comments here start with three slashes. Placed after a member on the same
        /// line, they are not treated as documentation for it.
        /// </summary>
        UsingTheNavigationPane_CollapseExpandFolderPane = 628, ///'Navigation Pane.  Use Access emails and Mailboxes
        UsingTheRibbon_UseAutoHideOption = 648, ///'Use Auto Hide Option
        UsingTheRibbon_ShowCalendarFromPeeksBar = 650, ///Peaks Bar
        UsingTheRibbon_ShowNotesFromPeeksBar = 651, /////Peaks Bar
        CreatingANewMessage_CreatingANewMessage = 652, ///'Create New Message
        EnteringAndFormattingMessageText_ApplyBoldFormat = 653, ///'Apply bold format
        EnteringAndFormattingMessageText_ApplyThem = 654, ///'Apply them to format your text
        CreatingANewMessage_CreatingANewMessageWithShortcut = 656, ///'Create New Message with Shortcut
        EnteringAndFormattingMessageText_ApplyQuickStyle = 660, ///'Apply quick style gallery to text
        EnteringAndFormattingMessageText_ApplyTextColor = 662, ///'Apply text color
        CreatingANewMessage_UsingAddressBook = 674, ///'Address Book
        InsertingItemsInMessages_InsertAHyperlink = 676, //'Insert an hyperlink in your messages
        InsertingItemsInMessages_InsertAPicture = 677, //'Insert a picture in your messages
        WorkingWithAttachments_InsertAnAttachment = 686, ///'Insert an attachment
        UsingMessageOptions_UseVotingButtons = 692, ///'Use voting buttons - Options Tab
        UsingMessageOptions_RequestADeliveryAndReadReceipt = 695, ///'Request a delivery and read receipt - Options Tab
        ReadingAndViewingMessages_CheckNewMessagesWithShortcut = 713, ///'Check for new messages using a shortcut.
        ReadingAndViewingMessages_ReplyToAMessage = 747, ///'Reply to a message
        ReadingAndViewingMessages_AddAReminder = 748, ///'Add a reminder
        WorkingWithAttachments_PreviewingAttachments = 749, ///'Previewing attachments.
        ReadingAndViewingMessages_SavingAttachments = 750, ///'Saving attachments.
        ReadingAndViewingMessages_SavingMessages = 752, ///'Saving messages to your hard disk because you want a copy.
        PrintingMessages_UsePrintOption = 756, ///'PrintingMessages use print option
        UsingSignatures_CreateASignature = 758, ///'Create a signature.
        UsingSignatures_ApplyASignature = 830, ///'Apply a signature.
        WorkingWithConversations_ShowAsConversations = 849, ///conversation exercise
        OrganizingMessages_Applycategoriestomessages = 858, //'Apply Categories to Messages
        OrganizingMessages_renamecategory = 860, ///'Rename the category
        OrganizingMessages_AddNewCategory = 861, ///'Add New Category
        OrganizingMessages_SortMessages = 862, ///'Sort Messages
        OrganizingMessages_CreateFolders = 863, ///'Create Folders
        AutomatingMessageTasks_CreateAutoText = 870, ///Create AutoText
        AutomatingMessageTasks_CreateHyperlink = 871, ///'Create Hyperlink
        AutomatingMessageTasks_UseAutoTextMessage = 872, ///'Use AutoText Message
        UsingQuickSteps_StoredMessagesFolder = 883, ///'Stored Messages Folder
        UsingQuickSteps_CreateQuickStep = 884, ///'Create Quick Step 
        UsingQuickSteps_EditQuickStep = 885, ///'Edit quick Step
        /// <summary>
        /// Declaration order is not value order in this enum. 859 is declared after 885, and
        /// 1264–1297 appear after 1398. Any code that assumes ascending order, such as taking the
        /// first or last member as a minimum or maximum, would get wrong results.
        /// </summary>
        ManagingAddressBooks_ImportContacts = 859, ///'Import Contacts
        ManagingAddressBooks_ChangeContactView = 864, ///'Change contacts views
        CreatingNewContact_CreatingNewContact = 865, ///'Create New Contact
        EditingUpdatingContact_EditContact = 866, ///'Edit contact
        DeleteContact_DeleteContact = 867, ///'Delete Contact
        EditingUpdatingContact_UpdatingContact = 868, ///'Update Cotact
        EditingUpdatingContact_ChangeContactPicture = 869, ///'Change Contact Picture
        WorkingWithContactGroups_CreateContactGroup = 873, ///'Create Contact Group
        WorkingWithContactGroups_ForwardGroup = 875, ///'Forward Group
        WorkingWithContactGroups_AddNewMember = 876, ///'Add new member
        PrintingContacts_ChangePrintPreviewOptions = 880, ///'Change Print Preview Option
        ManagingJunkEmail_MarkingMessagesJunk = 886, ///'Marking Messages Junk
        ManagingJunkEmail_EmptyingJunkEmail = 887, ///'Emptying Junk Email Folder
        ManagingJunkEmail_BlockSender = 888, ///'Block Sender
        /// <summary>
        /// The calendar codes jump from 888 to 1132. Numbers in between are not members of this
        /// enum.
        /// </summary>
        CalendarChangingViews_ChangeView = 1132, ///'Apply a calendar view
        CalendarChangingViews_SelectDifferentDateToToday = 1136, ///'Select Different Date to Today
        UsingtheCalendarView_CreateAnAppointment = 1138, ///'Create an appointment in Calendar view
        UsingTheAppointmentWindow_CreateAnAppointment = 1145, ///'Create an appointment using appointment window
        UseCalendarView_EditAppointments = 1233, ///'Edit appointments
        UseCalendarView_AppointmentsTwoOrMoreDays = 1243, ///'Schedule and update appointments that last two or more days
        UseCalendarView_SendAppointmentByMail = 1245, ///'Send an appointment by mail
        UseCalendarView_ChangeTheTimeIncrements = 1251, ///'Change the time increments
        SendingMeetingRequests_CreateANewMeeting = 1261, ///'Create a New Meeting
        SendingMeetingRequests_EditMeeting = 1272, ///'Edit a meeting
        SendingMeetingRequests_AddAttendesToMeeting = 1273, ///'Add Attendees to a meeting
        SendingMeetingRequests_AddCategoryToMeeting = 1278, ///'Add Category to a meeting
        SendingMetting_DeleteMeeting = 1279, ///'Delete a meeting
        WorkingWithTasks_ChangeTheView = 1291, ///'Change the view
        WorkingWithTasks_CreateANewTask = 1298, ///'Create a New Task
        WorkingWithTasks_CreateANewTaskWithShortcut = 1299, ///'Create a new by using a shortcut
        CustomizingTask_AssignATask = 1306, ///'Assign a Task
        CustomizeTask_MarkAdvance = 1314, ///'Mark advance
        CustomizeTask_CustomizingOptionsForTheTasks = 1320, ///'Customizing options for the tasks
        PrintingTask_PrintTask = 1322, ///'Print Tasks
        UsingNotes_CreateNote = 1324, ///'Create a note
        UsingNotes_CreateNoteWithShortcut = 1325, ///'Create a Note with shortcut
        UsingNotes_SendNote = 1328, ///'Send a Note
        UsingJournal_CreateANewEntry = 1332, ///'Create a New Entry
        UsingSearchFolders_CreateaNewSerachFolder = 1340, ///'Create a New Search Folder
        UsingSearchFolder_DeleteSearchFolder = 1359, ///'Delete Search Folder
        UsingSearch_SearchItems = 1361, ///'Search Items
        UsingSearch_SearchByCategory = 1364, ///'Search by Category
        UsingRules_CreateARule = 1365, ///'Create a Rule
        UsingRules_CreateRulesMoreSpecific = 1371, ///'Create Rules More Specific
        UsingRules_AddWordsToSpecificRule = 1373, ///'Add Words To Specific Rule
        UsingRules_AddCategoryToTheSpecificRule = 1377, ///'Add Category to the Specific Rule
        UseRules_SetNameToTheRule = 1379, ///'Set a name to the rule
        UseRules_RunRules = 1380, ///'Run the rules
        CustomizeOptions_ChangeNumberOfTheViewItems = 1385, ///'Change Number of Items
        CustomizeOptions_SearchOptions = 1390, ///'Apply Options to the Advance Search
        CustomizeOptions_ChangeBackground = 1397, ///'Change Background
        CustomizeOptions_DeleteFoldersItems = 1398, ///'Delete folders items
        /// <summary>
        /// 1264 sits between SendingMeetingRequests_CreateANewMeeting (1261) and
        /// SendingMeetingRequests_EditMeeting (1272) by value, even though it is declared much
        /// later.
        /// </summary>
        CustomizingtheCalendarOptions_StartTime = 1264, ///'Start Time Option
        CustomizingtheCalendarOptions_TimeZones = 1280, ///'Time Zone Option
        CustomizingtheCalendarOptions_ReturntheOptions = 1281, ///'Return the options
        PrintingtheCalendar_PrintCalendar = 1283, ///'Printing the Calendar
        UnderstandingCalendarGroups_AddCalendar = 1288, ///'Add Calendar
        UnderstandingCalendarGroups_OverTheFirst = 1292, ///'Over the first
        UnderstandingCalendarGroups_DeleteCalendar = 1297, ///'Delete Calendar
        /// <summary>
        /// The Benchmark_ and Validate_ codes (1585–1651) are grouped by prefix.
        /// Validate_ForwardMessage carries a real XML summary, while its neighbours use inline
        /// comments.
        /// </summary>
        Benchmark_ReadMessages = 1585, ///'Exercise PbReadMessages
        Benchmark_SaveContactAttached = 1586, ///'Save Contact Attached
        Benchmark_CreateAppointment = 1587, ///'Create Appointment Benchmark
        Benchmark_RecurringMeeting = 1588, ///'Recurring Meeting
        Benchmark_CustomizeMessages = 1593, ///'Customize Messages
        Benchmark_CustomizeOutlook = 1597, ///'Outloo Customize
        Benchmark_AppointmentEmail = 1608, ///'Appointment to Email
        Benchmark_FlagMessage = 1610, ///'Flag Messages
        Benchmark_QuickStep = 1612, ///Quick Step
        Benchmark_ContacGroup = 1614, ///'Contac group
        Validate_Stationery = 1637, ///Stationery Validation
        ///<summary>
        ///Forward Message Validation
        ///</summary>
        Validate_ForwardMessage = 1641,
        Validate_TaskRecurence = 1642, ///'Task Recurence Validation
        Validate_OutlookCalendar = 1644, ///'Outlook Calendar Validation
        Validate_CreateNote = 1645, ///'Create note validation
        Validate_ScheduleMeeting = 1646, ///'chedule Meeting
        Validate_ScheduleEvent = 1647, ///'Schedule Event
        Validate_ShareCalendar = 1649, ///'Share Your Calendar
        Validate_ExportDataFile = 1651, ///'Export Data File
        Benchmark_SaveFiles = 1676, //Save Files Benchmark
        /// <summary>
        /// The CreateOut_ codes run from 1682 and continue as 1691–1698 without a break. 1683 to
        /// 1690 are not members.
        /// </summary>
        CreateOut_MessageInbox = 1682, //Create outlook inbox exercise
        CreateOut_MessageDraft = 1691, //Create outlook draft exercise
        CreateOut_SentMessage = 1692, //Create outlook Sent exercise
        CreateOut_Tasks = 1693, //Create outlook Task exercise
        CreateOut_Notes = 1694, //Create outlook Note exercise
        CreateOut_Appointemns = 1695, //Create outlook Appointment exercise
        CreateOut_Contacts = 1696, //Create outlook Contact exercise
        CreateOut_CheckCategories = 1697, //Create outlook Category exercise
        CreateOut_NewFolder = 1698, //Create outlook New Folder exercise
        Validate_CreateRules = 1704, //Validate if Outlook rules exists
        Benchmark_AutomaticReply = 1720, //Outlook - automatic reply
        Off16out_AutoArchive = 1791, //Turn on and configure Auto Archive in Outlook 2016
        Off16out_MalboxCleanup = 1793, //Configuring Mailbox Cleanup in Office 2016 Outlook
        Off16out_Archive = 1796, //Configure Archive
        Off16Out_EditQuickStep = 1807, //Quick Step
        /// <summary>
        /// Off16Out_DeteleRule (1808) is used by exactly that name. Off16Out_, Off16out_ and
        /// Off16OutVal_ are distinct spellings, and references must match each one.
        /// </summary>
        Off16Out_DeteleRule = 1808,
        Off16Out_CreateaRule = 1809,
        Off16OutCreative_Rules = 1810,
        Off16OutVal_CreateQuickStep = 1811,
        /// <summary>
        /// The names that LMSOOutlook's validators use. A name that gives the same step as a
        /// first-commit member above is an alias of that member, so the exam's id reaches its
        /// case. The names with no clear match keep the numbers they were given from 1812 on, in
        /// the order the validators first name them. No two case labels of one switch share a
        /// value, so a member already taken in a switch is not aliased twice there.
        /// </summary>
        LMSOOutlook_Ribbon_Collapsed = UsingTheNavigationPane_CollapseExpandFolderPane,
        LMSOOutlook_Ribbon_IsVisible = UsingTheRibbon_UseAutoHideOption,
        LMSOOutlook_Message_OpenWindow = UsingSignatures_ApplyASignature,
        LMSOOutlook_Selected_Folders_Tag_Calendar = UsingTheRibbon_ShowCalendarFromPeeksBar,
        LMSOOutlook_Selected_Folders_Tag_Notes = UsingTheRibbon_ShowNotesFromPeeksBar,
        LMSOOutlook_Write_New_Message_With_Click_Mouse = CreatingANewMessage_CreatingANewMessage,
        LMSOOutlook_Write_New_Message_With_Keys_Shortcut = CreatingANewMessage_CreatingANewMessageWithShortcut,
        LMSOOutlook_Write_Text_In_Body_Bold = EnteringAndFormattingMessageText_ApplyBoldFormat,
        LMSOOutlook_Theme_Uses = EnteringAndFormattingMessageText_ApplyThem,
        LMSOOutlook_Style_Is_Valid = EnteringAndFormattingMessageText_ApplyQuickStyle,
        LMSOOutlook_Font_Color_Used = EnteringAndFormattingMessageText_ApplyTextColor,
        LMSOOutlook_Open_Add_Contact_Open_Address_Book = CreatingANewMessage_UsingAddressBook,
        LMSOOutlook_Add_Hyperlink_To_Text = InsertingItemsInMessages_InsertAHyperlink,
        LMSOOutlook_Add_Picture_To_Body_From_File_Explorer = InsertingItemsInMessages_InsertAPicture,
        LMSOOutlook_Add_File_As_Attachment_Using_Office_My_Project_Folder = WorkingWithAttachments_InsertAnAttachment,
        LMSOOutlook_Add_Voting_Buttons_Reply_With = UsingMessageOptions_UseVotingButtons,
        LMSOOutlook_Add_Read_Receipt_To_Message = UsingMessageOptions_RequestADeliveryAndReadReceipt,
        LMSOOutlook_HotKey = ReadingAndViewingMessages_CheckNewMessagesWithShortcut,
        LMSOOutlook_Autotext_Follow_Up = ReadingAndViewingMessages_ReplyToAMessage,
        LMSOOutlook_Message_Remind_Me_Before_30min = ReadingAndViewingMessages_AddAReminder,
        LMSOOutlook_Attachment_Select = WorkingWithAttachments_PreviewingAttachments,
        LMSOOutlook_Attachment_Save_Attachment = ReadingAndViewingMessages_SavingAttachments,
        LMSOOutlook_Attachment_Save_Autotext = ReadingAndViewingMessages_SavingMessages,
        LMSOOutlook_Print_Printer_Select_Print_Table_Style = PrintingMessages_UsePrintOption,
        LMSOOutlook_Backstage_Button_Exists = 1836,
        LMSOOutlook_Add_Signature_Find_In_Folder_By_Its_Path = UsingSignatures_CreateASignature,
        LMSOOutlook_View_Group_Conversation_Not_Applied = WorkingWithConversations_ShowAsConversations,
        LMSOOutlook_Calendar_View_Current_View = CalendarChangingViews_ChangeView,
        LMSOOutlook_Calendar_View_Go_To_Today = CalendarChangingViews_SelectDifferentDateToToday,
        LMSOOutlook_Calendar_View_Item_Datas_Match_Valid = UsingtheCalendarView_CreateAnAppointment,
        LMSOOutlook_Calendar_View_Item_Appointment_New_Message_Opened = UsingTheAppointmentWindow_CreateAnAppointment,
        GetCalendarTime = CustomizingtheCalendarOptions_StartTime,
        GetCalendarTimeZone = CustomizingtheCalendarOptions_TimeZones,
        GetCalendarNewTimeZone = CustomizingtheCalendarOptions_ReturntheOptions,
        GetCheckCalendarType = PrintingtheCalendar_PrintCalendar,
        ValidateContactCalendarAdded = UnderstandingCalendarGroups_AddCalendar,
        ContactGroupValidate = 1848,
        ContactGroupValidateCollapsed = 1849,
        DeleteValidateContactGroup = 1850,
        DeleteValidate = UnderstandingCalendarGroups_DeleteCalendar,
        CloseFolder = 1852,
        DeleteEmail = 1853,
        CheckCategory = OrganizingMessages_Applycategoriestomessages,
        CheckFolder = OrganizingMessages_CreateFolders,
        ChecknewBuildingMeeting = AutomatingMessageTasks_CreateAutoText,
        CheckHyperLink = AutomatingMessageTasks_CreateHyperlink,
        CheckRadioAction = AutomatingMessageTasks_UseAutoTextMessage,
        CheckFolderItems = UsingQuickSteps_StoredMessagesFolder,
        CheckOrderFolder = 1860,
        CheckEmailsInFolder = 1861,
        CheckExpMessage = 1862,
        ExpandPaneFavorites = 1863,
        ExistAppointmentLocation = UseCalendarView_EditAppointments,
        NewAppointmentStartEndDay = UseCalendarView_AppointmentsTwoOrMoreDays,
        RecurringSeriesApp = 1866,
        ChangeTimeEventApp = 1867,
        CreateAppoiment = 1868,
        ExistMeetingForm = 1869,
        ExistAttendees = SendingMeetingRequests_AddAttendesToMeeting,
        MarkAsCategorie = SendingMeetingRequests_AddCategoryToMeeting,
        DeletedAllItems = SendingMetting_DeleteMeeting,
        AddViewResource = WorkingWithTasks_ChangeTheView,
        AddCategoryAndText = WorkingWithTasks_CreateANewTask,
        CategoryWithKeyboardShor = WorkingWithTasks_CreateANewTaskWithShortcut,
        DeleteRespons = CustomizingTask_AssignATask,
        CompleteTask = CustomizeTask_MarkAdvance,
        AddReminderTask = 1878,
        ModifiedTaskDefault = CustomizeTask_CustomizingOptionsForTheTasks,
        ShowCompleteFolder = PrintingTask_PrintTask,
        NoteTextAndCategory = UsingNotes_CreateNote,
        NoteCategoryWithKeyboardShort = UsingNotes_CreateNoteWithShortcut,
        MailRecipientAndText = UsingNotes_SendNote,
        JournalEntryText = UsingJournal_CreateANewEntry,
        ShowImportantItem = UsingSearchFolders_CreateaNewSerachFolder,
        ExistSearchFolderCriteria = 1886,
        SearchHierarchy = 1887,
        SearchHierarchySecond = 1888,
        SearchHierarchyThird = 1889,
        ExistsAdvanceForm = 1890,
        ExistsAdvanceForm2 = 1891,
        RenameSearchFolder = 1892,
        AppearsCreateRulesForm = 1893,
        EnteredSavedPhrase = UsingRules_AddWordsToSpecificRule,
        ExistCategorySelect = UsingRules_AddCategoryToTheSpecificRule,
        RuleNameRules = UseRules_SetNameToTheRule,
        RunRulesForm = UseRules_RunRules,
        ExitsAutoRulesForm = CustomizeOptions_ChangeNumberOfTheViewItems,
        DisabledSearch = CustomizeOptions_SearchOptions,
        OfficeBackground = CustomizeOptions_ChangeBackground,
        GeneralEmptyItems = CustomizeOptions_DeleteFoldersItems,
        NewMailWithSubject = 1902,
        NewContactForm = 1903,
        NewAppointmentWithSubject = Benchmark_CreateAppointment,
        AppointmentReminder = 1905,
        ExistsStateryFontForm = Benchmark_CustomizeMessages,
        ModifiedColorSchemeFile = Benchmark_CustomizeOutlook,
        ExistMeetingBooking = 1908,
        NewMailItemCreate = 1909,
        QuickStepsOptOpen = Benchmark_QuickStep,
        NameNewContactGroup = Benchmark_ContacGroup,
        ExistExportedFile = Benchmark_SaveFiles,
        AutomaticRepliesForm = Benchmark_AutomaticReply,
        ImportedInbox = CreateOut_MessageInbox,
        ImportedDrafts = CreateOut_MessageDraft,
        ImportedSentItems = CreateOut_SentMessage,
        ImportedTasks = CreateOut_Tasks,
        ImportedNotes = CreateOut_Notes,
        ImportedCalendar = CreateOut_Appointemns,
        ImportedContacts = CreateOut_Contacts,
        ImportedCategories = CreateOut_CheckCategories,
        SharedFolderWeb = CreateOut_NewFolder,
        ThemeStationeryForm = Validate_Stationery,
        InsertSignatureInMessage = 1924,
        ExistsRecurrencePatternForm = Validate_TaskRecurence,
        ExistTentativeNewTime = 1926,
        ExistNoteItem = Validate_CreateNote,
        ExistFormAddReminder = 1928,
        ExitWindowPanelDwgEvent = Validate_ScheduleEvent,
        ShareCalendarForm = Validate_ShareCalendar,
        ArchiveOrExportFolder = Validate_ExportDataFile,
        CreateRuleMoveToFolder = 1932,
        /// <summary>
        /// The two that 002 names (as OutlookValidations) when it backs up Outlook's registry
        /// values before the exercise.
        /// </summary>
        AdvancedOptionsSchedulingEmailReminders = 1933,
        /// <summary>
        /// The last member has no trailing comma, which C# permits. Adding a member after it
        /// requires adding one first.
        /// </summary>
        AdvancedOptionsOtherCalendarWorkWeek = 1934
    }
}
