/*
 * Runs the same selection toggle as the clothing script, but for a single face slot saved under
 * nellFaceGroup and nellFaceNumber. Start restores the saved pair by calling equipmentItem01 and
 * then hides the object. While the buttonTime countdown is above zero, that call equips or
 * unequips depending on the slot's flag.
 */
using UnityEngine;

public class EquipmentItem_FaceScript : MonoBehaviour
{
    [SerializeField]
    private GameObject equipmentItemLabel;
    [SerializeField]
    private GameObject[] equipmentItem;
    /// <summary>
    /// Needs at least one entry, and equipmentItem[0] needs a direct child named image.
    /// </summary>
    [SerializeField]
    private bool[] isEquipmentItem;
    public int nellFaceGroup;
    public int nellFaceNumber;
    [SerializeField]
    private Transform targetShowPosition;
    [SerializeField]
    private GameObject showGameObject;
    [SerializeField]
    private float buttonTime=2f;
    // Start is called before the first frame update
    void Start()
    {
        detectedEquipment();
        this.gameObject.SetActive(false);
    }

    private void allEquipmentisFalse()
    {
        for (int i = 0; i < isEquipmentItem.Length; i++)
        {
            isEquipmentItem[i] = false;
        }
    }

    private void detectedEquipment()
    {
        // Missing keys read as 0, so with nothing saved the face slot is equipped; after an
        // unequip, the saved -1 skips the call.
        nellFaceGroup = PlayerPrefs.GetInt("nellFaceGroup");
        nellFaceNumber = PlayerPrefs.GetInt("nellFaceNumber");

        buttonTime = 0.2f;

        if (nellFaceGroup==0)
        {
            if (nellFaceNumber==0)
            {
                equipmentItem01();
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        buttonTime -= 1f * Time.deltaTime;
    }

    /// <summary>
    /// Toggles slot 0 as the clothing methods do; an expired countdown only resets buttonTime to
    /// 0.2.
    /// </summary>
    public void equipmentItem01()
    {
		if (buttonTime > 0)
		{
			if (isEquipmentItem[0] == false)
			{
				equipmentItemLabel.SetActive(true);
				equipmentItemLabel.transform.parent = equipmentItem[0].transform;
				equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
				PlayerPrefs.SetInt("nellFaceGroup", 0);
				PlayerPrefs.SetInt("nellFaceNumber", 0);
				nellFaceGroup = 0;
				nellFaceNumber = 0;

				if (showGameObject != null)
				{
					Destroy(showGameObject);
				}

				showGameObject = Instantiate(equipmentItem[0].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
				showGameObject.transform.parent = targetShowPosition.transform;
				showGameObject.transform.localScale = new Vector3(1f, 1f, 1f);

				allEquipmentisFalse();
				isEquipmentItem[0] = true;
				return;
			}
			else if (isEquipmentItem[0] == true)
			{
				equipmentItemLabel.SetActive(false);
				equipmentItemLabel.transform.parent = null;
				equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
				// -1 fails the group check in detectedEquipment, so an unequipped face stays
				// unequipped after a restart.
				PlayerPrefs.SetInt("nellFaceGroup", -1);
				PlayerPrefs.SetInt("nellFaceNumber", -1);
				nellFaceGroup = -1;
				nellFaceNumber = -1;

				if (showGameObject != null)
				{
					Destroy(showGameObject);
				}
				isEquipmentItem[0] = false;
				return;
			}
		}
		else if (buttonTime < 0)
		{
			buttonTime = 0.2f;
		}
    }
}
