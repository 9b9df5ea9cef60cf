/*
 * Shows a controller debug readout, refreshed each frame. It lists the joystick names Unity
 * reports and the selected controller type, the value of each numbered test axis, and whether each
 * joystick button is held, with one text child per axis or button.
 */
using UnityEngine;
using TMPro;

public class ControllerTester : MonoBehaviour
{
	public GameObject TheControllerAxis;
	public GameObject TheControllerButtons;
	public TextMeshProUGUI TheJoystickNames;
	bool prevControllerEnabled = false; 
	
	// ------------------------------------------------------------------------
	
	void OnEnable()
	{
		Input.ResetInputAxes();
	}
	
	void Update () 
	{

		// get con names
		string[] names = Input.GetJoystickNames ();
		TheJoystickNames.text = "";
		bool anyActive = false;
		for (int i = 0; i < names.Length; i++) 
		{
			TheJoystickNames.text += "ControllerName" + i + " =  |" + names [i] + "|<br>";
			// An empty name marks a slot with no device, so only non-empty names count as a
			// connected controller.
			if (names[i] != "")
				anyActive = true;
		}
		if (prevControllerEnabled != anyActive)
		{
			// Input axes are reset whenever the connected state flips, in either direction.
			Input.ResetInputAxes();
		}
		prevControllerEnabled = anyActive;
		TheJoystickNames.text += "<br> Controller Selected Type: " + Globals.DataStoreGeneral.ControllerType;
		if (!anyActive)
		{
			TheJoystickNames.text = "<No Controller>";
		}		
		// show axis
		for (int i=0;i<TheControllerAxis.transform.childCount;++i)
		{
			string axisName = "ControllerTesterAxis_" + (i+1).ToString("D2");
			TheControllerAxis.transform.GetChild(i).GetComponent<TextMeshProUGUI>().text = "Axis" + (i+1).ToString("D2") + " = " + Input.GetAxis (axisName);	
		}
		// show buttons 
		for (int i=0;i<TheControllerButtons.transform.childCount;++i)
		{
			TheControllerButtons.transform.GetChild(i).GetComponent<TextMeshProUGUI>().text = "Button" + (i).ToString("D2") + " = " + (Input.GetKey(KeyCode.JoystickButton0 + i).ToString());
		}
	
	}
}
