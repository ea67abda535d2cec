/*
 * Shows a paged grid of desks for the current game, ten per page across thirty pages, and turns a
 * click on a free desk into a request to enter it. Desk data is fetched once in Start, and OnGUI
 * redraws the grid on every GUI pass from deskdataAll and nPageNo. For game id 1, a click opens a
 * record popup held in mComData and drawn by drawWinRecord, whose OK button hands entry to
 * CommonData. For other games, the click asks ClientHandle directly. The reply arrives through the
 * desk-enter event, which sets tableStat, and the next OnGUI pass loads the game scene or shows
 * the error text.
 */
using System;
using UnityEngine;

using client;

using packet;

public class monkeytable : MonoBehaviour
{
    /// <summary>
    /// Outcome of the last desk-entry request. Only the desk-enter event handler sets it, and OnGUI
    /// reads it to switch scenes or to show strError.
    /// </summary>
    TableStat tableStat;
    /// <summary>
    /// Current page, 1-based and kept within 1..30 by the arrow buttons. Page p shows desks
    /// (p-1)*10+1 through (p-1)*10+10.
    /// </summary>
    int nPageNo = 1;
    public Texture textureBackground;
    public Texture mWinRecordBg;
    public GUIStyle mWinRecordStyle;
    public GUIStyle mOkBtnStyle;
    public GUIStyle mCancelBtnStyle;

    public GUIStyle styleNormalTable;
    public GUIStyle styleOccupyTable;
    /// <summary>
    /// Style for occupied desks. Start replaces whatever the inspector set with one of the two
    /// occupy styles, chosen by game id.
    /// </summary>
    public GUIStyle styleOcyTable;
    public GUIStyle styleOccupy7pkTable;
    public GUIStyle styleLeftArrow;
    public GUIStyle styleRightArrow;
    public GUIStyle styleUserInfo;
    public GUIStyle styleDeskNo;
    public GUIStyle stylePageNo;
    public GUIStyle styleTooltip;
    public GUIStyle styleReturn;
    /// <summary>
    /// Desk list indexed by desk id minus one. It is loaded once in Start and nothing in this class
    /// reloads it, so the occupancy drawn is as of scene start.
    /// </summary>
    SDeskData[] deskdataAll = null;
    private CommonData mComData;
    private string strError = string.Empty;

    /// <summary>
    /// Scroll offset of the record popup's list, kept in a field so it survives between GUI passes.
    /// </summary>
    Vector2 scrollPosition;

    // Use this for initialization
    void Awake()
    {
        // Application.targetFrameRate is a global setting, so the 40 frames per second cap also
        // holds after this scene is left.
        Application.targetFrameRate = 40;
    }

    void Start()
    {
        mComData = new CommonData();
        deskdataAll = ClientHandle.Instance.getAllDesks(ClientHandle.Instance.GetCurrentGameId());
        // The handler runs for any desk-enter reply raised while this component lives, but its
        // result is acted on only in OnGUI.
        ClientHandle.Instance.ChoseGameDeskToEnterEvent += Instance_ChoseGameDeskToEnterEvent;
        if (ClientHandle.Instance.GetCurrentGameId() == 1)
        {
            styleOcyTable = styleOccupy7pkTable;
        }
        else
        {
            styleOcyTable = styleOccupyTable;
        }
    }

    void Instance_ChoseGameDeskToEnterEvent(int gameID, int desktopID, int error)
    {
        // Once entry has succeeded, later replies are ignored, so a following error cannot cancel
        // the scene load OnGUI is about to do.
        if (tableStat == TableStat.success)
        {
            return;
        }

        // Error codes 0 and 33 are both treated as a successful entry.
        if (error == 0)
        {
            tableStat = TableStat.success;
        }
        else if (error == 33)
        {
            tableStat = TableStat.success;
        }
        else
        {
            // Any other error marks the attempt failed, which leaves the table grid drawn so
            // another desk can be picked, with the error's text.
            strError = ErrorDict.error_string(error, LANG.L_CHINESE);
            tableStat = TableStat.failed;
        }
    }

