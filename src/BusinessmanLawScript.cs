/*
 * Runs a character that turns to face Nell, buys items she carries into its trigger by spawning
 * bursts of coins, and plays idle, sale or hurt animations. Sales and hits set idleMoveTime. AI
 * counts that timer down, so the sale or hurt clip holds until the timer drops below zero and idle
 * resumes. Each sale also hides Nell's first four item buttons. In the scene at build index 4, the
 * cheese and pan sales also switch on achievement objects. Once isHitFly is set from elsewhere, AI
 * stops running and the character is launched and spun every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BusinessmanLawScript : MonoBehaviour
{
    [SerializeField]
    GameObject nellObject;
    [SerializeField]
    GameObject cubeBrokenSound;
    [SerializeField]
    GameObject coinGameObject;
    public bool isHitFly;
    [SerializeField]
    GameObject flySound;
    float idleMoveTime;
    [SerializeField]
    GameObject Achievement1_27;
    [SerializeField]
    GameObject Achievement1_29;

    void Start()
    {
        nellObject = GameObject.Find("Nell");
    }
    void Update()
    {
        // Flips horizontally to face Nell: standing to her right gives scale x 1, and standing at
        // or left of her gives -1.
        if (this.transform.position.x > nellObject.transform.position.x)
        {
            this.transform.localScale = new Vector3(1, 1, 1);
        }
        if (this.transform.position.x <= nellObject.transform.position.x)
        {
            this.transform.localScale = new Vector3(-1, 1, 1);
        }
        if (!isHitFly)
        {
            AI();
        }
        if (isHitFly)
        {
            // Velocity is overwritten every frame, so gravity never takes over; the body keeps
            // moving up and left while turning 50 degrees per frame.
            this.GetComponent<Rigidbody2D>().velocity = new Vector2(-10, 10);
            this.transform.Rotate(0, 0, 50);
            flySound.active = true;
        }
    }
    void AI()
    {
        // Seconds left before the idle animation may resume; a sale sets it to 1 and a hit sets it
        // to 0.2.
        idleMoveTime -= 1 * Time.deltaTime;
        if (idleMoveTime < 0 && nellObject.GetComponent<Nell_Script>().isLife)
        {
            this.GetComponent<Animator>().Play("businessmanIdle");
        }
        // Once Nell is no longer alive, this clip is played every frame whatever the timer holds.
        if (!nellObject.GetComponent<Nell_Script>().isLife)
        {
            this.GetComponent<Animator>().Play("businessmanIdle2");
        }
    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "Nell")
        {
            // Each item flag is checked on its own, so if several are set at once, every matching
            // payout runs in the same contact. Coin counts are 1 for the apple, 5 for the cheese,
            // 10 for the pan and 1 for the uno.
            if (collision.GetComponent<Nell_Script>().isGetApple)
            {
                Coin(1);
                collision.GetComponent<Nell_Script>().isGetApple = false;
                Ban();
            }
            if (collision.GetComponent<Nell_Script>().isGetCheese)
            {
                Coin(5);
                collision.GetComponent<Nell_Script>().isGetCheese = false;
                Ban();
                this.GetComponent<Animator>().Play("businessmanSale");
                idleMoveTime = 1;
                if (SceneManager.GetActiveScene().buildIndex == 4)
                {
                    Achievement1_27.active = true;
                }
            }
            if (collision.GetComponent<Nell_Script>().isGetPan)
            {
                Coin(10);
                collision.GetComponent<Nell_Script>().isGetPan = false;
                Ban();
                this.GetComponent<Animator>().Play("businessmanSale");
                idleMoveTime = 1;
                if (SceneManager.GetActiveScene().buildIndex == 4)
                {
                    Achievement1_29.active = true;
                }

            }
            if (collision.GetComponent<Nell_Script>().isGetUno)
            {
                Coin(1);
                collision.GetComponent<Nell_Script>().isGetUno = false;
                Ban();
            }
        }
        if (collision.name == "NellAttackZone" || collision.name == "DeadArea")
        {
            this.GetComponent<Animator>().Play("businessmanHurt");
            idleMoveTime = 0.2f;
        }

    }
    /// <summary>
    /// Spawns the sound prefab once at the world origin, then max coins at this position. The int
    /// overload of Random.Range excludes its upper bound, so sideways force runs from -200 to 199
    /// and upward force from 500 to 999.
    /// </summary>
    void Coin(int max)
    {
        Instantiate(cubeBrokenSound, new Vector3(0, 0, 0), Quaternion.identity);
        for (int i = 0; i < max; i++)
        {
            GameObject coin = Instantiate(coinGameObject, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), Quaternion.identity);
            coin.GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(-200, 200), Random.Range(500, 1000)));
        }
    }
    void Ban()
    {
        // Requires itemButton to hold at least four entries.
        nellObject.GetComponent<Nell_Script>().itemButton[0].active = false;
        nellObject.GetComponent<Nell_Script>().itemButton[1].active = false;
        nellObject.GetComponent<Nell_Script>().itemButton[2].active = false;
        nellObject.GetComponent<Nell_Script>().itemButton[3].active = false;
    }
}
