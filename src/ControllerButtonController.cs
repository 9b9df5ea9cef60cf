/*
 * Shows a controller button prompt beside a UI element by borrowing an image from a shared pool on
 * the GUI controller, with one pool per ButtonType. OnEnable claims the first free image, marks it
 * in ControllerButtonsUsed, parents and sizes it under this object, and shifts ButtonText right to
 * make room. OnDisable hides the image and hands it back. While nothing is claimed, the other
 * methods only store state, and the image is only ever activated while a controller is active.
 */
using UnityEngine;
using UnityEngine.EventSystems; 
using TMPro;
using UnityEngine.UI;

public class ControllerButtonController : MonoBehaviour   
{
	public int ButtonType;
	public string ButtonDescription;
	public int ButtonImgSize;
	public TextMeshProUGUI ButtonText;
	public float TextPaddingLeft;
	public float ButtonImgPaddingLeft;
	public bool OnlyShowIfSelected;  
	public System.Action DisabledCB;
	/// <summary>
	/// Holds the last requested disabled state, so it can be applied once an image is claimed.
	/// </summary>
	private bool Disabled;
	/// <summary>
	/// Slot of the claimed image in this type's pool, or -1 when none is held: before enable, after
	/// disable, or when every image was already taken.
	/// </summary>
	int poolNumUsed = -1;
	bool selected = false;

	public void SetDisabled(bool disabled)
	{
		Disabled = disabled;
		if (poolNumUsed == -1)
		{
			return;
		}
		// Greying swaps in the greyscale material, and null restores the image's default UI
		// material.
		if (disabled)
		{
			Globals.GUIController.ControllerButtons[ButtonType].TheButton[poolNumUsed].GetComponent<Image>().material = Globals.GUIController.MatGreyScale;
		}
		else
		{
			Globals.GUIController.ControllerButtons[ButtonType].TheButton[poolNumUsed].GetComponent<Image>().material = null;
		}
	}
	
	void OnEnable()
	{
		poolNumUsed = -1;
		selected = false;
		for (int i = 0;i<Globals.GUIController.ControllerButtons[ButtonType].TheButton.Length;++i)
		{
			if (!Globals.GUIController.ControllerButtonsUsed[ButtonType, i])
			{
				Globals.GUIController.ControllerButtons[ButtonType].TheButton[i].SetActive(Globals.DataStoreGeneral.IsControllerActive() && !OnlyShowIfSelected);
				Globals.GUIController.ControllerButtons[ButtonType].TheButton[i].transform.SetParent(transform);
				// poolNumUsed is set before DisabledCB runs, so SetDisabled reaches this image
				// whether the callback calls it or the line after does. That later call also
				// applies any state stored while nothing was claimed.
				poolNumUsed = i;
				if (DisabledCB != null)
				{
					DisabledCB();
				}
				SetDisabled(Disabled);
				Globals.GUIController.ControllerButtons[ButtonType].TheButton[i].transform.localScale = new Vector3 (1f, 1f, 1f);				
				float xpos;
				if (ButtonImgSize == 0)
				{
					Globals.GUIController.ControllerButtons[ButtonType].TheButton[i].GetComponent<RectTransform>().sizeDelta = new Vector2(128, 128);
					xpos = 0f;
				}
				else
				{
					Globals.GUIController.ControllerButtons[ButtonType].TheButton[i].GetComponent<RectTransform>().sizeDelta = new Vector2(ButtonImgSize, ButtonImgSize);
					xpos = 0f;
				}
				xpos += ButtonImgPaddingLeft;
				if (Globals.DataStoreGeneral.IsControllerActive() && ButtonText)
				{
					// Info box buttons keep their margin when their text has five characters or
					// fewer. For example, a label of length 2 stays put, while one of length 6
					// gets TextPaddingLeft.
					if (!this.GetComponent<InfoBoxButton>() || (this.GetComponent<InfoBoxButton>() && ButtonText.text.Length > 5))
					{
						ButtonText.margin = new Vector4(TextPaddingLeft, 0f, 0f, 0f); 
					}
				}
				Globals.GUIController.ControllerButtons[ButtonType].TheButton[i].GetComponent<RectTransform>().anchoredPosition = new Vector3 (xpos, 0, 0);				
				
	
				Globals.GUIController.ControllerButtonsUsed[ButtonType, i] = true;
				
				if (Globals.GUIController.ControllerButtons[ButtonType].TheButton[i].transform.childCount > 0)
				{
					Globals.GUIController.ControllerButtons[ButtonType].TheButton[i].transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = ButtonDescription;
				}
				break;
			}
		}
	}
	
	void OnDisable()
	{
		if (poolNumUsed != -1)
		{
			Globals.GUIController.ControllerButtons[ButtonType].TheButton[poolNumUsed].SetActive(false);
			Globals.GUIController.ControllerButtonsUsed[ButtonType, poolNumUsed] = false;
			if (ButtonText)
			{
				ButtonText.margin = new Vector4(0f, 0f, 0f, 0f); 
			}
			poolNumUsed = -1;
		}
	}

	public void SetSelected(bool s)
	{
		selected = s;
		SetButtonState(s, ButtonType, poolNumUsed);
	}
	
	public void SetButtonState(bool visible, int type, int but)
	{
		if (poolNumUsed == -1)
			return;
		
		// Only the prompt holding exactly this type and slot reacts.
		if (type != ButtonType || but != poolNumUsed)
			return;	
		if (ButtonText)
		{
			if (Globals.DataStoreGeneral.IsControllerActive())
			{
				ButtonText.margin = new Vector4(TextPaddingLeft, 0f, 0f, 0f); 
			}
			else
			{
				ButtonText.margin = new Vector4(0f, 0f, 0f, 0f); 
			}
		}
		// A prompt limited to the selected state refuses to be shown while unselected, but a
		// request to hide it still goes through.
		if ((OnlyShowIfSelected && !selected) && visible)
		{
			return;
		}		
		Globals.GUIController.ControllerButtons[ButtonType].TheButton[poolNumUsed].SetActive(visible  && Globals.DataStoreGeneral.IsControllerActive());
	}
}
