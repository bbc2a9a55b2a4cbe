/// <summary>
/// Declares no named values; only its default, zero, and casts exist.
/// </summary>
public enum PS2DDirection
{
}
