/*
 * Two-slot version of the shoe toggle. Trousers slot 0 or 1 is saved as nellTrousersGroup with
 * nellTrousersNumber 0, and -1/-1 marks nothing equipped. Start restores the saved slot and then
 * hides the panel. The buttonTime value, set by initialization and drained by Update, decides
 * whether a press toggles or only reloads.
 */
using UnityEngine;

public class EquipmentItem_TrousersScript : MonoBehaviour
{
    [SerializeField] private GameObject equipmentItemLabel;
    /// <summary>
    /// Slots 0 and 1, each with a direct child named image.
    /// </summary>
    [SerializeField] private GameObject[] equipmentItem;

    /// <summary>
    /// At most one flag is true after an equip.
    /// </summary>
    [SerializeField] private bool[] isEquipmentItem;

    public int nellTrousersGroup;
    public int nellTrousersNumber;

    [SerializeField] private Transform targetShowPosition;
    /// <summary>
    /// The single preview clone, replaced or destroyed on every toggle.
    /// </summary>
    [SerializeField] private GameObject showGameObject;

    [SerializeField] private float buttonTime = 2f;
    void Start()
    {
        // Must run while the object is active, before it hides itself.
        TrousersInitializationSetting();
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
        // Goes negative without bound until a toggle call reloads it.
        buttonTime -= 1f * Time.deltaTime;
    }


    void TrousersInitializationSetting()
    {
        // Missing keys read as 0, which equips slot 0 on a first run.
        nellTrousersGroup = PlayerPrefs.GetInt("nellTrousersGroup");
        nellTrousersNumber = PlayerPrefs.GetInt("nellTrousersNumber");

        // Lets the replayed call pass its buttonTime > 0 guard.
        buttonTime = 0.2f;

        // Group 0 or 1 picks the slot, and the number must be 0. Any other pair, including -1/-1,
        // restores nothing.
        if (nellTrousersGroup == 0 && nellTrousersNumber == 0)
        {
            equipmentItem01();
        }
        if (nellTrousersGroup == 1 && nellTrousersNumber == 0)
        {
            equipmentItem02();
        }
    }

    /// <summary>
    /// Toggle for slot 0. It acts when buttonTime &gt; 0 and reloads 0.2 when buttonTime &lt; 0.
    /// </summary>
    public void equipmentItem01()
    {
        if (buttonTime > 0f)
        {
            if (!isEquipmentItem[0])
            {
                equipmentItemLabel.SetActive(true);

                // Local position is zeroed after reparenting so the label sits at the slot's
                // origin.
                equipmentItemLabel.transform.parent = equipmentItem[0].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);

                //player prefs save
                PlayerPrefs.SetInt("nellTrousersGroup", 0);
                PlayerPrefs.SetInt("nellTrousersNumber", 0);
                nellTrousersGroup = 0;
                nellTrousersNumber = 0;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }
                // Clones the slot's image child at the preview point.
                showGameObject = Instantiate(equipmentItem[0].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                // Undoes the scale adjustment from reparenting.
                showGameObject.transform.localScale = new Vector3(1f, 1f, 1f);

                // Clearing first means only this slot ends up flagged.
                isEquipmentItemBoolNumber();
                isEquipmentItem[0] = true;
            }
            else if (isEquipmentItem[0])
            {
                equipmentItemLabel.SetActive(false);

                // With no parent, the label moves to the world origin.
                equipmentItemLabel.transform.parent = null;
                equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);

                //player prefs renew
                PlayerPrefs.SetInt("nellTrousersGroup", -1);
                // -1 tells initialization to restore nothing.
                PlayerPrefs.SetInt("nellTrousersNumber", -1);
                nellTrousersGroup = -1;
                nellTrousersNumber = -1;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }

                isEquipmentItem[0] = false;
            }
        }
        else if (buttonTime < 0f)
        {
            // Reload only; no toggle happens on this press.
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
                PlayerPrefs.SetInt("nellTrousersGroup", 1);
                PlayerPrefs.SetInt("nellTrousersNumber", 0);
                nellTrousersGroup = 1;
                nellTrousersNumber = 0;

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
                PlayerPrefs.SetInt("nellTrousersGroup", -1);
                PlayerPrefs.SetInt("nellTrousersNumber", -1);
                nellTrousersGroup = -1;
                nellTrousersNumber = -1;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }

                isEquipmentItem[1] = false;
            }
        }
        else if (buttonTime < 0f)
        {
            // Reload only; a further press within about 0.2 s will toggle.
            buttonTime = 0.2f;
        }
    }
}
