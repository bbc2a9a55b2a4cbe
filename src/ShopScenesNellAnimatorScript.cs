using UnityEngine;

public class ShopScenesNellAnimatorScript : ShopScenesAnimatorScript {

    /// <summary>
    /// Only "LookDown" gets an extra Play here; every other name such as "Move", "Duck" or "Shoot"
    /// is left to bam.
    /// </summary>
    public void PlayNellAction(string action)
    {
        bam(action);
        if (action == "LookDown")
        {
            body[0].Play("LookDown");
        }
    }
}
