/*
 * Runs the client view of a seven-card poker table. Start builds the menus, card slots, fonts and
 * audio sources, subscribes to ClientHandle events and asks GameData to send its init request.
 * Server replies arrive through those event handlers and are written into mData, which OnGUI reads
 * on every pass to draw each panel inside a centred 800x600 group. Update checks the quit keys and
 * plays at most one queued sound per frame. When no round is running (next bet 0), two background
 * threads switch between the logo and a scripted demo deal by flipping flags that OnGUI reads.
 */
using UnityEngine;
using System.Collections;

using System.Threading;
using client;

public class Game7pk : MonoBehaviour
{
    private const int SUSPEND_TIEMS = 20;
    private const int CLAC_TIMES = 120;
    /// <summary>
    /// Index into mCardsTexture that is drawn instead of a card's own texture for hidden slots and
    /// for demo state 2, so the texture array needs at least 55 entries.
    /// </summary>
    private const int BEI_MIAN = 54;
    private const int m_silenceTime = 1500;
    /// <summary>
    /// The scrolling message restarts at mCStartPos + 10, and getMsg is passed true while the
    /// message's x equals exactly this value.
    /// </summary>
    private const int mCStartPos = 750;
    /// <summary>
    /// Size of the GUI group that OnGUI centres on screen; every draw coordinate in this class is
    /// relative to that group.
    /// </summary>
    private int mWidth = 800;
    private int mHeight = 600;

    public GUISkin skinLogin;
	public GUIStyle exitStyle;

    /// <summary>
    /// Every card draw uses this size. The slots are 90 px apart, so neighbouring cards overlap by
    /// 139 - 90 = 49 px.
    /// </summary>
    private const int cardWidth = 139;
    private const int cardHeight = 246;

    public Texture mLogoImage;
    public Texture mCardMask;
    /// <summary>
    /// Indexed both by card values from the server (m_cards) and by the fixed demo indices.
    /// </summary>
    public Texture[] mCardsTexture;
    /// <summary>
    /// Top-left corner of each of the seven card slots, filled by initCardPosition.
    /// </summary>
    private int[] mCardPosX;
    private int[] mCardPosY;
    /// <summary>
    /// Demo state per slot: 0 means not drawn, 1 means the slot's mDemoCardIndex texture and 2
    /// means the BEI_MIAN texture. demoThread writes it and OnGUI reads it.
    /// </summary>
    private int[] mIsCardShow = new int[7];
    /// <summary>
    /// Fixed texture indices for the demo deal, set in initDemo.
    /// </summary>
    private int[] mDemoCardIndex = new int[7];

    /// <summary>
    /// Current x of the scrolling message. It moves left one pixel every third OnGUI call and wraps
    /// back to the right.
    /// </summary>
    private int m_advStart;
    /// <summary>
    /// Material bound by DrawRect before it issues GL line calls.
    /// </summary>
    private Material rectMat;

    private GUIStyle mMsgFontPtr;
    private GUIStyle mIinfoFontPtr;
    private GUIStyle mFont;
    private GUIStyle mFont2;
    private GUIStyle mFont3;
    private GUIStyle mFont4;
    private GUIStyle mFont5;

    private GameData mData;
    /// <summary>
    /// Seven buttons kept index-aligned with mMenuTextList. Each menuId is its index minus one, so
    /// Exit gets -1.
    /// </summary>
    private MenuInfo[] mMenuList;
    private GameMouse mMouse;
    private string[] mMenuTextList = new string[7];

    /// <summary>
    /// Set true by the logo timer after 4.5 s and set false when the demo ends. When no round is
    /// running it decides whether the logo or the demo is shown.
    /// </summary>
    private bool m_showCard = false;
    /// <summary>
    /// True while a demo thread owns mIsCardShow. It stops drawCardSence from starting a second
    /// demo thread.
    /// </summary>
    private bool m_showing = false;
    /// <summary>
    /// Keeps only one logo timer alive; logoTimeThread clears it when it finishes so the next logo
    /// phase can start another.
    /// </summary>
    private bool m_logoThreadStart = false;
    private Thread mDemoThread;
    private Thread mLogoTimeThread;

    public AudioClip mWavCreaditClip;
    private AudioSource mWavCreaditSrc;
    public AudioClip mWavOpenCardClip;
    private AudioSource mWavOpenCardSrc;

    /// <summary>
    /// Four looping sources, one for each m_whichWin value from 0 to 3.
    /// </summary>
    private AudioSource[] mAllJpSoundSrcs;
    public AudioClip[] mAllJpSoundClips;

    /// <summary>
    /// Synchronized queue of boxed int sound types. playWav fills it from any thread and playSound
    /// drains it one entry per frame.
    /// </summary>
    private System.Collections.Queue mWavQueues;

    /// <summary>
    /// Counts OnGUI calls for the scroll pace and wraps at 100000.
    /// </summary>
    private int mRateIndex = 0;
    private float mVolumeVal = 0.6f;

    void Awake()
    {
        // Caps the frame rate, which also sets how often Update drains a sound request.
        Application.targetFrameRate = 40;
    }

