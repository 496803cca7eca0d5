/// <summary>
/// Holds the tag strings that exit trigger objects carry in GameObject.tag.
/// </summary>
public static class TagHelper
{
    public const string EXIT = "Exit";
    public const string EXIT_GOROL = "ExitGorol";
}
