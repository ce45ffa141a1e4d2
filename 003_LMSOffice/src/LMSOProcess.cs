using System.Xml.Serialization;


namespace LMSOEnums
{
  /// <summary>
  /// Values start at 1, so zero matches no action.
  /// </summary>
  public enum ActionTypeProtocol : int
  {
    BeginDiagnosticExam = 0x1,
    BeginQuizzes = 0x2,
    BeginIntegratorExercise = 0x3,
    BeginPracticeExercises = 0x4,
    BeginCreativeExercise = 0x5,
    BeginFinalExam = 0x6,
    OpenConfig = 0x7,
    // The commands that the app is started with (lmso://<command>/...) and the ones the
    // application classes test for.
    Assess,
    Continue,
    Donation,
    DownloadResourceAndOpenApplication,
    ExamAssessment,
    ExamCreative,
    ExamPractice,
    ExamStart,
    ExamValidate,
    Play,
    Review,
    ReviewQuestion,
    SendResultsAndCloseOfficeApplication,
    ShowCompatibility,
    ShowSettings,
    Web,
    excReadOnly,
    Create,
    Test,
    END,
    // The creative exercise's one flow, read under these names where the app shows the drop
    // panel (App) and where it grades the dropped file (WinExercises).
    EbookLP = Assess,
    SendResultsAndAssessExercise = Assess,
  }

  /// <summary>
  /// Starts at 1, so default(BitnessType) is not a member.
  /// </summary>
  public enum BitnessType : byte
  {
    x86 = 0x1,
    x64 = 0x2,
    X86 = x86,
    X64 = x64,
  }

  /// <summary>
  /// Values follow the Win32 GetBinaryType SCS_* constants and must not be renumbered; declaration
  /// order differs from value order.
  /// </summary>
  public enum BinaryType : uint
  {
    SCS_32BIT_BINARY = 0,  // A 32-bit Windows-based application
    SCS_64BIT_BINARY = 6,  // A 64-bit Windows-based application.
    SCS_DOS_BINARY = 1,    // An MS-DOS – based application
    SCS_OS216_BINARY = 5,  // A 16-bit OS/2-based application
    SCS_PIF_BINARY = 3,    // A PIF file that executes an MS-DOS – based application
    SCS_POSIX_BINARY = 4,  // A POSIX – based application
    SCS_WOW_BINARY = 2    // A 16-bit Windows-based application
  }

  /// <summary>
  /// Starts at 1, so a default of zero is not a valid layout.
  /// </summary>
  public enum InstructionPanePositionMode : byte
  {
    Horizontal = 0x1,
    Vertical = 0x2,
    // The names the app (Top, Right) and LMSOSysTools (OnBottomSide, OnRightSide) use. In Top mode
    // the pane lies across the bottom of the screen.
    Top = Horizontal,
    OnBottomSide = Horizontal,
    Right = Vertical,
    OnRightSide = Vertical,
  }

}
