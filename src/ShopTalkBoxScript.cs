/*
 * Runs the shopkeeper dialogue, typing the current message into UIText one character at a time and
 * buying the offered item when Yes is pressed. ShowItemOffer sets the item and resets the typing
 * state, and after that Update calls words and then talkAnim every frame. words picks the message
 * from three flags: an offer text while neither isBuyFinish nor isNoMoney is set, a thank-you
 * after a purchase, or a random refusal when coins are short. YesButton checks and spends the coin
 * preference, then sets one of these flags and clears the text so that the reply types out from
 * the start.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopTalkBoxScript : MonoBehaviour {
    [SerializeField]
    private int itemNumber;
    /// <summary>
    /// Countdown to the next typed character; words lowers it by 100 per second and sets it back to
    /// 1 after each character.
    /// </summary>
    [SerializeField]
    private float typeTime = 1;
    [SerializeField]
    private bool isTextShow;
    [SerializeField]
    private Text UIText;
    /// <summary>
    /// Index of the next character to type in the current message; reset to 0 when a message
    /// finishes or a new one starts.
    /// </summary>
    [SerializeField]
    private int count;
    [SerializeField]
    private Animator anim;
    [SerializeField]
    private bool isBuyFinish;
    [SerializeField]
    private bool isNoMoney;
    [SerializeField]
    private GameObject YesButtonObject;
    [SerializeField]
    private AudioSource yesButtonSound;
    [SerializeField]
    private AudioSource noButtonSound;
    [SerializeField]
    private AudioSource errorSound;
    /// <summary>
    /// Picks the refusal line: 1 and 2 select the first two texts, and any other value selects the
    /// third.
    /// </summary>
    int noMoneyReply;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

       
        words();
        talkAnim();
	}
    public void ShowItemOffer(int a)
    {
        // Clearing both result flags sends words back to the offer text for the new item, and
        // clearing UIText and count restarts typing from the first character.
        itemNumber = a;
        isTextShow = true;
        isNoMoney = false;
        isBuyFinish = false;
        count = 0;
        UIText.text = "";
        YesButtonObject.active = true;
    }
    private void talkAnim()
    {
        if(isTextShow)
        anim.Play("UILeo");
        else
        {
         anim.Play("UILeoIdle");
        }
    }
    private void words()
    {
        // typeTime is not reset while idle, so it keeps falling. At 60 fps one frame takes about
        // 0.0167 s, so 1 - 1.67 gives -0.67 and a character is typed on every frame; the rate is
        // therefore limited by the frame rate.
        typeTime -= 100*Time.deltaTime;
        if(isBuyFinish==false&&isNoMoney==false)
        {
            if (itemNumber == 1)
            {
                string oneItem = "";
                // Language 0 selects English, 1 Chinese and 2 Japanese. Any other value leaves the
                // string empty, so count 0 >= length 0 ends typing at once and nothing is shown.
                if (PlayerPrefs.GetInt("Language") == 0)
                {
                    oneItem = "The tail will get you 1up,do you want\nto buy? Only costs 25.";
                }
                if (PlayerPrefs.GetInt("Language") == 1)
                {
                    oneItem = "这尾巴能给你加条命,买不买?\n就卖25金币";
                }
                if (PlayerPrefs.GetInt("Language") == 2)
                {
                    oneItem = "尾が1個付いてきますよ。買っていきますか? 費用25 ";
                }
                // A character is typed only while isTextShow is true. Once the whole message is
                // typed, typing stops and count returns to 0. The next frames then neither type
                // nor re-enter the else branch, so the text stays as it is.
                if (count < oneItem.Length && isTextShow && typeTime <= 0)
                {
                    UIText.text += oneItem[count];
                    count++;
                    typeTime = 1;
                }
                else if (count >= oneItem.Length)
                {
                    isTextShow = false;
                    count = 0;
                }
            }
            if (itemNumber == 2)
            {
                string pak = "";
                if (PlayerPrefs.GetInt("Language") == 0)
                {
                    pak = "Tails in groups of 5, cost 100. We\nhave a discount. Do you like?";
                }
                if (PlayerPrefs.GetInt("Language") == 1)
                {
                    pak = "一组尾巴5只装,100金币,这已经是折后价了.你感兴趣吗?";
                }
                if (PlayerPrefs.GetInt("Language") == 2)
                {
                    pak = "多く買って一つのしっぽで5つのセットを入れます。100のお金はもう割引価格です。興味がありますか？";
                }
                if (count < pak.Length && isTextShow && typeTime <= 0)
                {
                    UIText.text += pak[count];
                    count++;
                    typeTime = 1;
                }
                else if (count >= pak.Length)
                {
                    isTextShow = false;
                    count = 0;
                }
            }
            if (itemNumber == 3)
            {
                // The Shield preference decides which text is shown: an offer while it is 0, and
                // otherwise a notice that a shield is already owned.
                if (PlayerPrefs.GetInt("Shield") == 0)
                {
                    string tetrae = "";
                    if (PlayerPrefs.GetInt("Language") == 0)
                    {
                        tetrae = "Special shield for the boss.Price 300,You can resist one damage\nDo you want it?";
                    }
                    if (PlayerPrefs.GetInt("Language") == 1)
                    {
                        tetrae = "对战Boss用的特殊护盾，价值300，可以抵挡一次伤害\n想要吗？";
                    }
                    if (PlayerPrefs.GetInt("Language") == 2)
                    {
                        tetrae = "対戦ボス用の特殊シールドは300価値があり、一回のダメージを防ぐことができます。\n欲しいですか？";
                    }
                    if (count < tetrae.Length && isTextShow && typeTime <= 0)
                    {
                        UIText.text += tetrae[count];
                        count++;
                        typeTime = 1;
                    }
                    else if (count >= tetrae.Length)
                    {
                        isTextShow = false;
                        count = 0;
                    }
                }
                else
                {
                    string retesa = "";
                    if (PlayerPrefs.GetInt("Language") == 0)
                    {
                        retesa = "You already have a shield. There's no need to buy any more.";
                    }
                    if (PlayerPrefs.GetInt("Language") == 1)
                    {
                        retesa = "你已经有护盾了，没必要再买了。";
                    }
                    if (PlayerPrefs.GetInt("Language") == 2)
                    {
                        retesa = "もう盾があります。買う必要がありません。";
                    }
                    if (count < retesa.Length && isTextShow && typeTime <= 0)
                    {
                        UIText.text += retesa[count];
                        count++;
                        typeTime = 1;
                    }
                    else if (count >= retesa.Length)
                    {
                        isTextShow = false;
                        count = 0;
                    }
                    // Runs on every frame that the notice is up, so Yes stays hidden and the
                    // shield cannot be bought twice.
                    YesButtonObject.active = false;
                }
            }
            // Item 6 is offered for free: YesButton only needs coin >= 0 and sets life to 99
            // without taking coins.
            if (itemNumber == 6)
            {
                string oneItem = "";
                if (PlayerPrefs.GetInt("Language") == 0)
                {
                    oneItem = "This is the only benefit of the beta version.Life is 99.\nYou don't have to worry about your life for a while.\nDo you want it? ";
                }
                if (PlayerPrefs.GetInt("Language") == 1)
                {
                    oneItem = "这是测试版本才有的福利，命数99。\n你可以暂时不用愁没命的事了。\n想要吗？";
                }
                if (PlayerPrefs.GetInt("Language") == 2)
                {
                    oneItem = "これはテストバージョンならではの福祉です。命数99。\nしばらくは命の心配をしなくてもいいです。\n欲しいですか？";
                }
                if (count < oneItem.Length && isTextShow && typeTime <= 0)
                {
                    UIText.text += oneItem[count];
                    count++;
                    typeTime = 1;
                }
                else if (count >= oneItem.Length)
                {
                    isTextShow = false;
                    count = 0;
                }
            }
        }
        // Set by YesButton after a successful purchase; the offer branch above is skipped because
        // isBuyFinish is now true.
        if(isBuyFinish)
        {
            string oneItem = "";
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                oneItem = "Thank you.";
            } 
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                oneItem = "多谢惠顾.";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                oneItem = "ありがとうございました ";
            }
            if (count < oneItem.Length && isTextShow && typeTime <= 0)
            {
                UIText.text += oneItem[count];
                count++;
                typeTime = 1;
            }
            else if (count >= oneItem.Length)
            {
                isTextShow = false;
                count = 0;
            }
        }
        // Set by YesButton when coins fall short of the price.
        if (isNoMoney)
        {
            string oneItem = "";
            if (noMoneyReply == 1)
            {
                if (PlayerPrefs.GetInt("Language") == 0)
                {
                    oneItem = "You don't have enough money, sorry.";
                }
                if (PlayerPrefs.GetInt("Language") == 1)
                {
                    oneItem = "你得多带点钱过来,抱歉.";
                }
                if (PlayerPrefs.GetInt("Language") == 2)
                {
                    oneItem = "もっとお金を持ってきてください。すみません。";
                }

            }
            else if (noMoneyReply == 2)
            {
                if (PlayerPrefs.GetInt("Language") == 0)
                {
                    oneItem = "You need more money, first.";
                }
                if (PlayerPrefs.GetInt("Language") == 1)
                {
                    oneItem = "首先你的钱得够啊.";
                }
                if (PlayerPrefs.GetInt("Language") == 2)
                {
                    oneItem = "まずお金が足りますね。";
                }
            }
            else
            {
                if (PlayerPrefs.GetInt("Language") == 0)
                {
                    oneItem = "We would not do business at a loss,\nyou know.";
                }
                if (PlayerPrefs.GetInt("Language") == 1)
                {
                    oneItem = "我可从来不做赔本买卖,懂吗.";
                }
                if (PlayerPrefs.GetInt("Language") == 2)
                {
                    oneItem = "損な商売はしたことがありません。分かりますか.";
                }
            }
            if (count < oneItem.Length && isTextShow && typeTime <= 0)
            {
                UIText.text += oneItem[count];
                count++;
                typeTime = 1;
            }
            else if (count >= oneItem.Length)
            {
                isTextShow = false;
                count = 0;
            }
        }
    }
    /// <summary>
    /// Each branch compares the coin preference with the price (25, 100, 300 or 0), then either
    /// pays and grants the item or sets the refusal state. Hiding Yes in both cases blocks repeat
    /// clicks until ShowItemOffer shows it again. An unknown itemNumber does nothing.
    /// </summary>
    public void YesButton()
    {
        if (itemNumber == 1)
        {
            if (PlayerPrefs.GetInt("coin") >= 25)
            {
                // For example, 40 coins and 3 lives become 15 coins and 4 lives.
                PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") - 25);
                PlayerPrefs.SetInt("life", PlayerPrefs.GetInt("life") + 1);
                UIText.text = "";
                count = 0;
                isBuyFinish = true;
                isTextShow = true;
                YesButtonObject.active = false;
                yesButtonSound.Play();
            }
            else
            {
                count = 0;
                UIText.text = "";
                isNoMoney = true;
                isTextShow = true;
                YesButtonObject.active = false;
                // The integer Range excludes its maximum, so it returns 0 to 3; 0 and 3 both pick
                // the third line, which therefore comes up half of the time.
                noMoneyReply = Random.Range(0, 4);
                errorSound.Play();
            }
        }
        if(itemNumber == 2)
        {
            if (PlayerPrefs.GetInt("coin") >= 100)
            {
                PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") - 100);
                PlayerPrefs.SetInt("life", PlayerPrefs.GetInt("life") + 5);
                UIText.text = "";
                count = 0;
                isBuyFinish = true;
                isTextShow = true;
                YesButtonObject.active = false;
                yesButtonSound.Play();
            }
            else
            {
                count = 0;
                UIText.text = "";
                isNoMoney = true;
                isTextShow = true;
                YesButtonObject.active = false;
                noMoneyReply = Random.Range(0, 4);
                errorSound.Play();
            }
        }
        if(itemNumber ==3)
        {
            if (PlayerPrefs.GetInt("coin") >= 300)
            {
                PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") - 300);
                // Shield is set to 1 rather than increased, and the offer for item 3 checks this
                // value to refuse a second sale.
                PlayerPrefs.SetInt("Shield", 1);
                UIText.text = "";
                count = 0;
                isBuyFinish = true;
                isTextShow = true;
                YesButtonObject.active = false;
                yesButtonSound.Play();
            }
            else
            {
                count = 0;
                UIText.text = "";
                isNoMoney = true;
                isTextShow = true;
                YesButtonObject.active = false;
                noMoneyReply = Random.Range(0, 4);
                errorSound.Play();
            }
        }
        if (itemNumber == 6)
        {
            if (PlayerPrefs.GetInt("coin") >= 0)
            {
                PlayerPrefs.SetInt("life", 99);
                UIText.text = "";
                count = 0;
                isBuyFinish = true;
                isTextShow = true;
                YesButtonObject.active = false;
                yesButtonSound.Play();
            }
            else
            {
                count = 0;
                UIText.text = "";
                isNoMoney = true;
                isTextShow = true;
                YesButtonObject.active = false;
                noMoneyReply = Random.Range(0, 4);
                errorSound.Play();
            }
        }
    }
    public void NoButton()
    {
        // Deactivating this object also stops its Update, so typing and talkAnim halt until it is
        // activated again.
        this.gameObject.active = false;
        anim.Play("UILeoIdle");
        noButtonSound.Play();
    }
}
