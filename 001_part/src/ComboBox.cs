using UnityEngine;

/// <summary>
/// Drop-down list: a click on its button opens the list below it and another closes it; a click on
/// an item selects it, shows its text on the button and closes the list.
/// </summary>
public class ComboBox
{
    private Rect rect;
    private string buttonStyle;
    private string boxStyle;
    private GUIStyle listStyle;

    public GUIContent[] ListContent;
    public bool isClickedComboButton = false;
    // Empty until an item is chosen.
    public string ButtonContent;
    public int SelectedItemIndex = -1;

    public ComboBox(Rect rect, GUIContent buttonContent, GUIContent[] listContent, string buttonStyle, string boxStyle, GUIStyle listStyle)
    {
        this.rect = rect;
        this.ButtonContent = buttonContent == null ? string.Empty : buttonContent.text;
        this.ListContent = listContent;
        this.buttonStyle = buttonStyle;
        this.boxStyle = boxStyle;
        this.listStyle = listStyle;
    }

    public int Show()
    {
        if (GUI.Button(rect, ButtonContent, buttonStyle))
        {
            isClickedComboButton = !isClickedComboButton;
        }

        if (isClickedComboButton && ListContent != null)
        {
            Rect listRect = new Rect(rect.x, rect.y + rect.height, rect.width, rect.height * ListContent.Length);
            GUI.Box(listRect, string.Empty, boxStyle);
            for (int i = 0; i < ListContent.Length; i++)
            {
                if (GUI.Button(new Rect(rect.x, listRect.y + i * rect.height, rect.width, rect.height), ListContent[i], listStyle))
                {
                    SelectedItemIndex = i;
                    ButtonContent = ListContent[i].text;
                    isClickedComboButton = false;
                }
            }
        }
        return SelectedItemIndex;
    }
}
