using Com.LuisPedroFonseca.ProCamera2D;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

// 스테이지1-3이 시작할 때 스테이지에 필요한 객체들과 변수들을 초기화 해주는 스크립트입니다.
public class StageSystemScript1_3 : MonoBehaviour
{
    public bool isClear; // 이 스테이지에서 클리어하는 조건을 달성하면 true가 됩니다.
    public Rigidbody2D playerRigidbody2D; // 플레이어의 리지드바디 입니다.
    [SerializeField]
    AudioSource audioSourceBGM; // 스테이지의 BGM 오디오 소스 입니다.
    [SerializeField]
    AudioSource audioSourceBGM2; // 스테이지 클리어 BGM 오디오 소스 입니다.
    [SerializeField]
    GameObject clearSound; // 스테이지를 클리어할 때 발생하는 사운드가 있는 오브젝트를 찾기 위한 변수입니다.
    [SerializeField]
    Nell_Script nell_Script; // 플레이어에 관련된 함수나 조건을 찾기 위해 가지고 옵니다. ex) 플레이어의 상태를 스테이지 클리어용으로 바꾸기 위해서 사용합니다.
    [SerializeField]
    ProCamera2D proCamera2D; // 카메라에 대한 설정을 변경하기 위해 가지고 옵니다. 코드로 변경할 수 없는 부분은 컨트롤러 인스펙터 창에서 할 수 있도록 개발해두었습니다.
    [SerializeField]
    ProCamera2DCinematics Cinematics; // 시네마틱 오브젝트가 실행중이라면 정지 시킬 수 있도록 가지고 옵니다.
    [SerializeField]
    GameObject cameraTransform; // 카메라의 트랜스폼을 참조하기 위해서 가지고 옵니다. 카메라가 이 스테이지에서 이동하기 때문에 뷰에서 에임을 그려야할 때 이 트랜스폼을 기준으로 그립니다.
    [SerializeField]
    bool isPlayerMove; // 클리어 시네마틱이 끝난 후 플레이어가 움직이는가에 대한 변수입니다.
    bool isCamera;
    [SerializeField]
    CameraFollow cameraFollow; // 카메라 팔로우 스크립트입니다. 스테이지 클리어 시 카메라의 이동 범위를 변경하기 위해 가지고 옵니다.
    [SerializeField]
    GameObject rocketButton; // 카메라가 이동하는 부분에서 유저가 로켓을 발사할 수 있도록 표시되는 버튼입니다.
    [SerializeField]
    GameObject rocketObj; // 로켓 오브젝트 프리팹 입니다. 로켓 발사 시 사용하기 위해 가지고 옵니다.
    [SerializeField]
    GameObject cameraObj; // 카메라 오브젝트 입니다. ex) 로켓을 카메라 위치를 기준으로 발사하고 싶을 때 사용합니다.
    [SerializeField]
    GameObject[] mouseGroup; // 스테이지1-3에 밥흘림 적을 배치하기 위해서 가지고 옵니다.
    [SerializeField]
    GameObject[] rocket;
    [SerializeField]
    GameObject[] fireRocket;
    [SerializeField]
    GameObject fireRocketObj; // 발사하는 로켓의 불꽃을 관리하는 변수입니다.
    [SerializeField]
    GameObject rocketGroup; // 생성한 로켓들을 담아두는 부모 오브젝트입니다.
    [SerializeField]
    int rocketGroupNumber; // 로켓을 발사하기 위해서 로켓 그룹을 for문으로 돌면서 로켓을 발사하기 위해서 로켓 번호를 참조합니다.
    [SerializeField]
    int fireRocketGroupNumber; // 로켓 발사 시 불꽃을 튀기기 위해서 불꽃 로켓을 참조합니다.
    [SerializeField]
    bool isFire; // 로켓 발사가 가능한지에 대한 변수입니다.
    [SerializeField]
    GameObject[] aimGroup; // 로켓의 조준점 그룹 입니다. 조준점에 도달하면 로켓이 발사됩니다.
    float fireTime; // 로켓 발사 시간을 참조하기 위한 변수입니다. 과도한 로켓 발사를 제한을 걸기 위해서 시간을 제한합니다.
    [SerializeField]
    GameObject trapGroup; // 함정 발동을 할 때 비활성화하는 오브젝트 그룹 입니다.
    bool isClearScene1; // 첫번째 시네마틱이 종료된 후 다시 UI를 활성화 해주기위해서 조건에 이용하는 변수입니다.
    public StageClearTextScript[] stageClearText; // 스테이지 클리어 텍스트의 상태를 활성화 하기 위해서 가지고 옵니다.
    [SerializeField]
    FadeInOutScript fade; // 페이드 정보를 관리하는 스크립트입니다.
    bool isTextShowOne;
    bool isFadeIn; //페이드 조건을 확인하기 위해 가지고 옵니다.
    bool isAudioDown; // 스테이지의 BGM 소리를 줄이기 위한 조건입니다.
    [SerializeField]
    Image image; // 로켓 발사 시 조준되는 UI의 조준선의 상태를 관리하기 위해 가지고 옵니다.
    [SerializeField]
    AudioSource launchSound; // 로켓 발사 사운드의 상태를 관리하기 위해 가지고 옵니다.
    [SerializeField]
    GameObject eyestar; // 닐 얼굴에 뜨는 별을 표시하는 오브젝트 입니다.
    [SerializeField]
    GameObject[] boxGroup; // 로켓을 발사가 가능한 서포트 박스를 관리할 수 있도록 참조해둡니다.
    [SerializeField]
    GameObject appleGroup; // 사과도력을 표현했을 때 활성화 해주기 위해서 가지고 옵니다.
    [SerializeField]
    GameObject[] tilemapObj; // 타일맵의 오브젝트를 교체해주기 위해서 가지고 옵니다.
    [SerializeField]
    TalkBoxGroupScript talkBoxGroup; // 반투명 말풍선이 상태를 관리하기 위해 가지고 옵니다.
    public bool isTalkBoxShow; // 말풍선 함수에 추가될 조건입니다.
    public bool isGetAmmoBox; // 말풍선 함수에 추가될 조건입니다.
    bool isTalkBoxShowLoop;
    bool isAmmoTalkShow;
    [SerializeField]
    AudioSource[] rocketEffect; // 로켓 발사 효과음의 상태를 관리할 수 있도록 가지고 옵니다.
    [SerializeField]
    Animator[] rocketAnim; // 로켓 발사기의 상태를 애니메이션 관리하기 위해 가지고 옵니다.

