/*
 * Holds the state of one 7PK game-record popup. GetGameRecord lays out every popup rect from one
 * outer rect, marks the popup shown and asks the server for one desk's records. The reply arrives
 * through the RefreshGame7PKRecordEvent handler that the constructor subscribes. That handler
 * turns the records into GUI text and resizes the scroll rects, and the getters hand both out.
 * EnterGame joins the stored desk and then calls close, so GetGameRecord must run first to set
 * mDeskId. Only mRet7PKStr is guarded by mlock.
 */
using packet;
using UnityEngine;
using client;

public class CommonData
{
    /// <summary>
    /// Win ids as carried in Game7PKRecord.mWinId. get7PkWinStr maps each one to a label, and any
    /// value outside 0 to 13 falls through to an empty string.
    /// </summary>
    public enum WIN_MODE_7PK_IDS
    {
        E_NO_WIN = 0,
        E_ROYAL_FLUSH_NJK=1,
        E_ROYAL_FLUSH=2,
        E_5KIND=3,
        E_STR_FLUSH_NJK=4,
        E_STR_FLUSH=5,
        E_4KIND_NJK=6,
        E_4KIND=7,
        E_FULL_HOUSE=8,
        E_FLUSH=9,
        E_STRAIGHT=10,
        E_3KIND=11,
        E_2PAIR=12,
        E_ACE_PAIR=13,
    };


    public Rect m7PKWinRect;
    public Rect mTextRect;
    public Rect mTextViewRect;
    public Rect mTextGridRect;
    public Rect mOkBtnRect;
    public Rect mCancelBtnRect;
    public Rect mDeskTxtRect;
    public bool mShowRecord;

    /// <summary>
    /// Lock for mRet7PKStr. It is created in the constructor, so it is non-null on every instance.
    /// </summary>
    private object mlock = null;
    /// <summary>
    /// Stays -1 until GetGameRecord stores a desk, and EnterGame sends whatever value is here.
    /// </summary>
    public int mDeskId = -1;
    private string mRet7PKStr=string.Empty;
    private GUIContent[] listContent;

    public CommonData()
    {
        mlock = new object();
        mShowRecord = false;
        m7PKWinRect = new Rect(0, 0, 0, 0);
        mTextRect = new Rect(0, 0, 0, 0);
        mOkBtnRect = new Rect(0, 0, 0, 0);
        mCancelBtnRect = new Rect(0, 0, 0, 0);
        mDeskTxtRect = new Rect(0, 0, 0, 0);
        mTextViewRect = new Rect(0, 0, 0, 0);
        mTextGridRect = new Rect(0, 0, 0, 0);

        // Every instance adds its own handler to the shared event, so each instance rebuilds its
        // list on any record reply.
        ClientHandle.Instance.RefreshGame7PKRecordEvent += new System.Action<Game7PKRecord[]>(OnRefreshGame7PKRecordEvent);
    }

    public void GetGameRecord(int deskId, Rect rect)
    {
        mDeskId = deskId;
        m7PKWinRect = rect;

        mShowRecord = true;
        // Worked example of the layout from the outer rect: (100, 50, 300, 200) gives a text rect
        // of (105, 75, 287, 172), OK at (108, 56), Cancel at (152, 56) and the desk label at x
        // 350, which is xMax 400 minus 50.
        mTextRect.Set(rect.x + 5, rect.y + 25, rect.width - 13, rect.height - 28);

        int btnX = (int)rect.x + 8;
        int btnY = (int)rect.y + 6;
        mOkBtnRect.Set(btnX, btnY, 42, 16);
        mCancelBtnRect.Set(btnX + 44, btnY, 42, 16);

        mTextViewRect.Set(rect.x+6, rect.y+26, rect.width - 20, rect.height - 28);
        mTextGridRect.Set(rect.x+6, rect.y+26, rect.width - 24, rect.height - 28);

        btnX = (int)rect.xMax - 50;
        mDeskTxtRect.Set(btnX, btnY, 45, 16);
        // The request is sent only after all rects are set, and the reply comes back through
        // OnRefreshGame7PKRecordEvent.
        ClientHandle.Instance.GetGameRecord(ClientHandle.Instance.GetCurrentGameId(), mDeskId);
    }

