/*
 * Scripts a big cloud's entry. Start grows fatCloud to full scale over one second and queues timed
 * iTween moves, sounds and CloudStart, with every delay measured from the same moment. The cloud
 * moves to x 153, y -3 between 1 and 2 seconds, bounces between y -3 and higher points from 2 to
 * 2.8 seconds, then slides left toward x 136. The sounds at 2 and 2.35 seconds line up with
 * landings, and the attack sound plays at 2.75. Once the cloud passes x 136.6 on its way left,
 * Update launches six block pieces and throws the cloud up and to the right.
 */
using System.Collections;
using UnityEngine;

public class CloudBig1_2Script : MonoBehaviour
{
    public bool isStart;
    [SerializeField]
    GameObject CloudPar;
    bool isStartDrop;
    [SerializeField]
    GameObject[] block1_pieces;
    [SerializeField]
    GameObject fatCloud;
    [SerializeField]
    AudioSource onGroundSource;
    [SerializeField]
    AudioSource attackSource;

    void PlaySound()
    {
        onGroundSource.Play();
    }

    void AttackSound()
    {
        attackSource.Play();
    }

    void Start()
    {
        fatCloud.active = true;

        Hashtable fatAni1 = new Hashtable();
        fatAni1.Add("x", 1);
        fatAni1.Add("y", 1);
        fatAni1.Add("z", 0);
        fatAni1.Add("time", 1);
        fatAni1.Add("easeType", iTween.EaseType.easeOutCubic);
        iTween.ScaleTo(fatCloud, fatAni1);
        Invoke("PlaySound", 2);
        Invoke("PlaySound", 2.35f);
        Invoke("AttackSound", 2.75f);
        // At one second isStart becomes true, the same moment the first move begins.
        Invoke("CloudStart", 1f);

        Hashtable catAni2 = new Hashtable();
        catAni2.Add("x", 153);
        catAni2.Add("y", -3);
        catAni2.Add("z", 0);
        catAni2.Add("time", 1);
        catAni2.Add("delay", 1);
        catAni2.Add("easeType", iTween.EaseType.easeInQuad);
        iTween.MoveTo(this.gameObject, catAni2);

        Hashtable catAni3 = new Hashtable();
        catAni3.Add("x", 153);
        catAni3.Add("y", -1f);
        catAni3.Add("z", 0);
        catAni3.Add("time", 0.2f);
        catAni3.Add("delay", 2f);
        catAni3.Add("easeType", iTween.EaseType.easeOutCubic);
        iTween.MoveTo(this.gameObject, catAni3);

        // catAni3 to catAni6 alternate upward and downward moves of 0.2 seconds each, starting
        // every 0.2 seconds from 2 seconds. They ease out on the way up and ease in on the way
        // down.
        Hashtable catAni4 = new Hashtable();
        catAni4.Add("x", 153);
        catAni4.Add("y", -3);
        catAni4.Add("z", 0);
        catAni4.Add("time", 0.2f);
        catAni4.Add("delay", 2.2f);
        catAni4.Add("easeType", iTween.EaseType.easeInQuad);
        iTween.MoveTo(this.gameObject, catAni4);

        Hashtable catAni5 = new Hashtable();
        catAni5.Add("x", 153);
        catAni5.Add("y", -2f);
        catAni5.Add("z", 0);
        catAni5.Add("time", 0.2f);
        catAni5.Add("delay", 2.4f);
        catAni5.Add("easeType", iTween.EaseType.easeOutCubic);
        iTween.MoveTo(this.gameObject, catAni5);

        Hashtable catAni6 = new Hashtable();
        catAni6.Add("x", 153);
        catAni6.Add("y", -3);
        catAni6.Add("z", 0);
        catAni6.Add("time", 0.2f);
        catAni6.Add("delay", 2.6f);
        catAni6.Add("easeType", iTween.EaseType.easeInQuad);
        iTween.MoveTo(this.gameObject, catAni6);

        Hashtable catAni7 = new Hashtable();
        catAni7.Add("x", 136);
        catAni7.Add("y", -3);
        catAni7.Add("z", 0);
        catAni7.Add("time", 0.5);
        catAni7.Add("delay", 2.8f);
        catAni7.Add("easeType", iTween.EaseType.easeInQuad);
        iTween.MoveTo(this.gameObject, catAni7);
    }

    void Update()
    {
        if (isStart)
        {
            // CloudPar is hidden in the same block, so piece 6 is switched on only on the first
            // isStart frame, while CloudPar is still active.
            if (CloudPar.active == true)
            {
                block1_pieces[6].active = true;
            }
            CloudPar.active = false;
            fatCloud.active = false;
            GetComponent<Animator>().Play("BigCloudRoll");
            GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
        }
        // Fires once, guarded by isStartDrop, when the leftward slide passes x 136.6. Pieces 0 to
        // 5 get a rightward velocity of 20, and the cloud gets gravity 4 with a throw of 15 right
        // and 24 up. block1_pieces needs at least seven entries.
        if (!isStartDrop && this.transform.position.x <= 136.6f)
        {
            block1_pieces[0].active = true;
            block1_pieces[0].GetComponent<Rigidbody2D>().velocity = new Vector2(20, 0);
            block1_pieces[1].active = true;
            block1_pieces[1].GetComponent<Rigidbody2D>().velocity = new Vector2(20, 0);
            block1_pieces[2].active = true;
            block1_pieces[2].GetComponent<Rigidbody2D>().velocity = new Vector2(20, 0);
            block1_pieces[3].active = true;
            block1_pieces[3].GetComponent<Rigidbody2D>().velocity = new Vector2(20, 0);
            block1_pieces[4].active = true;
            block1_pieces[4].GetComponent<Rigidbody2D>().velocity = new Vector2(20, 0);
            block1_pieces[5].active = true;
            block1_pieces[5].GetComponent<Rigidbody2D>().velocity = new Vector2(20, 0);
            isStartDrop = true;
            GetComponent<Rigidbody2D>().gravityScale = 4;
            GetComponent<Rigidbody2D>().velocity = new Vector2(15, 24);
        }
    }
    void CloudStart()
    {
        isStart = true;
    }
}
