using UnityEngine;

/// <summary>
/// The ship's screen: the wheel and its four panels. It wakes with the scene (so that the panels
/// register themselves too) and hides until a game is loaded; ScreenDisable covers it while
/// something else has the ship's input.
/// </summary>
public class ShipComputer : MonoBehaviour
{
	public GameObject ScreenDisable;
	public GameObject TheWheelController;

	private void Awake()
	{
		Globals.ShipComputer = this;
		ScreenDisable.SetActive(false);
	}

	/// <summary>
	/// While the tutorial runs (stages 0 to 2) only the teleporter is open, and at stage 2 the
	/// build panel too; the locked segments show a hint instead.
	/// </summary>
	private void OnEnable()
	{
		if (Globals.DataStoreGeneral.CurrGameID == -1)
        {
            return;
        }
        int stage = Globals.DataStoreGeneral.TutorialStage;
		bool tutorial = !Globals.DataStoreGeneral.Settings.SkipTutorial && stage < 3;
		for (int i = 0; i < TheWheelController.transform.childCount; i++)
		{
			WheelButton segment = TheWheelController.transform.GetChild(i).GetComponent<WheelButton>();
			if (tutorial && i != (int)Framework.SHIP_PANELS.TELEPORTER && !(i == (int)Framework.SHIP_PANELS.CUSTOMIZE && stage == 2))
            {
                segment.LockWheelButton();
            }
            else
            {
                segment.UnLockWheelButton();
            }
        }
	}

	private void Start()
	{
		if (Globals.DataStoreGeneral.CurrGameID == -1)
        {
            gameObject.SetActive(false);
        }
    }
}
