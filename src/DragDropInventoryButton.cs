/*
 * While an inventory item is being dragged and the pointer rests over a UI button, this repeatedly
 * clicks the "Inventaire" menu's ShiftRight or ShiftLeft element. It picks ShiftRight when the
 * pointer is on the right half of the screen. Entering the button starts a countdown, and leaving
 * it or letting go of the mouse ends the repeat.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using AC;

public class DragDropInventoryButton : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
	[SerializeField] 
	private Button uiButton; 
	[SerializeField] 
	private float totalHoldTime = 0.4f; 
	
	private bool isOver;
	private float currentHold;
	private MenuButton button;

	public void OnPointerEnter(PointerEventData eventData)
	{
		// The countdown starts only if none is running, a button is assigned and an inventory drag
		// is in progress.
		if (!isOver && uiButton != null)
		{
			if (KickStarter.playerInput.GetDragState() == DragState.Inventory)
			{
				StartWait();
			}
		}
	}
	
	public void OnPointerExit(PointerEventData eventData)
	{
		isOver = false;
	}

	void Update()
	{
		if (isOver)
		{
			// Letting go of the mouse stops later repeats, but the countdown below still runs for
			// this frame.
			if (KickStarter.playerInput.GetMouseState() != MouseState.HeldDown)
			{
				isOver = false;
			}
				
			if (currentHold > 0f)
			{
				currentHold -= Time.deltaTime;
					
				// When the countdown reaches zero, the shift fires and StartWait refills it, so
				// holding the pointer here shifts once every totalHoldTime, e.g. every 0.4 s.
				if (currentHold <= 0f)
				{
					var menu = PlayerMenus.GetMenuWithName("Inventaire");
					var state = KickStarter.playerInput.GetMouseState();
					//using right shift only because Rect method making it needs a pointer click to work so i override it for array
					if (KickStarter.playerInput.GetMousePosition().x > Screen.width/2f)
					{
						button = (MenuButton)PlayerMenus.GetElementWithName("Inventaire","ShiftRight");
					}
					else
					{
						button =  (MenuButton)PlayerMenus.GetElementWithName("Inventaire","ShiftLeft");
					}
					button.ProcessClick(menu,0,state);
					StartWait();
				}
			}
		}
	}
	
	private void StartWait()
	{
		isOver = true;
		currentHold = totalHoldTime;
	}
}
