using Com.LuisPedroFonseca.ProCamera2D;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

// 스테이지1-4이 시작할 때 스테이지에 필요한 객체들과 변수들을 초기화 해주는 스크립트입니다.
public class StageSystemScript1_4 : MonoBehaviour
{
    public bool isClear; // 이 스테이지에서 클리어하는 조건을 달성하면 true가 됩니다.
    [SerializeField]
    BoxCollider2D nellHurtBoxCollider; // 체력이 있는 닐의 콜라이더를 참조합니다. 클리어 조건에 닐의 체력이 없는 상태로 접촉하는 것이 있으므로 이를 조건회 하기 위해서 이 콜라이더의 상태를 변경합니다.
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
    ProCamera2DRooms proCamera2DRooms; //  ProCamera2D의 룸에 관한 부분입니다. 룸에관한 상태를 참조하여 스테이지에 필요한 상태값을 만들기위해 이 룸에 대한 객체를 참조합니다.
    [SerializeField]
    bool isPlayerMove; // 클리어 시네마틱이 끝난 후 플레이어가 움직이는가에 대한 변수입니다.
    bool isEndCoolTime;
    [SerializeField]
    CameraFollow cameraFollow; // 카메라 팔로우 스크립트입니다. 스테이지 클리어 시 카메라의 이동 범위를 변경하기 위해 가지고 옵니다.
    [SerializeField]
    GameObject rocketButton; // 카메라가 이동하는 부분에서 유저가 로켓을 발사할 수 있도록 표시되는 버튼입니다.
    [SerializeField]
    GameObject rocketObj; // 로켓 오브젝트 프리팹 입니다. 로켓 발사 시 사용하기 위해 가지고 옵니다.
    [SerializeField]
    GameObject cameraObj; // 카메라 오브젝트 입니다. ex) 로켓을 카메라 위치를 기준으로 발사하고 싶을 때 사용합니다.
    [SerializeField]
    GameObject[] mouseGroup; // 스테이지1-4에 밥흘림 적을 배치하기 위해서 가지고 옵니다.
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
    bool isTextShowOne; // 스테이지 클리어 텍스트 실행 조건에 추가되는 변수
    bool isFadeIn; // 스테이지 페이드 정보 실행 조건에 추가되는 변수
    bool isAudioDown; // 스테이지 BGM 볼륨을 다운 시 사용되는 변수
    [SerializeField]
    Image image; // 로켓 발사 시 조준되는 UI의 조준선의 상태를 관리하기 위해 가지고 옵니다.
    [SerializeField]
    AudioSource launchSound; // 로켓 발사 사운드의 상태를 관리하기 위해 가지고 옵니다.
    [SerializeField]
    GameObject eyestar; // 닐 얼굴에 뜨는 별을 표시하는 오브젝트 입니다.
    [SerializeField]
    GameObject[] tilemapObj; // 타일맵의 오브젝트를 교체해주기 위해서 가지고 옵니다.
    [SerializeField]
    TalkBoxGroupScript talkBoxGroup; // 반투명 말풍선이 상태를 관리하기 위해 가지고 옵니다.
    public bool isTalkBoxShow; // 말풍선 함수에 추가될 조건입니다.
    public bool isGetAmmoBox; // 말풍선 함수에 추가될 조건입니다.
    bool isTalkBoxShowLoop;
    [SerializeField]
    AudioSource[] rocketEffect; // 로켓 발사 효과음의 상태를 관리할 수 있도록 가지고 옵니다.
    [SerializeField]
    Animator[] rocketAnim; // 로켓 발사기의 상태를 애니메이션 관리하기 위해 가지고 옵니다.
    bool isLAZERSHOOTER4Fall; // 지정 범위에 도달하면 낙하 됩니다. 낙하 됐는지 대한 변수입니다.
    [SerializeField]
    Rigidbody2D lAZERSHOOTER4Rigibody; // 낙하할 레이져 발사기의 리지드바디입니다.
    [SerializeField]
    GameObject lAZERSHOOTER4Weapon; // 로켓 발사기 프리팹 입니다.
    [SerializeField]
    Canvas uiGroup; // 시네마틱 진행 시 UI를 숨기기위해 가지고 옵니다.
    [SerializeField]
    bool isUIHide; // 시네마틱 진행 시 UI를 숨기기위해 가지고 옵니다.
    [SerializeField]
    bool isCameraLeftMove; // 클리어 시 카메라 이동 표시를 관리하는 변수입니다.


