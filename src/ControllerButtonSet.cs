using UnityEngine;

/// <summary>
/// The pool of pictures of one controller button (GUIController.ControllerButtons[type]) that
/// ControllerButtonControllers borrow while they are enabled.
/// </summary>
[System.Serializable]
public class ControllerButtonSet
{
	public GameObject[] TheButton;
}