    [SerializeField]
    Canvas uiGroup; // 시네마틱 진행 시 UI를 숨기기위해 가지고 옵니다.
    [SerializeField]
    bool isUIHide; // 시네마틱 진행 시 UI를 숨기기위해 가지고 옵니다.
    [SerializeField]
    bool isCameraLeftMove; // 클리어 시 카메라 이동 표시를 관리하는 변수입니다.

    /// <summary>
    /// Builds the rocket pool once: 20 rockets and 50 flame effects, parked at (-20, 100) under
    /// rocketGroup. The rocket and fireRocket arrays must already hold at least these many slots in
    /// the inspector, or the loops throw.
    /// </summary>
    void Start()
    {
        // 로켓 20개를 생성하여 참조해둡니다.
        for (int i = 0; i < 20; i++)
        {
            rocket[i] = Instantiate(rocketObj, new Vector3(-20.0f, 100, 0), Quaternion.identity);
            rocket[i].transform.parent = rocketGroup.transform;
        }

        // 로켓 발사에 대한 효과를 50개를 만들어두고 사용합니다.
        for (int i = 0; i < 50; i++)
        {
            fireRocket[i] = Instantiate(fireRocketObj, new Vector3(-20.0f, 100, 0), Quaternion.identity);
            fireRocket[i].transform.parent = rocketGroup.transform;
        }

        // Overwrites whatever audioSourceBGM was wired to in the inspector; a scene object named
        // exactly "BGM" with an AudioSource must exist or this throws.
        audioSourceBGM = GameObject.Find("BGM").GetComponent<AudioSource>();
    }

    // 로켓 발사에 대한 함수입니다.
    public void FireFunction()
    {
        // fireTime counts down in Update, so while the button is held a rocket leaves at most once
        // per 0.12 seconds, which is about 8 per second.
        if (fireTime < 0 && isFire) // 로켓 발사 조건을 충족했을 경우 로켓을 발사합니다.
        {
            // The launch target is 10 units right of the camera plus an integer offset;
            // Random.Range with int arguments excludes the upper bound, so the offset is one of
            // -3..2.
            rocket[rocketGroupNumber].GetComponent<RocketSmasherScript>().SetRocket(new Vector3(cameraObj.transform.position.x + 10 + UnityEngine.Random.Range(-3, 3), 10, 0));
            rocketGroupNumber++;
            // Index 21 is a slot past the 20 pooled rockets, so rocket must have at least 22
            // entries, with 20 and 21 filled in the inspector rather than by Start.
            if (rocketGroupNumber == 10) // 특정 조건이 되면 미리 만들어둔 애니메이션 효과가 있는 로켓으로 교체하여 연출을 만듭니다.
            {
                rocket[21].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                rocket[21].transform.position = new Vector3(aimGroup[3].transform.position.x, 10.2f, 0);
                launchSound.Play();
            }
            // When the counter reaches 20, slot 20 (an inspector-placed rocket) is moved to
            // aimGroup[3] before the counter wraps to 0; the next shot reuses pooled rocket 0.
            if (rocketGroupNumber >= 20) // 특정 조건이 되면 로켓 소모로 판정하고 미리 만들어둔 애니메이션 효과가 있는 로켓을 재생합니다.
            {
                rocket[rocketGroupNumber].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                rocket[rocketGroupNumber].transform.position = new Vector3(aimGroup[3].transform.position.x, 10.2f, 0);
                launchSound.Play();
                rocketGroupNumber = 0;               
            }
            // The cooldown is reset after the index checks, so the wrap at 20 costs no extra shot.
            fireTime = 0.12f;

            // Flames fire on shots 5 and 15 of each 20-shot cycle; after 50 flames the counter
            // stops at 50 and no more flames appear, since the pool is never recycled.
            if (rocketGroupNumber == 5 || rocketGroupNumber == 15) // 특정 조건이 되면 로켓 발사 효과를 만들고 사용횟수를 증가시킵니다.
            {
                if (fireRocketGroupNumber < 50)
                    fireRocket[fireRocketGroupNumber].GetComponent<RocketFireVerticalScript>().Launch(new Vector3(cameraObj.transform.position.x + 10 + UnityEngine.Random.Range(-3, 3), 10, 0));
                if (fireRocketGroupNumber < 50)
                    fireRocketGroupNumber++;                
            }
        }
    }

