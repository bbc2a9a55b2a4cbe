public enum PS2DPointType
{
    None,
    Sharp,
    Rounded
}
