// Stand-in for XInputDotNetPure's GamePad, GamePadState and PlayerIndex (plain device stand-in, not the vendor's code).
namespace XInputDotNetPure
{
    public enum PlayerIndex
    {
        One,
        Two,
        Three,
        Four
    }

    public struct GamePadState
    {
    }

    /// <summary>There is no pad: SetVibration keeps the last motor levels for a test to read.</summary>
    public static class GamePad
    {
        public static PlayerIndex LastPlayerIndex { get; private set; }
        public static float LeftMotor { get; private set; }
        public static float RightMotor { get; private set; }

        static GamePad()
        {
            UnityEngine.Engine.Resetting += () => { LastPlayerIndex = PlayerIndex.One; LeftMotor = 0f; RightMotor = 0f; };
        }

        public static void SetVibration(PlayerIndex playerIndex, float leftMotor, float rightMotor)
        {
            LastPlayerIndex = playerIndex;
            LeftMotor = leftMotor;
            RightMotor = rightMotor;
        }
    }
}
