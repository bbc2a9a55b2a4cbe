/*
 * Keeps one pendant equipped out of up to five slots and saves the choice in PlayerPrefs under
 * nellPendantsGroup and nellPendantsNumber. Start reads the saved pair and replays the matching
 * slot method to restore that state, then hides its own GameObject. Each public slot method is a
 * toggle. To equip, it moves the shared label under that slot, clones the slot's image child at
 * the preview point, clears the other flags and saves the slot. To unequip, it hides the label,
 * removes the preview and saves -1 for both keys. Every press is gated by the buttonTime countdown
 * that Update drains.
 */
using UnityEngine;

public class EquipmentItem_PendantsScript : MonoBehaviour
{
    [SerializeField] private GameObject equipmentItemLabel;
    /// <summary>
    /// Slot objects, with index 0 to 4 used by equipmentItem01 to equipmentItem05. Each slot needs
    /// a direct child named image, because Transform.Find looks up only that name before cloning
    /// it.
    /// </summary>
    [SerializeField] private GameObject[] equipmentItem;

    /// <summary>
    /// Runs parallel to equipmentItem and needs at least five entries. After an equip, exactly one
    /// entry is true, because the whole array is cleared before the slot's own index is set.
    /// </summary>
    [SerializeField] private bool[] isEquipmentItem;

    /// <summary>
    /// Copy of the saved pair. Group 0 with number 0 to 4 means that slot is equipped, and -1 with
    /// -1 means no pendant is.
    /// </summary>
    public int nellPendantsGroup;
    public int nellPendantsNumber;

    [SerializeField] private Transform targetShowPosition;
    /// <summary>
    /// Current preview clone. Whatever this references, including an object assigned in the
    /// inspector, is destroyed on the next equip or unequip.
    /// </summary>
    [SerializeField] private GameObject showGameObject;

