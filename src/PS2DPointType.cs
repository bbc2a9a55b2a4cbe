/// <summary>
/// Has no members either, so a field of it defaults to zero.
/// </summary>
public enum PS2DPointType
{
}
