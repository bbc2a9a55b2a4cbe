/*
 * Tracks how much a mole has eaten and switches its fat state through MouseScript. Staying in
 * contact with "Food" counts bites, limited by a short cooldown, and each bite raises the eating
 * sound's pitch. Three or more bites set isFat. Touching "Diet" clears the count and fat state,
 * turns the mole to face its move direction, and hides its GroundGroup child.
 */
using UnityEngine;

public class MouseEatScript : MonoBehaviour
{
    public int count = 0;  //進餐連計數

    private MouseScript mouseScript;

    [SerializeField]
    private AudioSource audioSource;

    [SerializeField]
    private float eatCDTime;

    // Start is called before the first frame update
    void Start()
    {
        mouseScript = GetComponent<MouseScript>(); //綁定MouseScript的Script
    }

    // Update is called once per frame
    void Update()
    {
        // isFat is only ever set here and cleared in the Diet trigger, so count must be reset
        // there or the mole would turn fat again on the next frame.
        if(count >= 3) //三連計數增加
        {
            mouseScript.isFat = true;  //讓地鼠變胖
        }

        
        
        if(eatCDTime > 0)
        {
            // The cooldown counts down in seconds. A bite happens only once it reaches zero or
            // below.
            eatCDTime -= 1f * Time.deltaTime;
        }
    }

    void OnTriggerEnter2D(Collider2D collision) //碰觸到碰撞區域
    {
        if(collision.tag == "Diet")  //如果碰撞標籤設定為飲食
        {
            mouseScript.isFat = false;  //不是胖子
            count = 0;  //地鼠的計數為0

            // Facing is chosen from MouseScript's isLeftMove: moving left gives scale x = 1, and
            // moving right gives -1.
            if(transform.GetComponent<MouseScript>().isLeftMove == true)  //如果地鼠往左動
            {
                transform.localScale = new Vector3(1f, 1f, 1f);  //地鼠的面向改變
            }
            else
            {
                transform.localScale = new Vector3(-1f, 1f, 1f);  //地鼠的面向改變
            }

            transform.FindChild("GroundGroup").gameObject.active = false;
            Destroy(collision.gameObject); //碰撞到的飲食Destroy
        }
    }

    void OnTriggerStay2D(Collider2D collision) //碰觸到碰撞區域
    {
        // Food is checked in the Stay callback with a 0.05 s cooldown. A mole resting on several
        // food items eats them one at a time instead of all in one physics step.
        if(collision.tag == "Food" && eatCDTime <= 0) //要吃食物的話
        {
            count += 1; //進食連計數+1
            audioSource.Play(); //吃音效播放
            
            // Pitch is never reset here, so each bite keeps raising it. Five bites add 0.25.
            audioSource.pitch += 0.05f;
            eatCDTime = 0.05f;
            
            Destroy(collision.gameObject); //碰撞到的食物Destroy
        }
    }

}