    /// <summary>
    /// Press window in seconds. The 2 lasts only until initialization sets 0.2 just before it
    /// replays a slot.
    /// </summary>
    [SerializeField] private float buttonTime = 2f;
    /// <summary>
    /// The saved slot is replayed while the object is still active, and only then is the panel
    /// hidden. While the object is inactive Update does not run, so the countdown stays frozen
    /// until the panel is shown again.
    /// </summary>
    void Start()
    {
        pendantsInitializationSetting();
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Sets every flag to false. The equip path calls this just before marking its own slot, so
    /// only one slot reads as equipped.
    /// </summary>
    void isEquipmentItemBoolNumber()
    {
        for (int i = 0; i < isEquipmentItem.Length; i++)
        {
            isEquipmentItem[i] = false;
        }
    }

    /// <summary>
    /// PlayerPrefs.GetInt returns 0 for a missing key, so on a fresh save the pair reads 0,0 and
    /// slot 0 gets equipped. A saved -1 matches no branch and leaves everything unequipped.
    /// </summary>
    void pendantsInitializationSetting()
    {
        nellPendantsGroup = PlayerPrefs.GetInt("nellPendantsGroup");
        nellPendantsNumber = PlayerPrefs.GetInt("nellPendantsNumber");

        // A positive window lets the replayed slot call pass its buttonTime > 0 guard instead of
        // falling into the reload branch.
        buttonTime = 0.2f;

        // Only group 0 is handled, and number 0 to 4 picks the slot method. The call toggles, so
        // it equips only when that slot's flag from the inspector starts false.
        if (nellPendantsGroup == 0)
        {
            if (nellPendantsNumber == 0)
            {
                equipmentItem01();
            }
            if (nellPendantsNumber == 1)
            {
                equipmentItem02();
            }
            if (nellPendantsNumber == 2)
            {
                equipmentItem03();
            }
            if (nellPendantsNumber == 3)
            {
                equipmentItem04();
            }
            if (nellPendantsNumber == 4)
            {
                equipmentItem05();
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Counts down by elapsed seconds with no floor, so the value keeps going negative until a
        // slot method reloads it. At 60 fps it falls from 0.2 to 0 in about 12 frames.
        buttonTime -= 1f * Time.deltaTime;
    }

    /// <summary>
    /// Toggle for slot 0. When buttonTime is above 0 the call acts. When it is below 0 the call
    /// only reloads 0.2, so a follow-up press counts only if it comes within about 0.2 s. At
    /// exactly 0 neither branch runs.
    /// </summary>
    public void equipmentItem01()
    {
        if (buttonTime > 0f)
        {
            if (!isEquipmentItem[0])
            {
                equipmentItemLabel.SetActive(true);

                // Assigning parent keeps the world position, so the local position is zeroed next
                // to pin the label to the slot's origin.
                equipmentItemLabel.transform.parent = equipmentItem[0].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);

                //player prefs save
                PlayerPrefs.SetInt("nellPendantsGroup", 0);
                // The slot is written to PlayerPrefs and to the fields together, so both agree on
                // what initialization will restore.
                PlayerPrefs.SetInt("nellPendantsNumber", 0);
                nellPendantsGroup = 0;
                nellPendantsNumber = 0;

                // Destroy is deferred to the end of the frame, so the old preview may still exist
                // while its replacement is spawned.
                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }
                // If there is no child named image, Find returns null and reading gameObject from
                // it throws.
                showGameObject = Instantiate(equipmentItem[0].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                // Reparenting keeps world scale by changing local scale, so local scale is reset
                // to 1 to take on the preview point's scale.
                showGameObject.transform.localScale = new Vector3(1f, 1f, 1f);

                // Clearing first and then setting leaves exactly this slot flagged.
                isEquipmentItemBoolNumber();
                isEquipmentItem[0] = true;
            }
            else if (isEquipmentItem[0])
            {
                // Unequip path. It is reached only when the flag is already true, so this else-if
                // test always passes.
                equipmentItemLabel.SetActive(false);

                // With no parent, local position equals world position, so the hidden label is
                // parked at the world origin.
                equipmentItemLabel.transform.parent = null;
                equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);

                //player prefs renew
                PlayerPrefs.SetInt("nellPendantsGroup", -1);
                // -1 for both keys matches none of the branches in pendantsInitializationSetting,
                // so the next Start equips nothing.
                PlayerPrefs.SetInt("nellPendantsNumber", -1);
                nellPendantsGroup = -1;
                nellPendantsNumber = -1;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }

                isEquipmentItem[0] = false;
            }
        }
        else if (buttonTime < 0f)
        {
            // Reload only: this press changes no equipment.
            buttonTime = 0.2f;
        }


    }

    /// <summary>
    /// Same toggle for slot 1, saved as group 0 number 1.
    /// </summary>
    public void equipmentItem02()
    {
        if (buttonTime > 0f)
        {
            if (!isEquipmentItem[1])
            {
                equipmentItemLabel.SetActive(true);

                equipmentItemLabel.transform.parent = equipmentItem[1].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);

                //player prefs save
                PlayerPrefs.SetInt("nellPendantsGroup", 0);
                PlayerPrefs.SetInt("nellPendantsNumber", 1);
                nellPendantsGroup = 0;
                nellPendantsNumber = 1;


                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }
                showGameObject = Instantiate(equipmentItem[1].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                showGameObject.transform.localScale = new Vector3(1f, 1f, 1f);

                isEquipmentItemBoolNumber();
                isEquipmentItem[1] = true;
            }
            else if (isEquipmentItem[1])
            {
                equipmentItemLabel.SetActive(false);

                equipmentItemLabel.transform.parent = null;
                equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);

                //player prefs renew
                PlayerPrefs.SetInt("nellPendantsGroup", -1);
                PlayerPrefs.SetInt("nellPendantsNumber", -1);
                nellPendantsGroup = -1;
                nellPendantsNumber = -1;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }

                isEquipmentItem[1] = false;
            }
        }
        else if (buttonTime < 0f)
        {
            buttonTime = 0.2f;
        }


    }

    /// <summary>
    /// Same toggle for slot 2, saved as group 0 number 2.
    /// </summary>
    public void equipmentItem03()
    {
        if (buttonTime > 0f)
        {
            if (!isEquipmentItem[2])
            {
                equipmentItemLabel.SetActive(true);

                equipmentItemLabel.transform.parent = equipmentItem[2].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);

                //player prefs save
                PlayerPrefs.SetInt("nellPendantsGroup", 0);
                PlayerPrefs.SetInt("nellPendantsNumber", 2);
                nellPendantsGroup = 0;
                nellPendantsNumber = 2;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);

                }
                showGameObject = Instantiate(equipmentItem[2].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                showGameObject.transform.localScale = new Vector3(1f, 1f, 1f);

                isEquipmentItemBoolNumber();
                isEquipmentItem[2] = true;
            }
            else if (isEquipmentItem[2])
            {
                equipmentItemLabel.SetActive(false);

                equipmentItemLabel.transform.parent = null;
                equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);

                //player prefs renew
                PlayerPrefs.SetInt("nellPendantsGroup", -1);
                PlayerPrefs.SetInt("nellPendantsNumber", -1);
                nellPendantsGroup = -1;
                nellPendantsNumber = -1;


                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }

                isEquipmentItem[2] = false;
            }
        }
        else if (buttonTime < 0f)
        {
            buttonTime = 0.2f;
        }


    }

    /// <summary>
    /// Same toggle for slot 3, saved as group 0 number 3.
    /// </summary>
    public void equipmentItem04()
    {
        if (buttonTime > 0f)
        {
            if (!isEquipmentItem[3])
            {
                equipmentItemLabel.SetActive(true);

                equipmentItemLabel.transform.parent = equipmentItem[3].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);

                //player prefs save
                PlayerPrefs.SetInt("nellPendantsGroup", 0);
                PlayerPrefs.SetInt("nellPendantsNumber", 3);
                nellPendantsGroup = 0;
                nellPendantsNumber = 3;


                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }
                showGameObject = Instantiate(equipmentItem[3].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                showGameObject.transform.localScale = new Vector3(1f, 1f, 1f);

                isEquipmentItemBoolNumber();
                isEquipmentItem[3] = true;
            }
            else if (isEquipmentItem[3])
            {
                equipmentItemLabel.SetActive(false);

                equipmentItemLabel.transform.parent = null;
                equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);

                //player prefs renew
                PlayerPrefs.SetInt("nellPendantsGroup", -1);
                PlayerPrefs.SetInt("nellPendantsNumber", -1);
                nellPendantsGroup = -1;
                nellPendantsNumber = -1;


                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }

                isEquipmentItem[3] = false;
            }
        }
        else if (buttonTime < 0f)
        {
            buttonTime = 0.2f;
        }


    }

    /// <summary>
    /// Same toggle for slot 4, saved as group 0 number 4. Both arrays need at least five entries,
    /// or index 4 throws here.
    /// </summary>
    public void equipmentItem05()
    {
        if (buttonTime > 0f)
        {
            {
                if (!isEquipmentItem[4])
                {
                    equipmentItemLabel.SetActive(true);

                    equipmentItemLabel.transform.parent = equipmentItem[4].transform;
                    equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);

                    //player prefs save
                    PlayerPrefs.SetInt("nellPendantsGroup", 0);
                    PlayerPrefs.SetInt("nellPendantsNumber", 4);
                    nellPendantsGroup = 0;
                    nellPendantsNumber = 4;


                    if (showGameObject != null)
                    {
                        Destroy(showGameObject);
                    }
                    showGameObject = Instantiate(equipmentItem[4].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
                    showGameObject.transform.parent = targetShowPosition.transform;
                    showGameObject.transform.localScale = new Vector3(1f, 1f, 1f);

                    isEquipmentItemBoolNumber();
                    isEquipmentItem[4] = true;
                }
                else if (isEquipmentItem[4])
                {
                    equipmentItemLabel.SetActive(false);

                    equipmentItemLabel.transform.parent = null;
                    equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);

                    //player prefs renew
                    PlayerPrefs.SetInt("nellPendantsGroup", -1);
                    PlayerPrefs.SetInt("nellPendantsNumber", -1);
                    nellPendantsGroup = -1;
                    nellPendantsNumber = -1;


                    if (showGameObject != null)
                    {
                        Destroy(showGameObject);
                    }

                    isEquipmentItem[4] = false;
                }
            }
        }
        else if (buttonTime < 0f)
        {
            buttonTime = 0.2f;
        }


    }


}
