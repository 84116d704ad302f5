/// <summary>
/// Two control modes numbered 1 and 2, so the zero default matches neither.
/// </summary>
public enum ControlMode
{
    simple = 1,
    touch = 2
}
