/// <summary>
/// Declares an empty plain class that is not a Unity component.
/// </summary>
public class Objective
{
}