    public void buttonDown() // 로켓 발사 버튼을 눌렀을 때의 함수입니다.
    {
        isFire = true;
    }

    public void buttonUp() // 로켓 발사 버튼을 땠을 때의 함수입니다.
    {
        isFire = false;
    }

    void TargetColor() // 조준점이 완료되는 조건에 애니메이션을 그리는 함수입니다.
    {
        // Fills at 0.8 per second, so an empty aim gauge takes 1.25 seconds to fill and then stays
        // at 1.
        if (image.fillAmount < 1)
            image.fillAmount += 0.8f * Time.deltaTime;
    }

    /// <summary>
    /// Invoked 1 second after Cinematics.Play so the cinematic gets a moment of movement before it
    /// holds.
    /// </summary>
    void CinematicsPause() // 플레이어의 입력을 제한하므로 잠깐 카메라에 대한 키 입력을 제한하는 함수입니다.
    {
        Cinematics.Pause();
    }

    void Update()
    {        
        // fireTime keeps falling below zero while nothing is fired; it only matters whether it is
        // negative.
        fireTime -= 1 * Time.deltaTime;     
        FireFunction(); // 로켓 발사에 대한 함수를 계속 호출합니다.
        TargetColor(); // 조준점이 완료되는 조건에 애니메이션을 그리는 함수를 계속 호출합니다.
                
        if (isClear)
        {
            // 스테이지 클리어 시 첫번째 과정입니다.
            if (isPlayerMove && playerRigidbody2D.transform.position.x < 301.181f && !talkBoxGroup.isShow)
            {
                Cinematics.Play();
                Invoke("CinematicsPause", 1.0f);
                playerRigidbody2D.velocity = new Vector2(6f, playerRigidbody2D.velocity.y);
                trapGroup.active = false;
                isUIHide = true;
                uiGroup.enabled = false;
            }

            // The 1-3-1 line plays only if the ammo box was picked up, and isAmmoTalkShow keeps it
            // to once.
            if (isPlayerMove && playerRigidbody2D.transform.position.x < 299 && isGetAmmoBox && !isAmmoTalkShow)
            {
                talkBoxGroup.isShow = true;
                isAmmoTalkShow = true;
                talkBoxGroup.StartTalk("1-3-1");
            }

            // The ammo-box line uses its own latch, so this 1-3-6 block, with stopping the player
            // and the launcher animations, still runs once.
            if (playerRigidbody2D.transform.position.x >= 300 && !isTalkBoxShow)
            {
                talkBoxGroup.isShow = true;
                isTalkBoxShow = true;
                talkBoxGroup.StartTalk("1-3-6");

                playerRigidbody2D.velocity = new Vector2(0, playerRigidbody2D.velocity.y);

                rocketAnim[0].Play("RocketLauncher1_2");
                rocketAnim[1].Play("RocketLauncher2_2");
                rocketAnim[2].Play("RocketLauncher3_2");
                rocketEffect[0].Play();
            }


            // Starts the camera scroll once the player is past 301.181, the camera is still right
            // of 268 and the talk box has been closed; the block repeats each frame until the
            // camera falls to 268.
            if (playerRigidbody2D.transform.position.x >= 301.181f && cameraTransform.transform.position.x > 268 && isTalkBoxShow && !talkBoxGroup.isShow)
            {
                // isClearScene1 makes this object swap happen only on the first frame of the
                // scroll.
                if (!isClearScene1)
                {
                    Cinematics.Stop();
                    isUIHide = false;
                    uiGroup.enabled = true;
                    audioSourceBGM2.Play();
                    isClearScene1 = true;
                    mouseGroup[0].active = false;
                    mouseGroup[1].active = true;
                    boxGroup[0].active = false;
                    boxGroup[1].active = true;
                    appleGroup.active = false;
                    tilemapObj[0].active = false;
                    tilemapObj[1].active = false;
                    tilemapObj[2].active = false;
                    tilemapObj[3].active = false;
                    tilemapObj[4].active = false;
                    tilemapObj[5].active = true;
                    tilemapObj[6].active = true;

                    rocketEffect[0].Stop();
                    rocketEffect[1].Play();
                }

                // Fast scroll at 20 units per second from the start point down to 268; the camera
                // target is re-added every frame of this phase.
                cameraTransform.transform.position = new Vector3(cameraTransform.transform.position.x - 20 * Time.deltaTime, cameraTransform.transform.position.y, -10);
                Cinematics.enabled = false;
                proCamera2D.RemoveAllCameraTargets(0f);
                proCamera2D.AddCameraTarget(cameraTransform.transform, 1f, 1f, 0, Vector2.zero);
                proCamera2D.HorizontalFollowSmoothness = 0;
                isCameraLeftMove = true;
            }

            // Below 283 the scroll slows to 8 units per second and the fire button shows; e.g.
            // from 283 to 0 takes about 35 seconds.
            if (cameraTransform.transform.position.x > 000 && cameraTransform.transform.position.x <= 283 && isCameraLeftMove)
            {
                rocketButton.active = true;
                cameraTransform.transform.position = new Vector3(cameraTransform.transform.position.x - 8 * Time.deltaTime, cameraTransform.transform.position.y, -10);
            }

            // isTextShowOne and isFadeIn keep this finale to one run; text at 2 s, fade at 4 s and
            // the menu load at 6 s after the camera reaches x 0.
            if (cameraTransform.transform.position.x <= 00 && isCameraLeftMove && !isTextShowOne && !isFadeIn)
            {
                isFadeIn = true;
                isFire = false;
                rocketButton.active = false;
                isTextShowOne = true;                
                isAudioDown = true;
                Invoke("TextShow", 2);
                // Progress is saved before the fade, so leaving during the last 6 seconds still
                // counts the stage as cleared.
                PlayerPrefs.SetInt("StageClear1-3", 1);
                Invoke("FadeIn1", 4);
                Invoke("ReturnMainMenu", 6);
                for (int i = 0; i < aimGroup.Length; i++)
                    aimGroup[i].active = false;
                isCameraLeftMove = false;
            }
        }

        if (isAudioDown)
        {
            // Removes 1.5 × deltaTime of the current volume each frame, so it decays toward zero
            // rather than by a fixed step; at 60 fps about 2.5% per frame.
            audioSourceBGM2.volume = audioSourceBGM2.volume - audioSourceBGM2.volume * Time.deltaTime * 1.5f; //볼륨을 1.5배씩 줄입니다.
        }

    }