    public void OnRefreshGame7PKRecordEvent(Game7PKRecord[] datas)
    {
        string retStr = string.Empty;
        int index = 0;

        listContent = new GUIContent[datas.Length];
        foreach (Game7PKRecord data in datas)
        {

            // Playtime is read as seconds added to 1970-01-01 08:00, a fixed eight-hour shift from
            // the Unix epoch that ignores the device's time zone. Each entry is that time, a line
            // break, then the win label.
            retStr = (new System.DateTime(1970, 1, 1, 8, 0, 0)).AddSeconds((double)data.mPlaytime).ToString() + ":\r\n";
            retStr += get7PkWinStr((WIN_MODE_7PK_IDS)data.mWinId);
            listContent[index++] = new GUIContent(retStr);
        }

        {
            // The height is 40 per record, so 5 records give 200. The width stays as it was,
            // because xMax minus x equals the current width.
            int i = 40 * datas.Length;
            mTextViewRect.Set(mTextViewRect.x, mTextViewRect.y, mTextViewRect.xMax - mTextViewRect.x, i);
            mTextGridRect.Set(mTextGridRect.x, mTextGridRect.y, mTextGridRect.xMax - mTextGridRect.x, i);

            lock (mlock)
            {
                // At this point retStr holds only the last record's text, or an empty string when
                // datas is empty.
                mRet7PKStr = retStr;
            }   
        }
        
    }

    public GUIContent[] GetGame7PKRecordContents()
    {
        return listContent;
    }

    public string GetGame7PKRecordStr()
    {
        lock (mlock)
        {
            return mRet7PKStr;
        }
    }

    public Rect GetDrawRect()
    {
        return m7PKWinRect;
    }

    public void EnterGame()
    {
        ClientHandle.Instance.choseGameDeskToEnter(ClientHandle.Instance.GetCurrentGameId(), mDeskId);
        close();
    }
  
    public void close()
    {
        lock (mlock)
        {
            mRet7PKStr = string.Empty;
        }
        // Zeroing the window rect and clearing mShowRecord hide the popup. listContent is kept
        // until the next reply replaces it.
        m7PKWinRect.Set(0, 0, 0, 0);
        mShowRecord = false;
    }

    private string get7PkWinStr(WIN_MODE_7PK_IDS winId)
    {
        switch (winId)
        {
            case WIN_MODE_7PK_IDS.E_NO_WIN:
                return "normal";
            case WIN_MODE_7PK_IDS.E_ROYAL_FLUSH_NJK:
                return "royal flush(no jk)";
            case WIN_MODE_7PK_IDS.E_ROYAL_FLUSH:
                return "royal flush";
            case WIN_MODE_7PK_IDS.E_5KIND:
                return "5 of a kind";
            case WIN_MODE_7PK_IDS.E_STR_FLUSH_NJK:
                return "straight flush(no jk)";
            case WIN_MODE_7PK_IDS.E_STR_FLUSH:
                return "straight flush";
            case WIN_MODE_7PK_IDS.E_4KIND_NJK:
                return "4 of a kind(no jk)";
            case WIN_MODE_7PK_IDS.E_4KIND:
                return "4 of a kind";
            case WIN_MODE_7PK_IDS.E_FULL_HOUSE:
                return "full house";
            case WIN_MODE_7PK_IDS.E_FLUSH:
                return "flush";
            case WIN_MODE_7PK_IDS.E_STRAIGHT:
                return "straight";
            case WIN_MODE_7PK_IDS.E_3KIND:
                return "3 of a kind";
            case WIN_MODE_7PK_IDS.E_2PAIR:
                return "2 pair";
            case WIN_MODE_7PK_IDS.E_ACE_PAIR:
                return "ace pair";
        }
        return string.Empty;
    }
}