    // Use this for initialization
    void Start()
    {
        // 로켓 발사에 대한 로켓 프리팹 20개를 생성하여 참조해둡니다.
        for (int i = 0; i < 20; i++)
        {
            rocket[i] = Instantiate(rocketObj, new Vector3(-20.0f, 100, 0), Quaternion.identity);
            rocket[i].transform.parent = rocketGroup.transform;
        }

        // 로켓 발사에 대한 효과 프리팹을 50개를 만들어두고 사용합니다.
        for (int i = 0; i < 50; i++)
        {
            fireRocket[i] = Instantiate(fireRocketObj, new Vector3(-20.0f, 100, 0), Quaternion.identity);
            fireRocket[i].transform.parent = rocketGroup.transform;
        }

        audioSourceBGM = GameObject.Find("BGM").GetComponent<AudioSource>();
    }

    // 로켓 발사에 대한 함수입니다.
    public void FireFunction()
    {
        if (fireTime < 0 && isFire) // 로켓 발사에 대한 조건입니다.
        {
            // Same pool scheme as the 1-3 stage: pooled slots 0..19, plus inspector slots 20 and
            // 21 used by the two checks below.
            rocket[rocketGroupNumber].GetComponent<RocketSmasherScript>().SetRocket(new Vector3(cameraObj.transform.position.x + 10 + UnityEngine.Random.Range(-3, 3), 10, 0));
            rocketGroupNumber++;
            if (rocketGroupNumber == 10) // 로켓 발사 소모 조건 특정 조건이 되면 로켓을 미리 만들어둔 애니메이션으로 재생합니다.
            {
                rocket[21].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                rocket[21].transform.position = new Vector3(aimGroup[3].transform.position.x, 10.2f, 0);
                launchSound.Play();
            }
            // Each full 20-shot cycle also calls UseRocket, which does nothing while the weapon is
            // still active from the last cycle.
            if (rocketGroupNumber >= 20) // 로켓 발사 소모 조건 특정 조건이 되면 로켓을 미리 만들어둔 애니메이션으로 재생합니다.
            {
                rocket[rocketGroupNumber].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                rocket[rocketGroupNumber].transform.position = new Vector3(aimGroup[3].transform.position.x, 10.2f, 0);
                launchSound.Play();
                rocketGroupNumber = 0;
                UseRocket();
            }
            fireTime = 0.12f;

            if (rocketGroupNumber == 5 || rocketGroupNumber == 15) // 로켓 발사에 따라 불꽃을 생성하는 조건입니다.
            {               
                if (fireRocketGroupNumber < 50)
                    fireRocket[fireRocketGroupNumber].GetComponent<RocketFireVerticalScript>().Launch(new Vector3(cameraObj.transform.position.x + 10 + UnityEngine.Random.Range(-3, 3), 10, 0));
                if (fireRocketGroupNumber < 50)
                    fireRocketGroupNumber++;
            }
        }
    }

    void TargetColor() // 조준점 완료 후 애님을 표시하는 함수입니다.
    {
        if (image.fillAmount < 1)
            image.fillAmount += 0.8f * Time.deltaTime;
    }

    public void buttonDown() // 로켓 발사 버튼의 상태를 부울변수에 참조하여 로켓 발사에 대한 조건에 적용합니다.
    {
        isFire = true;
    }

    public void buttonUp() // 로켓 발사 버튼의 상태를 부울변수에 참조하여 로켓 발사에 대한 조건에 적용합니다.
    {
        isFire = false;
    }

    void CinematicsPause() // 플레이어의 입력을 제한하므로 잠깐 카메라에 대한 키 입력을 제한하는 함수입니다.
    {
        Cinematics.Pause();
    }