    private void ChoseAndEnterGame(Rect rect, int deskId)
    {
        int GameId = ClientHandle.Instance.GetCurrentGameId();
        if (GameId == 1)
        {
            // The popup is placed 30 pixels above the desk's top edge.
            int y = (int)rect.y - 30;
            // The popup goes to the right of the desk unless that would pass the 800-pixel group
            // width; then it goes to the desk's left side, overlapping by 2 pixels. With a
            // 200-wide background, the desk at x 605 (xMax 715) gives 915 > 800, so x becomes 605
            // - 200 + 2 = 407. The desk at x 85 (xMax 195) gives 395, so x stays 195.
            if (rect.xMax + mWinRecordBg.width > 800)
            {
                rect.Set(rect.x - mWinRecordBg.width + 2,y,mWinRecordBg.width,mWinRecordBg.height);
            }
            else
            {
                rect.Set(rect.xMax,y,mWinRecordBg.width,mWinRecordBg.height);
            }
            // Game 1 sends no entry request here: it passes the desk id and popup rect to
            // mComData, and entry starts only from the popup's OK button in drawWinRecord.
            mComData.GetGameRecord(deskId, rect);
            return;
        }

        // Other games request entry at once, and the reply comes back through
        // Instance_ChoseGameDeskToEnterEvent.
        ClientHandle.Instance.choseGameDeskToEnter(GameId, deskId);
    }

    private void drawWinRecord()
    {
        // Draws nothing until mComData's mShowRecord flag is set.
        if (!mComData.mShowRecord)
        {
            return;
        }

        GUI.Label(mComData.GetDrawRect(), mWinRecordBg);
        GUI.Label(mComData.mDeskTxtRect, mComData.mDeskId.ToString(), mWinRecordStyle);
        scrollPosition = GUI.BeginScrollView(mComData.mTextRect, scrollPosition, mComData.mTextViewRect,false,false);
        // A one-column selection grid serves as a list of record lines. The selected index is
        // passed as 0 and the return value is dropped, so clicks never change the selection.
        GUI.SelectionGrid(mComData.mTextGridRect, 0, mComData.GetGame7PKRecordContents(), 1, mWinRecordStyle);
        GUI.EndScrollView();

        if (GUI.Button(mComData.mOkBtnRect, String.Empty, mOkBtnStyle))
        {
            mComData.EnterGame();
        }

        if (GUI.Button(mComData.mCancelBtnRect, String.Empty, mCancelBtnStyle))
        {
            mComData.close();
        }
    }