    #region 스테이지 클리어 절차
    void TextShow()
    {
        stageClearText[0].TextShow();
        stageClearText[1].TextShow();
    }

    void FadeIn1()
    {
        fade.FadeIn1();
    }

    void ReturnMainMenu()
    {
        Application.LoadLevel(1);
    }

    /// <summary>
    /// Called 4 seconds after the trigger; the Update clear steps that check isPlayerMove wait for
    /// it.
    /// </summary>
    void PlayerMove()
    {
        nell_Script.isPose = false;
        isPlayerMove = true;
    }

    void PlayerPose()
    {
        nell_Script.isPose = true;
        eyestar.active = true;
    }
    #endregion
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Matches on the object name, so the player object must be named exactly "Nell".
        if (collision.name == "Nell") // 스테이지 클리어 존에 닿으면 스테이지가 클리어됐다는 조건이 됩니다.
        {
            isClear = true;
            // Turning off this collider stops a second entry from restarting the clear sequence.
            GetComponent<BoxCollider2D>().enabled = false;
            // Written before the clear sound is spawned; other scripts may read this key.
            PlayerPrefs.SetInt("BGM_Loop", 0);
            Instantiate(clearSound, new Vector3(0, 0, 0), Quaternion.identity);
            nell_Script.isStageClear = true;
            // Pose at 2.5 s, then walking at 4 s, so the pose shows for 1.5 seconds.
            Invoke("PlayerPose", 2.5f);
            Invoke("PlayerMove", 4);

            nell_Script.LeftMoveButtonUp();
            nell_Script.RightMoveButtonUp();
            playerRigidbody2D.velocity = new Vector2(0, playerRigidbody2D.velocity.y);
            nell_Script.hurtArea.gameObject.active = false;
        }
    }
}
