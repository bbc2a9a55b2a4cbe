using UnityEngine;

/// <summary>
/// Pickup on the "coin" child of each coin. Nell's touch adds one to the saved "coin" count and
/// hides the coin, which also stops it counting again; ChangeLayerToOne shows a reused pooled coin
/// again so it can be collected.
/// </summary>
public class CoinScript : MonoBehaviour
{
    public void ChangeLayerToOne()
    {
        gameObject.SetActive(true);
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "Nell")
        {
            PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") + 1);
            gameObject.SetActive(false);
        }
    }
}
