/*
 * Drops a rocket straight down under physics and blows it up on contact, in one of two modes
 * chosen by modeNumber. SetRocket places it and gives it a downward velocity and gravity. In mode
 * 1, the first trigger entry freezes the body, plays the boom once and hides the bang again after
 * 1 s. In mode 2, contact shows the bang and, once the rocket is at y -3 or below, clears a block
 * of cells on the touched tilemap and moves the rocket far away. Camera shake comes from both
 * trigger handlers, gamepad vibration only from entry.
 */
using System.Collections.Generic;
using UnityEngine;

public class RocketSmasherVerticalScript : MonoBehaviour
{
    /// <summary>
    /// Value 1 means stop and explode on entering a trigger; value 2 means explode and clear tiles
    /// while overlapping. Any other value only shakes and vibrates.
    /// </summary>
    [SerializeField] private int modeNumber = 1;
    [SerializeField] private GameObject bang;
    [SerializeField] private GameObject anim;
    [SerializeField] private AudioSource audioRocket;
    [SerializeField] private bool isMove;
    [SerializeField] private AudioSource boomSound;
    [SerializeField] private BoxCollider2D boxCollider2D;
    /// <summary>
    /// Lets mode 1 play boomSound once per launch. The first hit clears it and DestroyNow sets it
    /// again.
    /// </summary>
    [SerializeField] private bool isCanPlaySound = true;
    private Rigidbody2D rb2D;
    [SerializeField] private GameObject explosionEffect;
    GamePadVibrateScript GPV;
    void Start()
    {
        rb2D = GetComponent<Rigidbody2D>();
        GPV = GameObject.Find("GamePadVibrate").GetComponent<GamePadVibrateScript>();
    }

    void Update()
    {

    }
/// <summary>
/// Runs on every physics step while overlapping a trigger. In mode 2 the shake, bang and boom
/// therefore restart each step until the rocket is moved away below.
/// </summary>
private void OnTriggerStay2D(Collider2D collision) {
     GameObject.Find("Main Camera").GetComponent<CameraShakeCheck>().shakeTime = 0.2f;

    if (modeNumber == 2) {
        bang.gameObject.SetActive(true);
        boomSound.Play();
        print(collision.name);

        // Tiles are cleared only when the rocket is at y <= -3. Each cell has its own try, so a
        // missing TilemapScript or a failing CellTileDestroyAll skips only that cell.
        if (transform.position.y <= -3){
        // The effect is switched off before it is moved, so enabling it again restarts it at the
        // new spot. Unparenting keeps it there after the rocket is moved away.
        explosionEffect.SetActive(false);
        explosionEffect.transform.position = transform.position;
        explosionEffect.transform.parent = null;
        explosionEffect.SetActive(true);


        try{
            // Cells come from (int) casts, which truncate toward zero. At (-1.7, -3.2) the centre
            // cell is (-1,-3), not (-2,-4). The pattern covers rows y+1 to y-3 at x-2 to x+2 and
            // row y-4 at x-1 to x+1, 28 cells in all.
            collision.GetComponent<TilemapScript>().CellTileDestroyAll(new Vector3Int((int)transform.position.x, (int)transform.position.y + 1, (int)transform.position.z));
        }
        catch{}
        try{
            collision.GetComponent<TilemapScript>().CellTileDestroyAll(new Vector3Int((int)transform.position.x + 1, (int)transform.position.y + 1, (int)transform.position.z));
        }
        catch{}
        try{
            collision.GetComponent<TilemapScript>().CellTileDestroyAll(new Vector3Int((int)transform.position.x + 2, (int)transform.position.y + 1, (int)transform.position.z));
        }
        catch{}
        try{
            collision.GetComponent<TilemapScript>().CellTileDestroyAll(new Vector3Int((int)transform.position.x - 1, (int)transform.position.y + 1, (int)transform.position.z));
        }
        catch{}
        try{
            collision.GetComponent<TilemapScript>().CellTileDestroyAll(new Vector3Int((int)transform.position.x - 2, (int)transform.position.y + 1, (int)transform.position.z));
        }
        catch{}

        try{
            collision.GetComponent<TilemapScript>().CellTileDestroyAll(new Vector3Int((int)transform.position.x, (int)transform.position.y, (int)transform.position.z));
        }
        catch{}
        try{
            collision.GetComponent<TilemapScript>().CellTileDestroyAll(new Vector3Int((int)transform.position.x + 1, (int)transform.position.y, (int)transform.position.z));
        }
        catch{}
        try{
            collision.GetComponent<TilemapScript>().CellTileDestroyAll(new Vector3Int((int)transform.position.x + 2, (int)transform.position.y, (int)transform.position.z));
        }
        catch{}
        try{
            collision.GetComponent<TilemapScript>().CellTileDestroyAll(new Vector3Int((int)transform.position.x - 1, (int)transform.position.y, (int)transform.position.z));
        }
        catch{}
        try{
            collision.GetComponent<TilemapScript>().CellTileDestroyAll(new Vector3Int((int)transform.position.x - 2, (int)transform.position.y, (int)transform.position.z));
        }
        catch{}

        try{
            collision.GetComponent<TilemapScript>().CellTileDestroyAll(new Vector3Int((int)transform.position.x, (int)transform.position.y - 1, (int)transform.position.z));
        }
        catch{}
        try{
            collision.GetComponent<TilemapScript>().CellTileDestroyAll(new Vector3Int((int)transform.position.x + 1, (int)transform.position.y - 1, (int)transform.position.z));
        }
        catch{}
        try{
            collision.GetComponent<TilemapScript>().CellTileDestroyAll(new Vector3Int((int)transform.position.x + 2, (int)transform.position.y - 1, (int)transform.position.z));
        }
        catch{}
        try{
            collision.GetComponent<TilemapScript>().CellTileDestroyAll(new Vector3Int((int)transform.position.x - 1, (int)transform.position.y - 1, (int)transform.position.z));
        }
        catch{}
        try{
            collision.GetComponent<TilemapScript>().CellTileDestroyAll(new Vector3Int((int)transform.position.x - 2, (int)transform.position.y - 1, (int)transform.position.z));
        }
        catch{}

        try{
            collision.GetComponent<TilemapScript>().CellTileDestroyAll(new Vector3Int((int)transform.position.x, (int)transform.position.y - 2, (int)transform.position.z));
        }
        catch{}
        try{
            collision.GetComponent<TilemapScript>().CellTileDestroyAll(new Vector3Int((int)transform.position.x + 1, (int)transform.position.y - 2, (int)transform.position.z));
        }
        catch{}
        try{
            collision.GetComponent<TilemapScript>().CellTileDestroyAll(new Vector3Int((int)transform.position.x + 2, (int)transform.position.y - 2, (int)transform.position.z));
        }
        catch{}
        try{
            collision.GetComponent<TilemapScript>().CellTileDestroyAll(new Vector3Int((int)transform.position.x - 1, (int)transform.position.y - 2, (int)transform.position.z));
        }
        catch{}
        try{
            collision.GetComponent<TilemapScript>().CellTileDestroyAll(new Vector3Int((int)transform.position.x - 2, (int)transform.position.y - 2, (int)transform.position.z));
        }
        catch{}

        try{
            collision.GetComponent<TilemapScript>().CellTileDestroyAll(new Vector3Int((int)transform.position.x, (int)transform.position.y - 3, (int)transform.position.z));
        }
        catch{}
        try{
            collision.GetComponent<TilemapScript>().CellTileDestroyAll(new Vector3Int((int)transform.position.x + 1, (int)transform.position.y - 3, (int)transform.position.z));
        }
        catch{}
        try{
            collision.GetComponent<TilemapScript>().CellTileDestroyAll(new Vector3Int((int)transform.position.x - 1, (int)transform.position.y - 3, (int)transform.position.z));
        }
        catch{}
        try{
            collision.GetComponent<TilemapScript>().CellTileDestroyAll(new Vector3Int((int)transform.position.x + 2, (int)transform.position.y - 3, (int)transform.position.z));
        }
        catch{}
        try{
            collision.GetComponent<TilemapScript>().CellTileDestroyAll(new Vector3Int((int)transform.position.x - 2, (int)transform.position.y - 3, (int)transform.position.z));
        }
        catch{}
     
        try{
            collision.GetComponent<TilemapScript>().CellTileDestroyAll(new Vector3Int((int)transform.position.x, (int)transform.position.y - 4, (int)transform.position.z));
        }
        catch{}
        try{
            collision.GetComponent<TilemapScript>().CellTileDestroyAll(new Vector3Int((int)transform.position.x + 1, (int)transform.position.y - 4, (int)transform.position.z));
        }
        catch{}
        try{
            collision.GetComponent<TilemapScript>().CellTileDestroyAll(new Vector3Int((int)transform.position.x - 1, (int)transform.position.y - 4, (int)transform.position.z));
        }
        catch{}
        // Moves the rocket to y 100, above the y -3 gate, so later stay calls clear nothing more.
        transform.position = new Vector3(-100,100,0);
        }
    }
}