    // Use this for initialization
    void Start()
    {
        // First position of the scrolling message. Starting 10 px to the right of mCStartPos, it
        // reaches 750 after 10 decrements, about 30 OnGUI calls, and getMsg(true) is then called
        // while it stays there.
        m_advStart = mCStartPos + 10;

        // mMenuList has to exist before initMenuInfo fills it, and ResetMenuState walks it later.
        mMenuList = new MenuInfo[7];
        mMouse = new GameMouse(this);
        mData = new GameData(this);

        // Index-aligned with mMenuList. Index 0 becomes menuId -1, which doMenuClicked treats as
        // leaving the game.
        mMenuTextList[0] = "Exit";
        mMenuTextList[1] = "10C";
        mMenuTextList[2] = "20C";
        mMenuTextList[3] = "X1";
        mMenuTextList[4] = "X2";
        mMenuTextList[5] = "X4";
        mMenuTextList[6] = "X6";

        ((GameEventManage)ClientHandle.Instance).Game7PKResutlEvent += Instance_Game7PKResutlEvent;
        ((GameEventManage)ClientHandle.Instance).Game7PKSettingEvent += Instance_Game7PKSettingEvent;
        ((GameEventManage)ClientHandle.Instance).Game7PKUpdateBankCreditEvent += Instance_Game7PKUpdateBankCreditEvent;
        ((GameEventManage)ClientHandle.Instance).Game7pkUpdateBigBounsEvent += Instance_Game7pkUpdateBigBounsEvent;
        // Results, setting replies, credit updates, bonus updates and broadcast messages all reach
        // mData through these handlers, and OnGUI draws from mData.
        ClientHandle.Instance.NewBrocastMessageEvent += Instance_NewBrocastMessageEvent;

        // Alpha blending lets the lines drawn by DrawRect, whose alpha is forced to 0.1, show as
        // faint outlines over the GUI. Depth writes and culling are off so the lines always draw.
        rectMat = new Material("Shader \"Lines/Colored Blended\" {" +
              "SubShader { Pass { " +
              "    Blend SrcAlpha OneMinusSrcAlpha " +
              "    ZWrite Off Cull Off Fog { Mode Off } " +
              "    BindChannels {" +
              "     Bind \"vertex\", vertex Bind \"color\", color }}}}");

        // In Unity, HideAndDontSave keeps this runtime material and its shader out of the
        // hierarchy and out of saved scenes.
        rectMat.hideFlags = HideFlags.HideAndDontSave;
        rectMat.shader.hideFlags = HideFlags.HideAndDontSave;

        initFontStyle();
        initCardPosition();
        initMenuInfo();
        initDemo();
        initWavSrouce();
        // Runs after all local setup, so the menus that ResetMenuState walks and the sources that
        // playSound uses already exist before a reply to this request is handled.
        mData.setGameDataAndSendInit();
    }

    /// <summary>
    /// Passes the whole result to mData. When m_nextBet is 0 it also highlights the bet unit. For
    /// example, m_betUnitIndex 2 gives menu index 3 ("X1") state 3 and every other button state 1.
    /// </summary>
    private void Instance_Game7PKResutlEvent(Game7PKdataResultData data)
    {
        mData.update(data);
        if (data.m_nextBet == 0)
        {
            ResetMenuState(data.m_betUnitIndex);
        }
    }