    void Update()
    {
        fireTime -= 1 * Time.deltaTime;

        FireFunction(); // 로켓 발사에 대한 함수를 호출합니다.
        TargetColor(); // 조준점 완료 후 애님을 표시하는 함수를 호출합니다.

        if (isClear)
        {
            // Besides the 1-3 steps, this disables Nell's hurt collider so contact during the
            // cinematic cannot damage the player.
            if (isPlayerMove && playerRigidbody2D.transform.position.x < 345 && !talkBoxGroup.isShow) // 클리어 시네마틱에 대한 조건입니다.
            {
                // 특정 조건에 카메라 줌인, 씬트랜지션, 닐의 입력 제한, 체력없는 닐을 제한, 함정 비활성화, UI 비활성화에 대한 변수를 활성화 시킵니다.
                Cinematics.Play();
                Invoke("CinematicsPause", 1.0f);
                nellHurtBoxCollider.enabled = false;
                playerRigidbody2D.velocity = new Vector2(6f, playerRigidbody2D.velocity.y);
                trapGroup.active = false;
                isUIHide = true;
                uiGroup.enabled = false;
            }
            if (isPlayerMove && playerRigidbody2D.transform.position.x < 340 && isGetAmmoBox && !isTalkBoxShow)
            {
                // 말풍선에 대한 조건식입니다.
                talkBoxGroup.isShow = true;
                isTalkBoxShow = true;
                talkBoxGroup.StartTalk("1-4-1");
            }

            // Clears isTalkBoxShow while the player is between x 341 and 342, so the 1-4-2 line
            // can still play even after 1-4-1 was shown.
            if (playerRigidbody2D.transform.position.x <= 342 && playerRigidbody2D.transform.position.x >= 341)
            {
                isTalkBoxShow = false;
            }

            // Four launchers here, so rocketAnim needs at least 4 entries.
            if (playerRigidbody2D.transform.position.x >= 345 && !isTalkBoxShow)
            {
                talkBoxGroup.isShow = true;
                isTalkBoxShow = true;
                talkBoxGroup.StartTalk("1-4-2");

                playerRigidbody2D.velocity = new Vector2(0, playerRigidbody2D.velocity.y);

                // 로켓 발사기 4대의 애니메이션을 재생합니다.
                rocketAnim[0].Play("RocketLauncher1_2");
                rocketAnim[1].Play("RocketLauncher2_2");
                rocketAnim[2].Play("RocketLauncher3_2");
                rocketAnim[3].Play("RocketLauncher4_2");
                rocketEffect[0].Play();
            }


            // The scroll starts from camera x above 325 and slows to 8 units per second at 325 and
            // below.
            if (playerRigidbody2D.transform.position.x >= 345 && cameraTransform.transform.position.x > 325 && isTalkBoxShow && !talkBoxGroup.isShow)
            {
                if (!isClearScene1)
                {
                    Cinematics.Stop(); // 시네마틱 정지 요청 입니다.
                    isUIHide = false; // UI 다시 표시, 닐 조종 가능 등 정보를 초기화 합니다.
                    uiGroup.enabled = true;
                    audioSourceBGM2.Play(); // 클리어 브금을 재생합니다.
                    // Drops the laser shooter only once; afterwards the block below pushes it left
                    // each frame.
                    if (!isLAZERSHOOTER4Fall)
                    {
                        isLAZERSHOOTER4Fall = true;
                        lAZERSHOOTER4Rigibody.AddForce(new Vector2(0, -200));
                        lAZERSHOOTER4Rigibody.GetComponent<LazerShooterFloatScript>().isOn = false;
                    }
                    isClearScene1 = true;
                    mouseGroup[0].active = false; // 밥 흘림 적 비활성화
                    mouseGroup[1].active = true; // 밥 흘림 적 활성화
                    mouseGroup[2].active = false; // 밥 흘림 적 패트롤정보 비활성화
                    rocketEffect[0].Stop(); // 로켓 효과음을 비활성화 합니다.
                    rocketEffect[1].Play(); // 로켓 효과음을 활성화 합니다.
                }

                cameraTransform.transform.position = new Vector3(cameraTransform.transform.position.x - 20 * Time.deltaTime, cameraTransform.transform.position.y, -10);
                Cinematics.enabled = false; // 시네마틱 정보를 비활성화 합니다.
                proCamera2D.RemoveAllCameraTargets(0f); // 카메라 타겟을 모두 제거합니다.
                proCamera2D.AddCameraTarget(cameraTransform.transform, 1f, 1f, 0, Vector2.zero); // 카메라 트랜스폼을 타겟으로 추가합니다.
                proCamera2D.HorizontalFollowSmoothness = 0; // 가로 이동 부드러움을 0으로 설정합니다.
                isCameraLeftMove = true;
            }

            if (cameraTransform.transform.position.x > 000 && cameraTransform.transform.position.x <= 325 && isCameraLeftMove)
            {
                rocketButton.active = true; // 로켓 발사 버튼이 나타납니다.
                cameraTransform.transform.position = new Vector3(cameraTransform.transform.position.x - 8 * Time.deltaTime, cameraTransform.transform.position.y, -10);
            }

            if(isLAZERSHOOTER4Fall)
            {
                // Sets horizontal speed to -10 and adds an upward force of 50 every frame, which
                // pushes against gravity and slows the fall.
                lAZERSHOOTER4Rigibody.velocity = new Vector2(-10, lAZERSHOOTER4Rigibody.velocity.y);
                lAZERSHOOTER4Rigibody.AddForce(new Vector2(lAZERSHOOTER4Rigibody.velocity.x, 50));
            }

            if (cameraTransform.transform.position.x <= 00 && isCameraLeftMove && !isTextShowOne && !isFadeIn)
            {
                isFadeIn = true;
                isFire = false;
                rocketButton.active = false;
                isTextShowOne = true;
                isAudioDown = true;
                Invoke("TextShow", 2); // 텍스트 표시
                PlayerPrefs.SetInt("StageClear1-4", 1); // 스테이지 클리어 했는지 대한 정보입니다.
                Invoke("FadeIn1", 4); // 스테이지 클리어 시네마틱 종료 후 화면 페이드 시작
                Invoke("ReturnMainMenu", 6); // 스테이지 클리어 시네마틱 종료 후

                for (int i = 0; i < aimGroup.Length; i++)
                    aimGroup[i].active = false;
                // Clamps the follow script's right limit to 0 when the finale starts.
                cameraFollow.maxXAndY = new Vector2(0, cameraFollow.maxXAndY.y);
            }
        }

        if (isAudioDown)
        {
            audioSourceBGM2.volume = audioSourceBGM2.volume - audioSourceBGM2.volume * Time.deltaTime * 1.5f; //볼륨을 1.5배씩 줄입니다.
        }
    }


