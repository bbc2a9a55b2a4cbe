using UnityEngine;

public class ShopScenesLeoAnimatorScript : ShopScenesAnimatorScript {

    /// <summary>
    /// Plays a named expression on the first body animator; names not listed here are still passed
    /// to shopPlayerAnim, so the call is safe for any string.
    /// </summary>
    public void PlayLeoAction(string action)
    {
        // shopPlayerAnim runs for every action, including the expression names handled below,
        // and runs before any of them.
        shopPlayerAnim(action);
        if (action == "Seye")
        {
            body[0].Play("Seye");
        }
        if (action == "Beye")
        {
            body[0].Play("Beye");
        }
        if (action == "Offended")
        {
            body[0].Play("Offended");
        }
        if (action == "Speechless")
        {
            body[0].Play("Speechless");
        }
        if (action == "Pokerface")
        {
            body[0].Play("Pokerface");
        }
        if (action == "Mockery")
        {
            body[0].Play("Mockery");
        }
        if (action == "Sumg")
        {
            body[0].Play("Sumg");
        }
        if (action == "Sus")
        {
            body[0].Play("Sus");
        }
        if (action == "SUStalk")
        {
            body[0].Play("SUStalk");
        }
        if (action == "Talkoffended")
        {
            body[0].Play("Talkoffended");
        }
        if (action == "Thinking")
        {
            body[0].Play("Thinking");
        }
       
    }
}