    /// <summary>
    /// Any settings reply turns input back on. Only id 4, the bet-unit change that doMenuClicked
    /// sends, changes state here, and only when the result is not negative.
    /// </summary>
    private void Instance_Game7PKSettingEvent(Game7PKSettingData data)
    {
        mData.setInputAvailable(true);
        switch (data.m_setId)
        {
            case 1:
                break;
            case 4:
                if (data.m_result >= 0)
                {
                    mData.m_datas.m_betUnitIndex = data.m_result;
                    ResetMenuState(data.m_result);
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Input is turned back on and both credit figures are replaced with the server's values, which
    /// the info bar and bank button show on the next pass.
    /// </summary>
    private void Instance_Game7PKUpdateBankCreditEvent(Game7PKUpdateBankCreditData data)
    {
        mData.setInputAvailable(true);
        mData.m_datas.m_bankCredit = data.m_bankCredit;
        mData.m_datas.m_credit = data.m_credit;
    }

    /// <summary>
    /// GameData stores the bonus value and id; drawBigBouns shows them.
    /// </summary>
    private void Instance_Game7pkUpdateBigBounsEvent(Game7pkUpdateBigBounsData data)
    {
        mData.updateBigBouns(data.m_bounsCredit, data.m_bounsID);
    }

    /// <summary>
    /// Broadcast text is queued in mData and shown through getMsg by the scrolling message.
    /// </summary>
    private void Instance_NewBrocastMessageEvent(string msg)
    {
        mData.PushMsg(msg);
    }

    /// <summary>
    /// Every source is added as a component on this GameObject. mAllJpSoundClips needs at least
    /// four clips, and those sources loop until a type -1 request calls stopPlay.
    /// </summary>
    private void initWavSrouce()
    {
        mWavQueues = System.Collections.Queue.Synchronized(new System.Collections.Queue());

        mWavCreaditSrc = gameObject.AddComponent<AudioSource>();
        mWavCreaditSrc.clip = mWavCreaditClip;
        mWavCreaditSrc.volume = mVolumeVal;
        mWavCreaditSrc.loop = false;

        mWavOpenCardSrc = gameObject.AddComponent<AudioSource>();
        mWavOpenCardSrc.clip = mWavOpenCardClip;
        mWavOpenCardSrc.volume = mVolumeVal;
        mWavOpenCardSrc.loop = false;

        mAllJpSoundSrcs = new AudioSource[4];
        int i = 0;
        for (; i < 4; i++)
        {
            AudioSource asc = gameObject.AddComponent<AudioSource>();
            asc.clip = mAllJpSoundClips[i];
            asc.volume = mVolumeVal;
            asc.loop = true;
            mAllJpSoundSrcs[i] = asc;
        }
    }

    /// <summary>
    /// A sound type already waiting in the queue is not queued twice, so repeated requests within a
    /// frame play once. The game's threads call this while the frame dequeues, so the walk holds
    /// the queue's lock.
    /// </summary>
    public void playWav(int wavtype)
    {
        lock (mWavQueues.SyncRoot)
        {
            // Each type is queued only when it is absent, so the queue never holds more than one
            // entry per distinct type and this scan stays short.
            foreach (int item in mWavQueues)
            {
                if (item == wavtype)
                {
                    return;
                }
            }
            mWavQueues.Enqueue(wavtype);
        }
    }

    /// <summary>
    /// Stops only the four looping sources; the two one-shot sources play out.
    /// </summary>
    private void stopPlay()
    {
        int i = 0;
        for (; i < 4; i++)
        {
            if (mAllJpSoundSrcs[i].isPlaying)
            {
                mAllJpSoundSrcs[i].Stop();
            }
        }
    }

    /// <summary>
    /// Called from Update. Types 5 and 10 play the one-shot clips and -1 stops the loops. Any other
    /// value plays the loop for the current m_whichWin when it is 0 to 3 and not already playing,
    /// so the requested number does not choose the clip. For example, a queued 7 with m_whichWin 2
    /// plays source 2, and with m_whichWin -1 it does nothing.
    /// </summary>
    private void playSound()
    {
        // An empty queue gives no request this frame.
        object item = mWavQueues.Count > 0 ? mWavQueues.Dequeue() : null;
        if (item == null)
        {
            return;
        }

        // The cast works because playWav only ever enqueues ints.
        int wavtype = (int)item;
        if (wavtype == 5)
        {
            mWavCreaditSrc.Play();
        }
        else if (wavtype == 10)
        {
            mWavOpenCardSrc.Play();
        }
        else if (wavtype == -1)
        {
            stopPlay();
        }
        else if (mData.m_datas.m_whichWin >= 0
            && mData.m_datas.m_whichWin <= 3
            && !mAllJpSoundSrcs[mData.m_datas.m_whichWin].isPlaying)
        {
            // The isPlaying check keeps repeated requests from restarting a loop that is already
            // sounding.
            mAllJpSoundSrcs[mData.m_datas.m_whichWin].Play();
        }
    }

    /// <summary>
    /// Gives the button whose menuId matches state 3 and every other button state 1, including the
    /// two that drawMenuSence never draws.
    /// </summary>
    private void ResetMenuState(int menuResult)
    {
        for (int i = 0; i < mMenuList.Length; i++)
        {
            if (mMenuList[i].menuId == menuResult)
            {
                mMenuList[i].changeStatue(3);
                continue;
            }
            else
            {
                mMenuList[i].changeStatue(1);
            }
        }
    }

    /// <summary>
    /// Slots start at x 38 and are 90 px apart, and odd slots sit 11 px lower. For example, slot 3
    /// is at (308, 316) and slot 6 at (578, 305).
    /// </summary>
    private void initCardPosition()
    {
        mCardPosX = new int[7];
        mCardPosY = new int[7];

        int xstart = 38;
        for (int i = 0; i < 7; i++)
        {
            int x = xstart + i * (90 + 0);
            int y = 305;
            if (i % 2 == 0)
            {
                y = 305;
            }
            else
            {
                y = 305 + 11;
            }
            mCardPosX[i] = x;
            mCardPosY[i] = y;
        }
    }

    /// <summary>
    /// All slots start undrawn. Slots 1 and 3 hold BEI_MIAN, so in the demo they show the BEI_MIAN
    /// texture in both state 1 and state 2.
    /// </summary>
    private void initDemo()
    {
        int i = 0;
        for (; i < 7; i++)
        {
            mIsCardShow[i] = 0;
        }
        i = 0;
        mDemoCardIndex[i++] = 52;
        mDemoCardIndex[i++] = BEI_MIAN;
        mDemoCardIndex[i++] = 53;
        mDemoCardIndex[i++] = BEI_MIAN;
        mDemoCardIndex[i++] = 38;
        mDemoCardIndex[i++] = 51;
        mDemoCardIndex[i++] = 12;
    }

    /// <summary>
    /// The buttons form one column at x 720, 50x25 each, with a 35 px row pitch from y 43. Indices
    /// 0 to 2 use rows 0 to 2 and indices 3 to 6 use rows 1 to 4, so 1 and 2 share rows with 3 and
    /// 4. drawMenuSence hides 1 and 2, leaving Exit, X1, X2, X4 and X6 in order. For example, i = 4
    /// gives y = 43 + 2 * 35 = 113 and menuId 3.
    /// </summary>
    private void initMenuInfo()
    {
        int x = 720;
        int starty = 43;
        int gapy = 25;
        int width = 50;
        int gapH = 10;
        for (int i = 0; i < 7; i++)
        {
            int flag = i;
            if (i > 2)
            {
                flag = i - 2;
            }
            int y = starty + flag * (gapy + gapH);
            mMenuList[i] = new MenuInfo(x, y, width, gapy, i - 1, mMenuTextList[i]);
        }
    }

    /// <summary>
    /// Several draw methods overwrite these text colours before each use, so the colours set here
    /// are only starting values. drawBigBouns changes mFont's alignment and sets it back.
    /// </summary>
    private void initFontStyle()
    {
        mIinfoFontPtr = new GUIStyle();
        mIinfoFontPtr.normal.background = null;
        mIinfoFontPtr.normal.textColor = new Color(0, 0, 0);
        mIinfoFontPtr.fontSize = 18;
        mIinfoFontPtr.fontStyle = FontStyle.Normal;
        mIinfoFontPtr.alignment = TextAnchor.UpperLeft;

        mMsgFontPtr = new GUIStyle();
        mMsgFontPtr.normal.background = null;
        mMsgFontPtr.normal.textColor = new Color(255, 255, 255);
        mMsgFontPtr.fontSize = 24;
        mMsgFontPtr.fontStyle = FontStyle.Normal;
        mMsgFontPtr.alignment = TextAnchor.UpperLeft;

        mFont = new GUIStyle();
        mFont.normal.background = null;
        mFont.normal.textColor = new Color(0, 0, 0);
        mFont.fontSize = 16;
        mFont.fontStyle = FontStyle.Italic;
        mFont.alignment = TextAnchor.UpperLeft;

        mFont2 = new GUIStyle();
        mFont2.normal.background = null;
        mFont2.normal.textColor = new Color(0, 0, 0);
        mFont2.fontSize = 15;
        mFont2.fontStyle = FontStyle.Bold;
        mFont2.alignment = TextAnchor.UpperLeft;

        mFont3 = new GUIStyle();
        mFont3.normal.background = null;
        mFont3.normal.textColor = new Color(0, 0, 0);
        mFont3.fontSize = 26;
        mFont3.fontStyle = FontStyle.Bold;
        mFont3.alignment = TextAnchor.UpperLeft;

        mFont4 = new GUIStyle();
        mFont4.normal.background = null;
        mFont4.normal.textColor = new Color(0, 0, 0);
        mFont4.fontSize = 12;
        mFont4.fontStyle = FontStyle.Italic;
        mFont4.alignment = TextAnchor.UpperLeft;

        mFont5 = new GUIStyle();
        mFont5.normal.background = null;
        mFont5.normal.textColor = new Color(0, 0, 0);
        mFont5.fontSize = 20;
        mFont5.fontStyle = FontStyle.Bold;
        mFont5.alignment = TextAnchor.UpperLeft;
    }

    // Update is called once per frame
    void Update()
    {
        // Quits the application directly, without the server calls that exitCurrentGame makes.
        if (Input.GetKey(KeyCode.Escape) || Input.GetKey(KeyCode.Home))
        {
            Application.Quit();
        }
        playSound();
    }

    /// <summary>
    /// The draw order sets the layering: later panels draw over earlier ones, and the card area
    /// with its two wide hit buttons comes near the end.
    /// </summary>
    void OnGUI()
    {
        GUI.skin = skinLogin;

        // Centres the group. On an 1024x768 screen, for example, its origin is (112, 84).
        GUI.BeginGroup(new Rect((Screen.width - mWidth) / 2, (Screen.height - mHeight) / 2, mWidth, mHeight));

        drawAdvertSence();
        drawJPSence();
        drawTip();
        drawMenuSence();
        drawAppendInfoSence();
        drawAppendWinSence();
        drawFullAndBet();
        drawCardSence();
        drawWinInfo();
        drawBigBouns();

        GUI.EndGroup();
        GUI.skin = null;
    }

    /// <summary>
    /// Leaving is allowed only when no round is running (0) or at step 5 or higher; during steps 1
    /// to 4 a click on Exit does nothing. It sends setting 3, the same message as the bank-credit
    /// button, then leaves the game, loads the monkeytable scene and destroys this object.
    /// </summary>
    private void exitCurrentGame()
    {
        if (mData.m_datas.m_nextBet == 0 || mData.m_datas.m_nextBet >= 5)
        {
            ClientHandle.Instance.game7pkSetting(3, 0);
            ClientHandle.Instance.exitGame(ClientHandle.Instance.GetCurrentGameId());
            Application.LoadLevel("monkeytable");
            Destroy(gameObject);
            Destroy(this);
        }
    }

    /// <summary>
    /// Sets the demo state of slots 0 to top - 1.
    /// </summary>
    private void showChange(int top, int value)
    {
        int i = 0;
        for (; i < top; i++)
        {
            mIsCardShow[i] = value;
        }
    }

    /// <summary>
    /// Runs off the main thread. After 4.5 s it switches the next OnGUI pass from the logo to the
    /// demo, as long as mData.m_canDrawDemoCard is also true, then allows a new timer.
    /// </summary>
    private void logoTimeThread()
    {
        Thread.Sleep(4500);
        setShowCard(true);
        m_logoThreadStart = false;
    }

    /// <summary>
    /// The demo takes about 7 s of sleeps. It reveals slots 0 to 6 in turn, showing slots 1 and 3
    /// first in state 2 and later in state 1, then clears both flags so drawCardSence returns to
    /// the logo and starts a new 4.5 s timer.
    /// </summary>
    private void demoThread()
    {
        setShowing(true);
        showChange(7, 0);
        Thread.Sleep(1000);
        mIsCardShow[0] = 1;
        Thread.Sleep(300);
        mIsCardShow[1] = 2;
        Thread.Sleep(300);
        mIsCardShow[2] = 1;
        Thread.Sleep(100);
        mIsCardShow[3] = 2;
        Thread.Sleep(300);
        mIsCardShow[4] = 1;
        Thread.Sleep(1000);
        mIsCardShow[5] = 1;
        Thread.Sleep(1000);
        mIsCardShow[6] = 1;
        Thread.Sleep(500);
        mIsCardShow[1] = 1;
        Thread.Sleep(500);
        mIsCardShow[3] = 1;
        Thread.Sleep(2000);
        setShowing(false);
        setShowCard(false);
    }

    /// <summary>
    /// Shows the payout-limit line, the bonus card text from mData and the bonus credit centred in
    /// a 175 px box.
    /// </summary>
    private void drawBigBouns()
    {
        int gap = 30;
        mFont.normal.textColor = Color.red;
        GUI.Label(new Rect(230, 162, mWidth - 230, 27), "Pay out limit 100,000 point.", mFont);

        mFont2.normal.textColor = Color.red;
        int x = 271 + gap;
        GUI.Label(new Rect(x, 182, mWidth - x, 27), "BIG BONUS", mFont2);

        mFont3.normal.textColor = Color.red;
        x = 277 + gap;
        GUI.Label(new Rect(x, 220, mWidth - x, 27), mData.getBigBounsCard(), mFont3);

        mFont.normal.textColor = Color.green;
        x = 257 + gap;
        mFont.alignment = TextAnchor.UpperCenter;
        GUI.Label(new Rect(230, 276, 175, 27), mData.m_datas.m_bounsCredit.ToString(), mFont);
        mFont.alignment = TextAnchor.UpperLeft;
    }

    private void drawCursor()
    {
        int x = mData.m_x;
        int y = mData.m_y;
        if (mData.pointInRect(x, y, 94, 33, 12, 16) && mData.getInputAvailable())
        {
        }
        else if (mData.pointInRect(x, y, 34, 300, 800, 256) && mData.getInputAvailable())
        {
        }
        else if (mData.pointInRect(x, y, 135, 74, 50, SUSPEND_TIEMS) && mData.getInputAvailable())
        {
        }
    }

    /// <summary>
    /// Draws ten hand-name rows from y 50 with a 25 px pitch, each only when m_showWin for that
    /// index is set; row 7, for example, is at y 225. The first four rows are red during a round,
    /// with a green letter at x 412. Otherwise rows alternate between yellow and white.
    /// </summary>
    private void drawWinInfo()
    {
        int gap = 60;
        Color[] colors = { Color.yellow, Color.white };

        //1 ROYAL FLUSH", "5 OF A KIND", "STR FLUSH", "4 OF A KIND", "FULL HOUSE","FLUSH", "STRAIGHT", "3 OF A KIND","2 PAIR(10)", "ACE PAIR"
        int x = 372 + gap;
        // The row values drawn at x 625 use the same start and pitch, so each value lines up with
        // its name row.
        int xx = 372 + gap;
        int xr = 352 + gap;
        int rowGap = 25;
        int nextRowH = 50;
        int type = 0;
        int y = 0;
        mFont5.normal.textColor = Color.yellow;
        if (mData.m_datas.m_nextBet > 0)
        {
            y = nextRowH + (type++) * rowGap;
            mFont5.normal.textColor = Color.green;
            GUI.Label(new Rect(xr, y, mWidth - xr, 27), "N", mFont5);
            if (mData.m_showWin[0])
            {
                mFont5.normal.textColor = Color.red;
                GUI.Label(new Rect(xx, y, mWidth - xx, 27), "ROYAL FLUSH", mFont5);
            }
            y = nextRowH + (type++) * rowGap;
            mFont5.normal.textColor = Color.green;
            GUI.Label(new Rect(xr, y, mWidth - xr, 27), "J", mFont5);
            if (mData.m_showWin[1])
            {
                mFont5.normal.textColor = Color.red;
                GUI.Label(new Rect(xx, y, mWidth - xx, 27), "5\tOF\tA\tKIND", mFont5);
            }
            y = nextRowH + (type++) * rowGap;
            mFont5.normal.textColor = Color.green;
            GUI.Label(new Rect(xr, y, mWidth - xr, 27), "X", mFont5);
            if (mData.m_showWin[2])
            {
                mFont5.normal.textColor = Color.red;
                GUI.Label(new Rect(xx, y, mWidth - xx, 27), "STR\tFLUSH", mFont5);
            }
            y = nextRowH + (type++) * rowGap;
            mFont5.normal.textColor = Color.green;
            GUI.Label(new Rect(xr, y, mWidth - xr, 27), "2", mFont5);
            if (mData.m_showWin[3])
            {
                mFont5.normal.textColor = Color.red;
                GUI.Label(new Rect(xx, y, mWidth - xx, 27), "4\tOF\tA\tKIND", mFont5);
            }
        }
        else
        {
            // Outside a round (m_nextBet 0) the first four rows take the alternating colours, the
            // same as rows 4 to 9 below.
            y = nextRowH + (type++) * rowGap;
            if (mData.m_showWin[0])
            {
                mFont5.normal.textColor = colors[(type - 1) % 2];
                GUI.Label(new Rect(x, y, mWidth - x, 27), "ROYAL\tFLUSH", mFont5);
            }
            y = nextRowH + (type++) * rowGap;
            if (mData.m_showWin[1])
            {
                mFont5.normal.textColor = colors[(type - 1) % 2];
                GUI.Label(new Rect(x, y, mWidth - x, 27), "5\tOF\tA\tKIND", mFont5);
            }
            y = nextRowH + (type++) * rowGap;
            if (mData.m_showWin[2])
            {
                mFont5.normal.textColor = colors[(type - 1) % 2];
                GUI.Label(new Rect(x, y, mWidth - x, 27), "STR\tFLUSH", mFont5);
            }
            y = nextRowH + (type++) * rowGap;
            if (mData.m_showWin[3])
            {
                mFont5.normal.textColor = colors[(type - 1) % 2];
                GUI.Label(new Rect(x, y, mWidth - x, 27), "4\tOF\tA\tKIND", mFont5);
            }
        }

        y = nextRowH + (type++) * rowGap;
        if (mData.m_showWin[4])
        {
            mFont5.normal.textColor = colors[(type - 1) % 2];
            GUI.Label(new Rect(x, y, mWidth - x, 27), "FULL\tHOUSE", mFont5);
        }
        y = nextRowH + (type++) * rowGap;
        if (mData.m_showWin[5])
        {
            mFont5.normal.textColor = colors[(type - 1) % 2];
            GUI.Label(new Rect(x, y, mWidth - x, 27), "FLUSH", mFont5);
        }
        y = nextRowH + (type++) * rowGap;
        if (mData.m_showWin[6])
        {
            mFont5.normal.textColor = colors[(type - 1) % 2];
            GUI.Label(new Rect(x, y, mWidth - x, 27), "STRAIGHT", mFont5);
        }
        y = nextRowH + (type++) * rowGap;
        if (mData.m_showWin[7])
        {
            mFont5.normal.textColor = colors[(type - 1) % 2];
            GUI.Label(new Rect(x, y, mWidth - x, 27), "3\t0F\tA\tKIND", mFont5);
        }
        y = nextRowH + (type++) * rowGap;
        if (mData.m_showWin[8])
        {
            mFont5.normal.textColor = colors[(type - 1) % 2];
            GUI.Label(new Rect(x, y, mWidth - x, 27), "2\tPAIR(10)", mFont5);
        }
        y = nextRowH + (type++) * rowGap;
        if (mData.m_showWin[9])
        {
            mFont5.normal.textColor = colors[(type - 1) % 2];
            GUI.Label(new Rect(x, y, mWidth - x, 27), "ACE\tPAIR", mFont5);
        }
        // The value loop colours each value with the same parity as its name row, so a yellow name
        // has a yellow value.
        int nx = 625;
        int ngap = 25;
        int ressstart = 50;
        int nindex = 0;
        int yy = 0;
        for (int i = 0; i < 10; i++)
        {
            yy = ressstart + (nindex++) * ngap;
            if (mData.m_showWin[i])
            {
                mFont5.normal.textColor = colors[i % 2];
                GUI.Label(new Rect(nx, yy, mWidth - nx, 27), mData.m_datas.m_wins[i].ToString(), mFont5);
            }
        }
    }

    /// <summary>
    /// During a round it draws the dealt cards. With no round it switches between the logo, which
    /// starts the 4.5 s timer once, and the demo, which starts its thread on the first pass after
    /// the timer. Two wide invisible buttons sit below: the left 300 px calls gameBet and the right
    /// 300 px calls onMouseRightClicked, and the 200 px between them does nothing.
    /// </summary>
    private void drawCardSence()
    {
        if (mData.getNextBet() != 0)
        {
            draw7cardSence();
        }
        else
        {
            if (getShowCard() && mData.m_canDrawDemoCard)
            {
                if (getShowing())
                {
                    drawDemoCard();
                }
                else
                {
                    // Marked before the thread starts, so a second OnGUI pass starts no other.
                    setShowing(true);
                    mDemoThread = new Thread(demoThread);
                    mDemoThread.Start();
                }
            }
            else
            {
                drawLogo();

                // The flag blocks a new timer on every later pass while the logo is showing.
                if (!m_logoThreadStart)
                {
                    m_logoThreadStart = true;
                    mLogoTimeThread = new Thread(logoTimeThread);
                    mLogoTimeThread.Start();
                }
            }
        }
        if (GUI.Button(new Rect(0, 310, 300, 256), "               ", mFont5))
        {
            mData.gameBet();
        }
        if (GUI.Button(new Rect(500, 310, 300, 256), "               ", mFont5))
        {
            mData.onMouseRightClicked();
        }
    }

    /// <summary>
    /// Reads the demo states that demoThread is changing. A slot drawn in state 2 on one pass may
    /// be drawn in state 1 on the next.
    /// </summary>
    private void drawDemoCard()
    {
        for (int i = 0; i < 7; i++)
        {
            if (mIsCardShow[i] == 0)
            {
                continue;
            }

            if (mIsCardShow[i] == 1)
            {
                GUI.DrawTexture(new Rect(mCardPosX[i], mCardPosY[i], cardWidth, cardHeight), mCardsTexture[mDemoCardIndex[i]]);
            }

            if (mIsCardShow[i] == 2)
            {
                GUI.DrawTexture(new Rect(mCardPosX[i], mCardPosY[i], cardWidth, cardHeight), mCardsTexture[BEI_MIAN]);
            }
        }
    }

    /// <summary>
    /// Draws nothing while any of the first seven cards is negative. The step limits the slots
    /// drawn: step 1 draws slots 0 to 3, step 2 slots 0 to 5 and step 3 slots 0 to 6, always fewer
    /// than m_end. Slot 1, and from step 2 on slot 3, shows BEI_MIAN. For example, step 2 with
    /// m_end 5 shows cards in slots 0, 2 and 4 and BEI_MIAN in slots 1 and 3.
    /// </summary>
    private void draw7cardSence()
    {
        int i = 0;
        for (i = 0; i < 7; i++)
        {
            if (mData.m_datas.m_cards[i] < 0)
            {
                return;
            }
        }
        int step = mData.m_datas.m_nextBet;
        int end = mData.m_end;
        if (step == 1)
        {
            for (i = 0; i < end; i++)
            {
                if (i > 3)
                {
                    break;
                }
                if (i == 1)
                {
                    GUI.DrawTexture(new Rect(mCardPosX[i], mCardPosY[i], cardWidth, cardHeight), mCardsTexture[BEI_MIAN]);
                }
                else
                {
                    GUI.DrawTexture(new Rect(mCardPosX[i], mCardPosY[i], cardWidth, cardHeight), mCardsTexture[mData.m_datas.m_cards[i]]);
                }
            }
        }
        else if (step == 2)
        {
            for (i = 0; i < end; i++)
            {
                if (i > 5)
                {
                    break;
                }
                if (i == 1 || i == 3)
                {
                    GUI.DrawTexture(new Rect(mCardPosX[i], mCardPosY[i], cardWidth, cardHeight), mCardsTexture[BEI_MIAN]);
                }
                else
                {
                    GUI.DrawTexture(new Rect(mCardPosX[i], mCardPosY[i], cardWidth, cardHeight), mCardsTexture[mData.m_datas.m_cards[i]]);
                }
            }
        }
        else if (step == 3)
        {
            for (i = 0; i < end; i++)
            {
                if (i > 6)
                {
                    break;
                }
                if (i == 1 || i == 3)
                {
                    GUI.DrawTexture(new Rect(mCardPosX[i], mCardPosY[i], cardWidth, cardHeight), mCardsTexture[BEI_MIAN]);
                }
                else
                {
                    GUI.DrawTexture(new Rect(mCardPosX[i], mCardPosY[i], cardWidth, cardHeight), mCardsTexture[mData.m_datas.m_cards[i]]);
                }
            }
        }
        else if (step == 4)
        {
            for (i = 0; i < end; i++)
            {
                if (i > 7)
                {
                    break;
                }
                if (i == 1 || i == 3)
                {
                    GUI.DrawTexture(new Rect(mCardPosX[i], mCardPosY[i], cardWidth, cardHeight), mCardsTexture[BEI_MIAN]);
                }
                else
                {
                    GUI.DrawTexture(new Rect(mCardPosX[i], mCardPosY[i], cardWidth, cardHeight), mCardsTexture[mData.m_datas.m_cards[i]]);
                }
            }
        }
        else if (step == 5)
        {
            // At step 5 every card is shown. After a win, any card equal to m_cards[7] or
            // m_cards[8] gets the mask drawn over it at the mask texture's own size.
            if (mData.m_datas.m_whichWin >= 0)
            {
                for (i = 0; i < end; i++)
                {
                    if (i > 7)
                    {
                        break;
                    }

                    GUI.DrawTexture(new Rect(mCardPosX[i], mCardPosY[i], cardWidth, cardHeight), mCardsTexture[mData.m_datas.m_cards[i]]);
                    if (mData.m_datas.m_cards[i] == mData.m_datas.m_cards[7] ||
                        mData.m_datas.m_cards[i] == mData.m_datas.m_cards[8])
                    {
                        GUI.DrawTexture(new Rect(mCardPosX[i], mCardPosY[i], mCardMask.width, mCardMask.height), mCardMask);
                    }
                }
            }
            else
            {
                for (i = 0; i < end; i++)
                {
                    if (i > 7)
                    {
                        break;
                    }

                    GUI.DrawTexture(new Rect(mCardPosX[i], mCardPosY[i], cardWidth, cardHeight), mCardsTexture[mData.m_datas.m_cards[i]]);
                }
            }
        }
    }

    /// <summary>
    /// The FUL button shows getFulCard and calls fullHouse. CREDIT sends setting 2, and the
    /// bank-credit figure doubles as a button that sends setting 3.
    /// </summary>
    private void drawFullAndBet()
    {
        mFont5.normal.textColor = Color.white;
        int x = 32;
        int y = 35;
        if (GUI.Button(new Rect(x, y, 90, 25), "FUL = " + mData.getFulCard(), mFont5))
        {
            mData.fullHouse();
        }
        mFont2.normal.textColor = Color.green;
        y = 85;
        if (GUI.Button(new Rect(x, y, 60, 25), "CREDIT", mFont2))
        {
            ClientHandle.Instance.game7pkSetting(2, 0);
        }
        mFont5.normal.textColor = Color.white;
        y = 124;
        GUI.Label(new Rect(x, y, mWidth - x, 25), "BET", mFont5);
        mFont5.normal.textColor = Color.green;
        x = 135;
        y = 83;
        if (GUI.Button(new Rect(x, y, 50, 25), mData.m_datas.m_bankCredit.ToString(), mFont5))
        {
            ClientHandle.Instance.game7pkSetting(3, 0);
        }

        x = 180;
        mFont5.normal.textColor = Color.yellow;
        // These four rows (175, 199, 224 and 249) line up with the first four rows of m_appendWins
        // in drawAppendWinSence.
        GUI.Label(new Rect(x, 175, mWidth - x, 25), mData.m_datas.m_bets[0].ToString(), mFont5);
        GUI.Label(new Rect(x, 199, mWidth - x, 25), mData.m_datas.m_bets[1].ToString(), mFont5);
        GUI.Label(new Rect(x, 224, mWidth - x, 25), mData.m_datas.m_bets[2].ToString(), mFont5);
        GUI.Label(new Rect(x, 249, mWidth - x, 25), mData.m_datas.m_bets[3].ToString(), mFont5);
    }

    /// <summary>
    /// m_isDouble appears only when positive. m_appendWins 0 to 3 are green on the bet rows and
    /// m_appendWins 4 is red on the row below them.
    /// </summary>
    public void drawAppendWinSence()
    {
        if (mData.m_datas.m_isDouble > 0)
        {
            mFont5.normal.textColor = Color.yellow;
            GUI.Label(new Rect(55, 151, 60, 25), mData.m_datas.m_isDouble.ToString(), mFont5);
        }

        mFont5.normal.textColor = Color.green;
        GUI.Label(new Rect(55, 175, 60, 25), mData.m_datas.m_appendWins[0].ToString(), mFont5);
        GUI.Label(new Rect(55, 199, 60, 25), mData.m_datas.m_appendWins[1].ToString(), mFont5);
        GUI.Label(new Rect(55, 224, 60, 25), mData.m_datas.m_appendWins[2].ToString(), mFont5);
        GUI.Label(new Rect(55, 249, 60, 25), mData.m_datas.m_appendWins[3].ToString(), mFont5);

        mFont5.normal.textColor = Color.red;
        GUI.Label(new Rect(55, 273, 60, 25), mData.m_datas.m_appendWins[4].ToString(), mFont5);
    }

    /// <summary>
    /// 附加信息面板
    /// </summary>
    private void drawAppendInfoSence()
    {
        // The bottom bar at y 575 shows the player name, desk id, bet-unit name from the current
        // index, credit and step number at fixed x positions.
        string strInfo = "ID:";
        strInfo += ClientHandle.Instance.getPlayerName();

        mIinfoFontPtr.normal.textColor = new Color(0f, 250f, 0f);
        int x = 36;
        int y = 575;

        GUI.Label(new Rect(x, y, mWidth - x, 27), strInfo, mIinfoFontPtr);

        strInfo = "Table:";
        strInfo += ClientHandle.Instance.GetCurrentDeskId();
        x = 205;
        GUI.Label(new Rect(x, y, mWidth - x, 27), strInfo, mIinfoFontPtr);

        strInfo = "Unit:";
        strInfo += mData.getBetName(mData.m_datas.m_betUnitIndex);
        mIinfoFontPtr.normal.textColor = new Color(250f, 250f, 0f);
        x = 318;
        GUI.Label(new Rect(x, y, mWidth - x, 27), strInfo, mIinfoFontPtr);

        strInfo = "Credit:";
        strInfo += mData.m_datas.m_credit;
        mIinfoFontPtr.normal.textColor = Color.green;
        x = 418;
        GUI.Label(new Rect(x, y, mWidth - x, 27), strInfo, mIinfoFontPtr);

        mIinfoFontPtr.normal.textColor = Color.yellow;
        strInfo = mData.m_datas.m_nextBet.ToString() + " STEP";
        x = 638;
        GUI.Label(new Rect(x, y, mWidth - x, 27), strInfo, mIinfoFontPtr);
    }

    /// <summary>
    /// 滚动信息面板
    /// </summary>
    private void drawAdvertSence()
    {
        // Moves the message one pixel left every third call. Once it passes -200 it jumps back to
        // mCStartPos + 10, so one sweep from 760 to -201 takes 961 moves, about 2883 calls.
        if (mRateIndex % 3 == 0)
        {
            m_advStart--;
        }
        if (m_advStart < -200)
        {
            m_advStart = mCStartPos + 10;
        }
        mRateIndex = (mRateIndex + 1) % 100000;

        // getMsg is told when the message sits exactly at mCStartPos, which happens once per
        // sweep.
        GUI.Label(new Rect(m_advStart, 2, mWidth, 27), mData.getMsg(m_advStart == mCStartPos), mMsgFontPtr);
    }

    /// <summary>
    /// JP
    /// </summary>
    private void drawJPSence()
    {
        // Outlines one row of the win table when the show flag is set, the second index is
        // non-zero and the row index is not negative. When the jump value is positive it is drawn
        // to the left of the outline.
        if (mData.m_isJPShow && mData.m_jpPosIndex2 != 0 && mData.m_jpPosIndex >= 0)
        {
            int h = 17;
            // Uses the win table's 25 px pitch, 3 px below its rows: row index 2, for example,
            // gives y 103.
            int y = 53 + mData.m_jpPosIndex * 25;
            DrawRect(new Rect(433, y, 307, h), Color.white);

            if (mData.m_jumpJpValue > 0)
            {
                string str = string.Empty;
                str += mData.m_jumpJpValue.ToString();
                mFont2.normal.textColor = Color.black;

                int x = 381;
                GUI.Label(new Rect(x, y, mWidth - x, mHeight - 27), str, mFont2);
            }
        }
    }

    public void drawTip()
    {
    }

    /// <summary>
    /// Indices 1 and 2 are skipped, so the "10C" and "20C" buttons are never drawn or clickable,
    /// although ResetMenuState still sets their state.
    /// </summary>
    private void drawMenuSence()
    {
        Color statueColor = Color.green;
        Color statueBorderColor = Color.red;
        for (int i = 0; i < mMenuList.Length; i++)
        {
            if (i >= 1 && i <= 2)
            {
                continue;
            }
            // The first colour is the DrawRect outline and the second is the button's text colour.
            // An unknown state keeps the colours left from the previous button.
            switch (mMenuList[i].statue)
            {
                case 1:
                    statueColor = new Color(200, 200, 0);
                    statueBorderColor = new Color(200, 0, 0);
                    break;
                case 2:
                    statueColor = Color.yellow;
                    statueBorderColor = Color.red;
                    break;
                case 3:
                    statueColor = Color.green;
                    statueBorderColor = Color.white;
                    break;
                case 4:
                    statueColor = Color.gray;
                    statueBorderColor = Color.gray;
                    break;
                default:
                    break;
            }

            Rect rect = new Rect(mMenuList[i].x, mMenuList[i].y, mMenuList[i].width, mMenuList[i].height);
            DrawRect(rect, statueColor);
			exitStyle.normal.textColor = statueBorderColor;

			if (GUI.Button(rect, mMenuTextList[i], exitStyle))
            {
                doMenuClicked(mMenuList[i].menuId);
            }
        }
    }

    /// <summary>
    /// Fills the area of the card slots while the logo phase is running.
    /// </summary>
    public void drawLogo()
    {
        GUI.DrawTexture(new Rect(32, 313, 768, 255), mLogoImage);
    }

    /// <summary>
    /// Draws each edge as two one-pixel lines one pixel apart, giving a two-pixel outline. SetPass
    /// binds rectMat before any GL call.
    /// </summary>
    private void DrawRect(Rect re, Color clr)
    {
        rectMat.SetPass(0);
        GL.PushMatrix();
        // Alpha is always forced to 0.1, whatever the caller passes.
        clr.a = 0.1f;
        GL.Begin(GL.LINES);
        GL.Color(clr);
        GL.Vertex3(re.xMin, re.yMin, 0f); GL.Vertex3(re.xMax, re.yMin, 0f);
        GL.End();

        GL.Begin(GL.LINES);
        GL.Color(clr);
        GL.Vertex3(re.xMin, re.yMin + 1, 0f); GL.Vertex3(re.xMax, re.yMin + 1, 0f);
        GL.End();

        GL.Begin(GL.LINES);
        GL.Color(clr);
        GL.Vertex3(re.xMax, re.yMin, 0f); GL.Vertex3(re.xMax, re.yMax, 0f);

        GL.End();
        GL.Begin(GL.LINES);
        GL.Color(clr);
        GL.Vertex3(re.xMax - 1, re.yMin, 0f); GL.Vertex3(re.xMax - 1, re.yMax, 0f);

        GL.End();

        GL.Begin(GL.LINES);
        GL.Color(clr);
        GL.Vertex3(re.xMax, re.yMax, 0f); GL.Vertex3(re.xMin, re.yMax, 0f);
        GL.End();
        GL.Begin(GL.LINES);
        GL.Color(clr);
        GL.Vertex3(re.xMax, re.yMax - 1, 0f); GL.Vertex3(re.xMin, re.yMax - 1, 0f);
        GL.End();
        GL.Begin(GL.LINES);
        GL.Color(clr);
        GL.Vertex3(re.xMin, re.yMax, 0f); GL.Vertex3(re.xMin, re.yMin, 0f);
        GL.End();
        GL.Begin(GL.LINES);
        GL.Color(clr);
        GL.Vertex3(re.xMin + 1, re.yMax, 0f); GL.Vertex3(re.xMin + 1, re.yMin, 0f);
        GL.End();
        GL.PopMatrix();
    }

    /// <summary>
    /// menuId -1 tries to leave the game. Any other id is sent as setting 4, and the reply handler
    /// turns the result into m_betUnitIndex and the highlighted button. For example, "X2" (index 4)
    /// sends 3 and a reply of 3 highlights index 4.
    /// </summary>
    private bool doMenuClicked(int menuId)
    {
        if (menuId < 0)
        {
            exitCurrentGame();
            return true;
        }
        ClientHandle.Instance.game7pkSetting(4, menuId);
        return false;
    }

    /// <summary>
    /// These flag accessors are shared by OnGUI, demoThread and logoTimeThread.
    /// </summary>
    private bool getShowing()
    {
        return m_showing;
    }

    private void setShowing(bool ing)
    {
        m_showing = ing;
    }

    private bool getShowCard()
    {
        return m_showCard;
    }

    private void setShowCard(bool show)
    {
        m_showCard = show;
    }
}
