using UnityEngine;
using XInputDotNetPure; // Required in C#

/// <summary>
/// 手柄震动
/// </summary>
public class GamePadVibrateScript : MonoBehaviour{

    PlayerIndex playerIndex;	// 1P
    GamePadState state;			// 登録したコントローラの取得用

    [SerializeField]
    float VibrateTime;// 震动持续时间
    void Start()
    {
        GamePad.SetVibration(playerIndex, 0f, 0f);// 关闭震动
    }

    void Update()
    {
        // Both motors rumble at full strength while time remains; Vibrate(0.5) rumbles for half a
        // second.
        if(VibrateTime > 0)
        {
            GamePad.SetVibration(playerIndex, 1, 1);
            VibrateTime -= 1 * Time.deltaTime;
        }
        else
        {
            GamePad.SetVibration(playerIndex, 0, 0);
        }
    }

    /// <summary>
    /// 震动
    /// </summary>
    /// <param name="time"></param>
    public void Vibrate(float time)
    {
        // Replaces the remaining time rather than adding to it.
        this.VibrateTime = time;
    }
}
