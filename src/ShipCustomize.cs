using UnityEngine;
using TMPro;

/// <summary>
/// The ship's build panel: the upgrade selected to build (an item of the customize types, built
/// once the hold has one), and the hover frame that the material entries share.
/// </summary>
public class ShipCustomize : MonoBehaviour
{
	public class ItemData
	{
		public int ItemID;
		public int ItemType;
	}

	public GameObject MaterialsMouseOver;
	public TextMeshProUGUI TheItemName;
	public CanvasGroup TheBuildButton;

	private ItemData currentItem = new ItemData { ItemType = Consts.INVENT.ITEM_TYPES.CUSTOMIZE_MINING, ItemID = 0 };

	private void Awake()
	{
		Globals.ShipCustomize = this;
		MaterialsMouseOver.SetActive(false);
	}

	public ItemData GetCurrentItem()
	{
		return currentItem;
	}

	/// <summary>
	/// Turns the wheel to the build panel and selects the upgrade there.
	/// </summary>
	public void SelectUpgradeFromType(int itemType, int itemID)
	{
		Globals.ShipComputer.TheWheelController.GetComponent<WheelController>().SelectPanel((int)Framework.SHIP_PANELS.CUSTOMIZE, true, null);
		currentItem = new ItemData { ItemType = itemType, ItemID = itemID };
		TheItemName.text = Globals.DataStoreInventory.GetItem(itemType, itemID).ItemName;
		UpdatePanelAlphas();
	}

	/// <summary>
	/// The build button is faded out once the selected upgrade is built.
	/// </summary>
	public void UpdatePanelAlphas()
	{
		bool built = Globals.DataStoreInventory.GetItem(currentItem.ItemType, currentItem.ItemID).ItemInvCount > 0;
		TheBuildButton.alpha = built ? 0.5f : 1f;
		TheBuildButton.interactable = !built;
	}

	/// <summary>
	/// Weapon specialist once every gun upgrade is built, build it all once every upgrade is.
	/// </summary>
	public void AchievementsChkBuiltItems()
	{
		if (AllBuilt(Consts.INVENT.ITEM_TYPES.CUSTOMIZE_GUN, Consts.INVENT.ITEM_TYPES.CUSTOMIZE_GUN))
		{
			Globals.Achievements.AchievementUnlock(Consts.ACHIEVEMENTS.TYPE.BUILD_ALL_WEAPONS);
		}
		if (AllBuilt(Consts.INVENT.ITEM_TYPES.CUSTOMIZE_GUN, Consts.INVENT.ITEM_TYPES.CUSTOMIZE_SUIT))
		{
			Globals.Achievements.AchievementUnlock(Consts.ACHIEVEMENTS.TYPE.BUILD_EVERYTHING);
		}
	}

	private bool AllBuilt(int fromType, int toType)
	{
		for (int t = fromType; t <= toType; t++)
		{
			for (int i = 0; i < Globals.DataStoreInventory.GetItemsCount(t); i++)
			{
				if (Globals.DataStoreInventory.GetItem(t, i).ItemInvCount == 0)
				{
					return false;
				}
			}
		}
		return true;
	}

	public void DEVCONSOLE_BuildAll()
	{
		for (int t = Consts.INVENT.ITEM_TYPES.CUSTOMIZE_GUN; t <= Consts.INVENT.ITEM_TYPES.CUSTOMIZE_SUIT; t++)
		{
			for (int i = 0; i < Globals.DataStoreInventory.GetItemsCount(t); i++)
			{
				Globals.DataStoreInventory.GetItem(t, i).ItemInvCount = 1;
			}
		}
		UpdatePanelAlphas();
		AchievementsChkBuiltItems();
		TutorialChkBuilt();
	}

	public void DEVCONSOLE_BuildItem(int itemType, int itemID)
	{
		Build(itemType, itemID);
	}

	/// <summary>
	/// The Build button, while it is interactable: asks to confirm, then builds the selected
	/// upgrade; Cancel leaves it.
	/// </summary>
	public void BuildButtonClicked()
	{
		Globals.GUIController.DisplayModalInfo(Consts.UI_INFO.MSG_TEXT.CUSTOMIZE_ITEMBUILD_CONFIRM, new[] { Consts.UI_INFO.BUTTON_TEXT.CUSTOMIZE_ITEMBUILD, Consts.UI_INFO.BUTTON_TEXT.CANCEL }, new System.Action[] { () => Build(currentItem.ItemType, currentItem.ItemID), null }, 0, 1);
	}

	private void Build(int itemType, int itemID)
	{
		Globals.DataStoreInventory.GetItem(itemType, itemID).ItemInvCount = 1;
		UpdatePanelAlphas();
		AchievementsChkBuiltItems();
		TutorialChkBuilt();
	}

	/// <summary>
	/// At tutorial stage 2, the Mining Upgrade built opens every segment: stage 3, with its
	/// dialogue; the pointers at the build segment and its button go.
	/// </summary>
	private void TutorialChkBuilt()
	{
		if (Globals.DataStoreGeneral.TutorialStage == 2 && Globals.DataStoreInventory.GetItem(Consts.INVENT.ITEM_TYPES.CUSTOMIZE_MINING, Consts.INVENT.ITEM_NAMES.CUSTOMIZE_ITEMS.MINING_LASER.POWER_UPGRADE_1).ItemInvCount > 0)
		{
			Globals.DataStoreGeneral.TutorialStage++;
			Globals.DataStoreGeneral.PanelInventoryLocked = false;
			Globals.ShipComputer.SetLocks();
			Globals.ShipComputer.TheWheelController.transform.GetChild((int)Framework.SHIP_PANELS.CUSTOMIZE).GetComponent<WheelButton>().ClearEffect();
			Globals.GUIController.TheUIHighlighter.StopHighlight();
			StartCoroutine(Globals.ShipComputer.TutorialDialogue(Consts.UI_INFO.GAME_MSGS.AI_FULL_SCREEN.TYPES.TUTORIAL_03, new[] { Consts.UI_INFO.GAME_MSGS.MSG.TUTORIAL_03_AI }));
		}
	}
}
