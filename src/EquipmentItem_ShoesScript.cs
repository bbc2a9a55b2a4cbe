/*
 * Equip and unequip toggle for three shoe slots, saved in nellShoesGroup and nellShoesNumber. The
 * slot index is stored in the group value (0, 1 or 2) while the number stays 0, and -1/-1 means
 * nothing is equipped. Start restores the saved slot and hides the panel. The buttonTime window
 * decides whether a press toggles a slot or only reloads the timer.
 */
using UnityEngine;

public class EquipmentItem_ShoesScript : MonoBehaviour
{
    [SerializeField] private GameObject equipmentItemLabel;
    /// <summary>
    /// Slots 0 to 2. Each needs a direct child named image, which is cloned as the preview.
    /// </summary>
    [SerializeField] private GameObject[] equipmentItem;

    /// <summary>
    /// One flag per slot. Equipping clears them all and then sets one.
    /// </summary>
    [SerializeField] private bool[] isEquipmentItem;

    public int nellShoesGroup;
    public int nellShoesNumber;

    [SerializeField] private Transform targetShowPosition;
    [SerializeField] private GameObject showGameObject;

    /// <summary>
    /// Start overwrites this with 0.2 before the replay, so the 2 lasts only until then.
    /// </summary>
    [SerializeField] private float buttonTime = 2f;
    /// <summary>
    /// The replay runs before SetActive(false). Once the panel is hidden Update stops, and
    /// buttonTime keeps its value until the panel is shown again.
    /// </summary>
    void Start()
    {
       ShoesInitializationSetting();
        this.gameObject.SetActive(false);
    }

    void isEquipmentItemBoolNumber()
    {
        for (int i = 0; i < isEquipmentItem.Length; i++)
        {
            isEquipmentItem[i] = false;
        }
    }


    // Update is called once per frame
    void Update()
    {
        // Decreases with no lower bound while active. For example, 0.5 s after a reload to 0.2 it
        // reads -0.3, and the next press only reloads it.
        buttonTime -= 1f * Time.deltaTime;
    }


    void ShoesInitializationSetting()
    {
        // Missing keys read as 0, so a first run equips slot 0. A saved -1/-1 matches none of the
        // tests below.
        nellShoesGroup = PlayerPrefs.GetInt("nellShoesGroup");
        nellShoesNumber = PlayerPrefs.GetInt("nellShoesNumber");

        // Gives the replayed call a positive window so it passes its guard.
        buttonTime = 0.2f;

        // These are independent ifs, but at most one can match because each requires a different
        // group.
        if (nellShoesGroup == 0 && nellShoesNumber == 0)
        {
            equipmentItem01();
        }
        if (nellShoesGroup == 1 && nellShoesNumber == 0)
        {
            equipmentItem02();
        }
        if (nellShoesGroup == 2 && nellShoesNumber == 0)
        {
            equipmentItem03();
        }
    }

    /// <summary>
    /// Toggle for slot 0 (group 0). It acts only while buttonTime &gt; 0. Below 0 it just reloads
    /// 0.2, and at exactly 0 nothing happens.
    /// </summary>
    public void equipmentItem01()
    {
        if (buttonTime > 0f)
        {
            if (!isEquipmentItem[0])
            {
                equipmentItemLabel.SetActive(true);

                // The parent change keeps the world position, so the local position is zeroed to
                // sit the label on the slot.
                equipmentItemLabel.transform.parent = equipmentItem[0].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);

                //player prefs save
                PlayerPrefs.SetInt("nellShoesGroup", 0);
                // The number is always 0 for shoes; the group carries the slot.
                PlayerPrefs.SetInt("nellShoesNumber", 0);
                nellShoesGroup = 0;
                nellShoesNumber = 0;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }
                // Throws if the slot has no direct child named image.
                showGameObject = Instantiate(equipmentItem[0].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                // Resets the local scale that reparenting adjusted.
                showGameObject.transform.localScale = new Vector3(1f, 1f, 1f);

                // Clearing before setting leaves only this slot flagged.
                isEquipmentItemBoolNumber();
                isEquipmentItem[0] = true;
            }
            else if (isEquipmentItem[0])
            {
                equipmentItemLabel.SetActive(false);

                // Unparented, the hidden label moves to the world origin.
                equipmentItemLabel.transform.parent = null;
                equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);

                //player prefs renew
                PlayerPrefs.SetInt("nellShoesGroup", -1);
                // -1/-1 means no shoes on the next Start.
                PlayerPrefs.SetInt("nellShoesNumber", -1);
                nellShoesGroup = -1;
                nellShoesNumber = -1;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }

                isEquipmentItem[0] = false;
            }
        }
        else if (buttonTime < 0f)
        {
            // Timer reload only; equipment is unchanged.
            buttonTime = 0.2f;
        }
    }

    /// <summary>
    /// Toggle for slot 1, saved as group 1 number 0.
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
                PlayerPrefs.SetInt("nellShoesGroup", 1);
                PlayerPrefs.SetInt("nellShoesNumber", 0);
                nellShoesGroup = 1;
                nellShoesNumber = 0;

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
                PlayerPrefs.SetInt("nellShoesGroup", -1);
                PlayerPrefs.SetInt("nellShoesNumber", -1);
                nellShoesGroup = -1;
                nellShoesNumber = -1;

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
    /// Toggle for slot 2, saved as group 2 number 0. Both arrays need at least three entries.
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
                PlayerPrefs.SetInt("nellShoesGroup", 2);
                PlayerPrefs.SetInt("nellShoesNumber", 0);
                nellShoesGroup = 2;
                nellShoesNumber = 0;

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
                PlayerPrefs.SetInt("nellShoesGroup", -1);
                PlayerPrefs.SetInt("nellShoesNumber", -1);
                nellShoesGroup = -1;
                nellShoesNumber = -1;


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
}
