using UnityEngine;

public class ShopScenesNellAnimatorScript : ShopScenesAnimatorScript {

    /// <summary>
    /// Only "LookDown" gets an extra Play here; every other name such as "Move", "Duck" or "Shoot"
    /// is left to shopPlayerAnim.
    /// </summary>
    public void PlayNellAction(string action)
    {
        shopPlayerAnim(action);
        if (action == "LookDown")
        {
            body[0].Play("LookDown");
        }
    }
}
