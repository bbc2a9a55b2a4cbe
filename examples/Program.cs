// The start: does Unity's part for a player who opens the game at the main menu (scene 1).
public static class Start
{
    public static int Main() { return Run(true); }

    public static int Run(bool print)
    {
        return 0;
    }
}
