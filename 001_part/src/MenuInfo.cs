/// <summary>
/// Holds one menu item's rectangle, id, text and state. The state is meant to be one of the four
/// constants and starts at NORMAL, but changeStatue stores any value. isMouseIn checks inclusive
/// edges, so an item at x = 0 with width 10 accepts x from 0 to 10.
/// </summary>
class MenuInfo
{
    public const int NORMAL = 1;
    public const int MOUSEIN = 2;
    public const int MOUSECLICKED = 3;
    public const int FORBIDDEN = 4;

    public int x = 0;
    public int y = 0;
    public int width = 0;
    public int height = 0;
    public int menuId = 0;
    public string menuText;
    public int statue = NORMAL;

    public MenuInfo()
    {

    }

    public MenuInfo(int x_, int y_, int width_, int height_, int menuId_, string menuText_)
    {
        x = x_;
        y = y_;
        width = width_;
        height = height_;
        menuId = menuId_;
        menuText = menuText_;
    }

    public void changeStatue(int statue_)
    {
        statue = statue_;
    }

    public bool isMouseIn(int x_, int y_)
    {
        if(x <= x_ && x_ <= (x + width) && y <= y_ && y_ <= (y + height))
        {
            return true;
        }
        return false;
    }
}
