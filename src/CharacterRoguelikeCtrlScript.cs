/*
 * Lets the player cycle among three characters with Q and E and keeps the scene in line with the
 * choice. Every frame, CharaterNumberGroup turns on entry characterNumber minus 1 of the animator,
 * UI and button arrays and turns the other two off. It also points Nell_Script's animator, laser
 * group, muzzle, dash effect and dash sound at that character's entries. Update applies the choice
 * before reading keys, so a change shows one frame later.
 */
using UnityEngine;

public class CharacterRoguelikeCtrlScript : MonoBehaviour
{
    [SerializeField] private Nell_Script nell_Script;
    /// <summary>
    /// These arrays and laserObjectGroups plus both speed-wave arrays are parallel, indexed by
    /// characterNumber minus 1, and each needs three entries.
    /// </summary>
    [SerializeField] private GameObject[] characterAnims;
    [SerializeField] private GameObject[] characterUI;
    [SerializeField] private GameObject[] characterButtonGroup;
    [SerializeField] private LaserObjectGroup[] laserObjectGroups;
    [SerializeField] private GameObject[] characterSpeedWave;
    [SerializeField] private AudioSource[] characterSpeedWaveSound;
    /// <summary>
    /// Only 1, 2 and 3 are handled. Any other value leaves every object and every Nell_Script
    /// reference as it was.
    /// </summary>
    public int characterNumber = 1;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        CharaterNumberGroup();
        ChangeCharacter();
    }
    void ChangeCharacter()
    {
        // Q steps back with wrap-around: 1 goes to 3, 3 to 2 and 2 to 1. E steps forward the same
        // way.
        if (Input.GetKeyDown(KeyCode.Q))
        {
            if (characterNumber == 1)
            {
                characterNumber = 3;
            }
            else
            {
                characterNumber--;
            }
        }
        if (Input.GetKeyDown(KeyCode.E))
        {
            if (characterNumber == 3)
            {
                characterNumber = 1;
            }
            else
            {
                characterNumber++;
            }
        }
    }
    void CharaterNumberGroup()
    {
        if (characterNumber == 1)
        {
            // When this animator object is about to be switched back on, its local z is zeroed
            // while x and y are kept.
            if (!characterAnims[0].active)
            {
                characterAnims[0].transform.localPosition = new Vector3(characterAnims[0].transform.localPosition.x, characterAnims[0].transform.localPosition.y, 0);
            }
            characterAnims[0].active = true;
            characterAnims[1].active = false;
            characterAnims[2].active = false;
            characterUI[0].active = true;
            characterUI[1].active = false;
            characterUI[2].active = false;
            characterButtonGroup[0].active = true;
            characterButtonGroup[1].active = false;
            characterButtonGroup[2].active = false;
            // These fields are reassigned every frame, so any other value written to them is
            // replaced while this script runs.
            nell_Script.anim = characterAnims[0].GetComponent<Animator>();
            nell_Script.characterNumber = characterNumber;
            nell_Script.laserGroup = laserObjectGroups[0];
            nell_Script.laserMuzzle = laserObjectGroups[0].gameObject;

            nell_Script.dashWaveEffect = characterSpeedWave[0];
            nell_Script.dashEffectSound = characterSpeedWaveSound[0];
        }
        if (characterNumber == 2)
        {
            if (!characterAnims[1].active)
            {
                characterAnims[1].transform.localPosition = new Vector3(characterAnims[1].transform.localPosition.x, characterAnims[1].transform.localPosition.y, 0);
            }
            characterAnims[0].active = false;
            characterAnims[1].active = true;
            characterAnims[2].active = false;
            characterUI[0].active = false;
            characterUI[1].active = true;
            characterUI[2].active = false;
            characterButtonGroup[0].active = false;
            characterButtonGroup[1].active = true;
            characterButtonGroup[2].active = false;
            nell_Script.anim = characterAnims[1].GetComponent<Animator>();
            nell_Script.characterNumber = characterNumber;
            nell_Script.laserGroup = laserObjectGroups[1];
            nell_Script.laserMuzzle = laserObjectGroups[1].gameObject;

            nell_Script.dashWaveEffect = characterSpeedWave[1];
            nell_Script.dashEffectSound = characterSpeedWaveSound[1];
        }
        if (characterNumber == 3)
        {
            if (!characterAnims[2].active)
            {
                characterAnims[2].transform.localPosition = new Vector3(characterAnims[2].transform.localPosition.x, characterAnims[2].transform.localPosition.y, 0);
            }
            characterAnims[0].active = false;
            characterAnims[1].active = false;
            characterAnims[2].active = true;
            characterUI[0].active = false;
            characterUI[1].active = false;
            characterUI[2].active = true;
            characterButtonGroup[0].active = false;
            characterButtonGroup[1].active = false;
            characterButtonGroup[2].active = true;
            nell_Script.anim = characterAnims[2].GetComponent<Animator>();
            nell_Script.characterNumber = characterNumber;
            nell_Script.laserGroup = laserObjectGroups[2];
            nell_Script.laserMuzzle = laserObjectGroups[2].gameObject;

            nell_Script.dashWaveEffect = characterSpeedWave[2];
            nell_Script.dashEffectSound = characterSpeedWaveSound[2];
        }
    }
}