    /// <summary>
    /// Runs once per entry. Shake and vibration fire here in every mode.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {

      
        GameObject.Find("Main Camera").GetComponent<CameraShakeCheck>().shakeTime = 0.2f;
        if (modeNumber == 1)
        {

            anim.SetActive(false);
            // Zeroing velocity and gravity holds the rocket where it hit.
            rb2D.velocity=new Vector2(0 ,0);
            rb2D.gravityScale=0;
            isMove = false;
            // Disabling the collider stops further trigger calls for this launch until SetRocket
            // enables it again.
            boxCollider2D.enabled = false;
            // DestroyNow hides the bang after 1 s and rearms the sound.
            Invoke(nameof(DestroyNow), 1f);
            bang.gameObject.SetActive(true);


            if (isCanPlaySound) { boomSound.Play(); isCanPlaySound = false; }

        }

        GPV.Vibrate(0.1f);
    }
    /// <summary>
    /// Only hides the bang; the rocket stays where it stopped until SetRocket moves it.
    /// </summary>
    void DestroyNow()
    {
        bang.gameObject.SetActive(false);
        rb2D.gravityScale=0;
        isCanPlaySound = true;
    }
    public void SetRocket(Vector3 pos)
    {
        // Fetched again so SetRocket works even if it is called before Start has run.
        rb2D = GetComponent<Rigidbody2D>();
        rb2D.velocity = new Vector2(0, 0);
        isMove = true;
        anim.SetActive(true);
        transform.position = pos;
        audioRocket.Play();
        boxCollider2D.enabled = true;
        if(isMove && anim.active) {
        // Launches downward at 50 units per second, with gravity scale 2 adding to it. This is the
        // only place gravity is turned on; both the hit and DestroyNow set it back to 0.
        rb2D.velocity=new Vector2(0 ,-50);
        rb2D.gravityScale=2;
        }
    }
}
