/*
 * Handles one mouse-up in Unity's immediate-mode GUI. It takes a passive control ID, reads the
 * event type for that control, and consumes a single-click mouse-up with Use so that later GUI
 * code in the same pass ignores it.
 */
using UnityEngine;

public class GameMouse
{
	private Game7pk mParent;

	public GameMouse(Game7pk parent)
	{
		this.mParent = parent;
	}

	public void Clicked()
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = UnityEngine.Event.current.GetTypeForControl(controlID);
		switch (typeForControl)
		{
		case EventType.MouseUp:
		{
			UnityEngine.Event current = UnityEngine.Event.current;
			if (current.isMouse && current.type == EventType.MouseUp && current.clickCount == 1)
			{
				UnityEngine.Vector3 v = UnityEngine.Camera.main.ScreenToWorldPoint(Input.mousePosition);
				if (Input.GetMouseButton(0))
				{
				}
				else if (Input.GetMouseButton(1))
				{
				}
				current.Use();
				return;
			}
			break;
		}
		case EventType.MouseMove:
			break;
		}
	}
}
