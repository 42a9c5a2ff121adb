/// <summary>
/// The tutorial flags the game reads. Outside a tutorial pass they keep these values; the sequence
/// that would change them is not part of this source.
/// </summary>
public static class TutorialManager
{
    public static bool isIntroTutorial = false;
    public static bool isFirstTutorial = false;
    public static bool isSecondTutorial = false;
    public static bool isRankingTutorial = false;
    public static bool isTutorialOver = true;
}