    void OnGUI()
    {
        string tooltip = string.Empty;

        // A success set by the event handler is handled here, on the next GUI pass after the
        // reply.
        if (tableStat == TableStat.success)
        {
            int gameId = ClientHandle.Instance.GetCurrentGameId();
            // Game 3 loads "run" and game 1 loads "7pkgame". Any other id loads no scene, but the
            // screen is still destroyed below.
            switch (gameId)
            {
                case 3:
                    Application.LoadLevel("run");
                    break;
                case 1:
                    Application.LoadLevel("7pkgame");
                    break;
                case 4:
                    break;
                default:
                    break;
            }

            Destroy(this.gameObject);
            Destroy(this);
            return;
        }

        // All later rects are relative to this 800 by 600 group drawn with the background texture.
        GUI.BeginGroup(new Rect(0, 0, 800, 600), textureBackground);
        GUI.Label(new Rect(120, 555, 210, 22), ClientHandle.Instance.getPlayerName(), styleUserInfo);
        GUI.Label(new Rect(540, 555, 220, 22), ClientHandle.Instance.getPlayerMoney().ToString(), styleUserInfo);

        // The left arrow is drawn only above page 1 and the right arrow only below page 30, so the
        // clamps after each step are a second guard.
        if (nPageNo > 1 && GUI.Button(new Rect(12, 274, 64, 64), String.Empty, styleLeftArrow))
        {
            nPageNo--;
            if (nPageNo < 1)
                nPageNo = 1;
        }

        if (nPageNo < 30 && GUI.Button(new Rect(724, 274, 64, 64), String.Empty, styleRightArrow))
        {
            nPageNo++;
            if (nPageNo > 30)
                nPageNo = 30;
        }

        GUI.Label(new Rect(380, 8, 32, 32), nPageNo.ToString() + "/30", stylePageNo);

        // Each of the ten blocks below draws one desk slot, and pageID here is the desk id: slot k
        // on page p is (p-1)*10+k, so page 3 slot 7 is desk 27 at index 26. Slots past the array
        // length are left blank. An occupied desk is a button that only carries an "id:userName"
        // tooltip and does nothing when clicked; a free desk can be clicked.
        int pageID = (nPageNo - 1) * 10 + 1;
        if (deskdataAll.LongLength >= pageID)
        {
            if (deskdataAll[pageID - 1].occupy > 0)
            {
                GUIContent content = new GUIContent();
                content.tooltip = pageID.ToString() + ":" + deskdataAll[pageID - 1].userName;
                GUI.Button(new Rect(85, 122, 110, 167), content, styleOcyTable);

                //tooltip
                if (tooltip != GUI.tooltip)
                {
                    // The tooltip strip sits right under the desk: 122 + 167 = 289.
                    GUI.Label(new Rect(85, 289, 110, 20), GUI.tooltip, styleTooltip);
                    tooltip = GUI.tooltip;
                }
            }
            else
            {
                // On a click the rect goes to ChoseAndEnterGame, where the game-1 path uses it to
                // place the record popup.
                Rect rect = new Rect(85, 122, 110, 167);
                if (GUI.Button(rect, String.Empty, styleNormalTable))
                {
                    ChoseAndEnterGame(rect, pageID);
                }
            }
        }

        pageID = (nPageNo - 1) * 10 + 2;
        if (deskdataAll.LongLength >= pageID)
        {
            if (deskdataAll[pageID - 1].occupy > 0)
            {
                GUIContent content = new GUIContent();
                content.tooltip = pageID.ToString() + ":" + deskdataAll[pageID - 1].userName;
                GUI.Button(new Rect(215, 122, 110, 167), content, styleOcyTable);

                //tooltip
                if (tooltip != GUI.tooltip)
                {
                    GUI.Label(new Rect(215, 289, 110, 20), GUI.tooltip, styleTooltip);
                    tooltip = GUI.tooltip;
                }
            }
            else
            {
                Rect rect = new Rect(215, 122, 110, 167);
                if (GUI.Button(rect, String.Empty, styleNormalTable))
                {
                    ChoseAndEnterGame(rect, pageID);
                }
            }
        }

        pageID = (nPageNo - 1) * 10 + 3;
        if (deskdataAll.LongLength >= pageID)
        {
            if (deskdataAll[pageID - 1].occupy > 0)
            {
                GUIContent content = new GUIContent();
                content.tooltip = pageID.ToString() + ":" + deskdataAll[pageID - 1].userName;
                GUI.Button(new Rect(345, 122, 110, 167), content, styleOcyTable);

                //tooltip
                if (tooltip != GUI.tooltip)
                {
                    GUI.Label(new Rect(345, 289, 110, 20), GUI.tooltip, styleTooltip);
                    tooltip = GUI.tooltip;
                }
            }
            else
            {
                Rect rect = new Rect(345, 122, 110, 167);
                if (GUI.Button(rect, String.Empty, styleNormalTable))
                {
                    ChoseAndEnterGame(rect, pageID);
                }
            }
        }

        pageID = (nPageNo - 1) * 10 + 4;
        if (deskdataAll.LongLength >= pageID)
        {
            if (deskdataAll[pageID - 1].occupy > 0)
            {
                GUIContent content = new GUIContent();
                content.tooltip = pageID.ToString() + ":" + deskdataAll[pageID - 1].userName;
                GUI.Button(new Rect(475, 122, 110, 167), content, styleOcyTable);

                //tooltip
                if (tooltip != GUI.tooltip)
                {
                    GUI.Label(new Rect(475, 289, 110, 20), GUI.tooltip, styleTooltip);
                    tooltip = GUI.tooltip;
                }
            }
            else
            {
                Rect rect = new Rect(475, 122, 110, 167);
                if (GUI.Button(rect, String.Empty, styleNormalTable))
                {
                    ChoseAndEnterGame(rect, pageID);
                }
            }
        }

        pageID = (nPageNo - 1) * 10 + 5;
        if (deskdataAll.LongLength >= pageID)
        {
            if (deskdataAll[pageID - 1].occupy > 0)
            {
                GUIContent content = new GUIContent();
                content.tooltip = pageID.ToString() + ":" + deskdataAll[pageID - 1].userName;
                GUI.Button(new Rect(605, 122, 110, 167), content, styleOcyTable);

                //tooltip
                if (tooltip != GUI.tooltip)
                {
                    GUI.Label(new Rect(605, 289, 110, 20), GUI.tooltip, styleTooltip);
                    tooltip = GUI.tooltip;
                }
            }
            else
            {
                Rect rect = new Rect(605, 122, 110, 167);
                if (GUI.Button(rect, String.Empty, styleNormalTable))
                {
                    ChoseAndEnterGame(rect, pageID);
                }
            }
        }

        // The second row starts at y 341, 219 pixels below the first, and uses the same five x
        // positions, 85 + 130*i.
        pageID = (nPageNo - 1) * 10 + 6;
        if (deskdataAll.LongLength >= pageID)
        {
            if (deskdataAll[pageID - 1].occupy > 0)
            {
                GUIContent content = new GUIContent();
                content.tooltip = pageID.ToString() + ":" + deskdataAll[pageID - 1].userName;
                GUI.Button(new Rect(85, 341, 110, 167), content, styleOcyTable);

                //tooltip
                if (tooltip != GUI.tooltip)
                {
                    GUI.Label(new Rect(85, 508, 110, 20), GUI.tooltip, styleTooltip);
                    tooltip = GUI.tooltip;
                }
            }
            else
            {
                Rect rect = new Rect(85, 341, 110, 167);
                if (GUI.Button(rect, String.Empty, styleNormalTable))
                {
                    ChoseAndEnterGame(rect, pageID);
                }
            }
        }

        pageID = (nPageNo - 1) * 10 + 7;
        if (deskdataAll.LongLength >= pageID)
        {
            if (deskdataAll[pageID - 1].occupy > 0)
            {
                GUIContent content = new GUIContent();
                content.tooltip = pageID.ToString() + ":" + deskdataAll[pageID - 1].userName;
                GUI.Button(new Rect(215, 341, 110, 167), content, styleOcyTable);

                //tooltip
                if (tooltip != GUI.tooltip)
                {
                    GUI.Label(new Rect(215, 508, 110, 20), GUI.tooltip, styleTooltip);
                    tooltip = GUI.tooltip;
                }
            }
            else
            {
                Rect rect = new Rect(215, 341, 110, 167);
                if (GUI.Button(rect, String.Empty, styleNormalTable))
                {
                    ChoseAndEnterGame(rect, pageID);
                }
            }
        }

        pageID = (nPageNo - 1) * 10 + 8;
        if (deskdataAll.LongLength >= pageID)
        {
            if (deskdataAll[pageID - 1].occupy > 0)
            {
                GUIContent content = new GUIContent();
                content.tooltip = pageID.ToString() + ":" + deskdataAll[pageID - 1].userName;
                GUI.Button(new Rect(345, 341, 110, 167), content, styleOcyTable);

                //tooltip
                if (tooltip != GUI.tooltip)
                {
                    GUI.Label(new Rect(345, 508, 110, 20), GUI.tooltip, styleTooltip);
                    tooltip = GUI.tooltip;
                }
            }
            else
            {
                Rect rect = new Rect(345, 341, 110, 167);
                if (GUI.Button(rect, String.Empty, styleNormalTable))
                {
                    ChoseAndEnterGame(rect, pageID);
                }
            }
        }

        pageID = (nPageNo - 1) * 10 + 9;
        if (deskdataAll.LongLength >= pageID)
        {
            if (deskdataAll[pageID - 1].occupy > 0)
            {
                GUIContent content = new GUIContent();
                content.tooltip = pageID.ToString() + ":" + deskdataAll[pageID - 1].userName;
                GUI.Button(new Rect(475, 341, 110, 167), content, styleOcyTable);

                //tooltip
                if (tooltip != GUI.tooltip)
                {
                    GUI.Label(new Rect(475, 508, 110, 20), GUI.tooltip, styleTooltip);
                    tooltip = GUI.tooltip;
                }
            }
            else
            {
                Rect rect = new Rect(475, 341, 110, 167);
                if (GUI.Button(rect, String.Empty, styleNormalTable))
                {
                    // For this slot the desk id is also stored in PlayerPrefs under "deskId"
                    // before entering.
                    PlayerPrefs.SetInt("deskId",pageID);
                    ChoseAndEnterGame(rect, pageID);
                }
            }
        }

        pageID = (nPageNo - 1) * 10 + 10;
        if (deskdataAll.LongLength >= pageID)
        {
            if (deskdataAll[pageID - 1].occupy > 0)
            {
                GUIContent content = new GUIContent();
                content.tooltip = pageID.ToString() + ":" + deskdataAll[pageID - 1].userName;
                GUI.Button(new Rect(605, 341, 110, 167), content, styleOcyTable);

                //tooltip
                if (tooltip != GUI.tooltip)
                {
                    GUI.Label(new Rect(605, 508, 110, 20), GUI.tooltip, styleTooltip);
                    tooltip = GUI.tooltip;
                }
            }
            else
            {
                Rect rect = new Rect(605, 341, 110, 167);
                if (GUI.Button(rect, String.Empty, styleNormalTable))
                {
                    PlayerPrefs.SetInt("deskId",pageID);
                    ChoseAndEnterGame(rect, pageID);
                }
            }
        }

        // Desk numbers are drawn at x 130 + 130*i: at y 92 above the top row and at y 311 above
        // the bottom row. They are drawn whether or not the array has that desk. On page 2, i = 0
        // labels desk 11 on top and desk 16 below.
        for (int i = 0; i < 5; ++i)
        {
            Rect rect = new Rect(130 + i * 130, 92, 20, 20);
            pageID = (nPageNo - 1) * 10 + i + 1;
            GUI.Label(rect, pageID.ToString(), styleDeskNo);
            rect = new Rect(130 + i * 130, 311, 20, 20);
            GUI.Label(rect, ((nPageNo - 1) * 10 + i + 6).ToString(), styleDeskNo);
        }

        // The popup is drawn after the grid so that it appears on top of the desks.
        drawWinRecord();

        if (tableStat == TableStat.failed)
        {
            // The failure text stays on screen until a later reply changes tableStat.
            GUI.Label(new Rect(160, 290, 400, 40), strError, "CustTextField");
        }

        // Return to lobby.
        if (GUI.Button(new Rect(760, 0, 40, 40), String.Empty, styleReturn))
        {
            // Leaves for the lobby scene and removes this screen, as the success path does.
            Application.LoadLevel("lobby");
            Destroy(this.gameObject);
            Destroy(this);
        }

        GUI.EndGroup();
    }

    void Update()
    {
        // GetKey is true on every frame the key is held, so holding Escape or Home quits.
        if (Input.GetKey(KeyCode.Escape) || Input.GetKey(KeyCode.Home))
        {
            Application.Quit();
        }
    }

    void OnApplicationQuit()
    {
        // Calls close on the shared ClientHandle instance as the application exits.
        ClientHandle.Instance.close();
    }
}
