public enum PS2DDirection
{
    Up,
    Right,
    Down,
    Left
}
