/// <summary>
/// Lists the screens by name, numbered implicitly from zero in declaration order, so IntroScreen is
/// 0 and the final None member is 19; inserting or reordering members shifts these numbers.
/// </summary>
public enum ScreensEnum
{
    IntroScreen,
    ModeSelectionScreen,
    TournamentSelectionScreen,
    NetPracticeScreen,
    CareerScreen,
    ImpressSelectorsScreen,
    PracticeScreen,
    PreMatchSelectionScreen,
    PlayerSelectionScreen,
    OpponentSelectionScreen,
    MatchScreen,
    WinScreen,
    LoseScreen,
    Tournament1MatchUpScreen,
    Tournament2MatchUpScreen,
    SettingsScreen,
    BookieScreen,
    ProfileScreen,
    ShopScreen,
    None
}