    #region 스테이지 클리어 절차
    /// <summary>
    /// The weapon enters 20 units right of the camera and moves to 30 units left over 4 seconds;
    /// after 3 s it rises to y 12, switches sound, and it is hidden at 4 s, which allows the next
    /// use.
    /// </summary>
    void UseRocket()
    {
        if (!lAZERSHOOTER4Weapon.active)
        {
            lAZERSHOOTER4Weapon.active = true;
            lAZERSHOOTER4Weapon.transform.position = new Vector3(cameraObj.transform.position.x + 20, 5.5f, 0);
            lAZERSHOOTER4Weapon.transform.DOMoveX(cameraObj.transform.position.x - 30, 4f);
            lAZERSHOOTER4Weapon.transform.DOMoveY(12, 1.0f).SetDelay(3);
            Invoke("LAZERSHOOTER4Up", 3);
            Invoke("CancelLAZERSHOOTER4", 4);
            rocketEffect[2].Play();
        }
    }

    void LAZERSHOOTER4Up()
    {
        rocketEffect[2].Stop();
        rocketEffect[3].Play();
    }

    void CancelLAZERSHOOTER4()
    {
        lAZERSHOOTER4Weapon.active = false;
    }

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


    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "Nell") // 스테이지 클리어에 대한 정보입니다. 클리어 존에 닐이 닿으면 클리어를 하는 조건입니다.
        {
            isClear = true;
            GetComponent<BoxCollider2D>().enabled = false;
            PlayerPrefs.SetInt("BGM_Loop", 0);
            Instantiate(clearSound, new Vector3(0, 0, 0), Quaternion.identity);
            nell_Script.isStageClear = true;
            Invoke("PlayerPose", 2.5f);
            Invoke("PlayerMove", 4);

            nell_Script.LeftMoveButtonUp();
            nell_Script.RightMoveButtonUp();
            playerRigidbody2D.velocity = new Vector2(0, playerRigidbody2D.velocity.y);
            nell_Script.isGetPan = false;
            nell_Script.itemButton[2].active = false;
            nell_Script.hurtArea.gameObject.active = false;

            // Sets Dimensions.y to 100 on rooms 0 to 10 and to 0 on room 11, so Rooms must hold
            // at least 12 entries.
            for(int i = 0; i < 11; i++)
            {
                proCamera2DRooms.Rooms[i].Dimensions.y = 100;
            }
            proCamera2DRooms.Rooms[11].Dimensions.y = 00;
        }
    }
    #endregion
}
