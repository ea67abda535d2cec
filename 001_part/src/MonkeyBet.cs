/*
 * Runs one screen of a six-monkey race betting game in Unity's immediate-mode GUI, as a state
 * machine held in runstatus that moves from bet to wait, run, show, over and beginWait. Start
 * subscribes to three ClientHandle events and asks for the initial state. The init event fills the
 * 18 bet slots and up to five past results, the bet event updates a slot total and the balance,
 * and the end event stores the round's MonkeyData and starts the wait. Update advances timers and
 * moves monkeys, banana and bird, while OnGUI calls one drawing method per state, and GUIRun and
 * GUIOver also move the state on. The race is local randomness that the end data steers in its
 * last phase, the jackpot type picks the banana, bird, free-monkey or jackpot effect, and after
 * the race winnings are counted from _wins into _conins in steps until Restart asks for a new
 * game.
 */
using UnityEngine;
using System;
using client;
using packet;
public class MonkeyBet : MonoBehaviour {
    /// <summary>
    /// Textures assigned in the inspector. Most are drawn at their own width and height, so the
    /// size of startButton, go, zhuang, xian, he and the result badges sets the size of what
    /// appears on screen.
    /// </summary>
    public Texture startButton;
    public Texture go;
    public Texture xian;
    public Texture he;
    public Texture zhuang;
    public Texture check;
    public Texture uncheck;
    public Texture resultZhuang;
    public Texture resultHe;
    public Texture resultXian;
    public Texture restart;
    public Texture takescore;

    public Texture sunwukong;
    public Texture textureThunder;

    /// <summary>
    /// Four textures per monkey, in monkey order. Entries i*4 to i*4+2 are the running frames used
    /// by GUIRun, and i*4 is also the still frame in GUIShow. Entry i*4+3 is the standing frame
    /// used during the wait, so the array needs at least 24 entries.
    /// </summary>
    public Texture[] monkeyTexture;
    public Texture denglong;
    public Texture jackpot;
    public Texture banana;
    /// <summary>
    /// Start replaces the inspector value with six empty rects, and InitMonkeyPosition fills them
    /// when Start is pressed. A smaller y is higher on screen, so a monkey climbs as its y falls
    /// toward the floor of 50 used in Update.
    /// </summary>
    public Rect[] monkeyPosition;

    /// <summary>
    /// Banana sprite rect. InintBananaPosition places it at y 0 above the jackpot monkey's column,
    /// and Update lowers it 4 pixels a tick late in the run.
    /// </summary>
    public Rect bananaPosition = new Rect();
    private double _conins = 0;//当前余额
    public GUISkin betskin;
    public GUISkin runskin;
    public GUISkin denglongskin;
    public GUISkin resultskin;
    /// <summary>
    /// Animation rate for the monkey and bird sprites. GUIRun picks a frame from Time.time times
    /// this value, so 10 gives ten frame steps a second.
    /// </summary>
    public int framesPerSecond = 10;
    GameObject maincamera;
    GameObject run;
    GameObject[] monkey;
    RunStatus runstatus;
    /// <summary>
    /// These three fields are static, so every instance of the class shares them, and Start and the
    /// end event reset all three before a round. duration is the one timer that each state adds
    /// Time.deltaTime to and clears at its own threshold: 3 s for wait, 4.7 s for show, 0.01 s per
    /// run tick and 0.2 s per count-up step.
    /// </summary>
    private static float duration = 0;
    /// <summary>
    /// Cycles through 0, 1 and 2, advancing once every three run ticks. GUIRun uses it to flicker
    /// the zhuang, xian and he badges until tick 110.
    /// </summary>
    private static int opportunity = 0;
    /// <summary>
    /// Run ticks since the race began. The thresholds 20, 30, 40, 110 and 120 in Update and GUIRun
    /// time the jackpot effects and the badge reveal from it.
    /// </summary>
    private static int times = 0;
    /// <summary>
    /// Bet denominations 1, 10 and 50. GUIBet keeps exactly one of them true, and 10 is chosen at
    /// start.
    /// </summary>
    private bool bOne = false;
    private bool bTen = true;
    private bool bFifty = false;
    private double _wins = 0;//上局赢的额度
    /// <summary>
    /// Result of the current round, taken from the end event. The wait state is entered only from
    /// the end event, so GUIRun, GUIShow and GUIBeignWait read it without a null check.
    /// </summary>
    private MonkeyData _monkeyData;
    /// <summary>
    /// The end event sets this so that GUIWait shifts the camera right by 10 once. GUIOver shifts
    /// it back by the same amount.
    /// </summary>
    private bool bTranslate = false;
    private static bool bIni = false;
    bool bAdd = true;
    /// <summary>
    /// Reset to 810 when a run starts. It moves 15 to the left each tick after tick 30 in
    /// free-monkey rounds.
    /// </summary>
    int xSuwukongPos = 810;
    /// <summary>
    /// Adds up seconds. Each time it passes one, bShow flips, which gives the one-second-on,
    /// one-second-off blink used by highlighted text and textures.
    /// </summary>
    private float ftime = 0f;
    private bool bShow = true;
    /// <summary>
    /// Eighteen bet slots indexed by each entry's mIndex, not by arrival order. Slots 0 to 14 are
    /// the fifteen numbered tiles, and 15, 16 and 17 are the zhuang, he and xian boxes in GUIBet. A
    /// slot stays null, and its control is not drawn, until the init event supplies it.
    /// </summary>
    private MonkeyWinMultiple[] _winMultiple = new MonkeyWinMultiple[18];
    /// <summary>
    /// Up to five earlier results. The init event copies the history in order and sets the slots
    /// past its length to null, so a shorter history leaves no stale rows.
    /// </summary>
    private MonkeyLastResult[] _lastResult = new MonkeyLastResult[5];
    /// <summary>
    /// Index of the highlighted bet slot, or -1 when none is chosen. The + and − buttons send a bet
    /// only when it is between 0 and 17.
    /// </summary>
    int nCurSelected = -1;

    private int nAddCount = 0; //0-3刷新一次
    /// <summary>
    /// GUIOver sets this to the amount moved from _wins into _conins on each 0.2-second count-up
    /// step.
    /// </summary>
    private int nAverageReduce; //每次刷新 变小

    public GUIStyle styleDLDebNormal;
    public GUIStyle styleDLDebSelected;
    public GUIStyle styleDebAdd;
    public GUIStyle styleDebMinus;

    public GUIStyle styleZhuangNormal;
    public GUIStyle styleZhuangSelected;
    public GUIStyle styleHeNormal;
    public GUIStyle styleHeSelected;
    public GUIStyle styleXianNormal;
    public GUIStyle styleXianSelected;

    public GUIStyle exitStyle;
    public GUIStyle styleDownScore;

    public Texture textureLightEnd;
    public Texture textureDLNormal;
    public Texture textureDLSelected;
    public Texture textureZhuang;
    public Texture textureHe;
    public Texture textureXian;
    public Texture textureTable;

    public float musicVolume = 0.6f;

    /// <summary>
    /// Makes the two speed-up levels get chosen only once per race, on the first tick of the final
    /// phase. It is cleared each time a run starts.
    /// </summary>
    bool bInitSpeedup = false;
    int nFirstSpeedupLevel;
    int nSecondSpeedupLevel;

    public Texture[] textureBird;
    /// <summary>
    /// Bird sprite rect. InitBirdPosition sets it before each round and Update moves it.
    /// </summary>
    private Rect rectBirdPosition;

    bool bGetFirstMonkey = false;
    /// <summary>
    /// Becomes true when the bird reaches its target monkey. From then on that monkey drops 50 or
    /// 30 pixels a tick instead of racing. Both the init event and the end event clear it.
    /// </summary>
    bool bFight = false;
    /// <summary>
    /// Direction of the missed bird's zigzag: false while it rises toward y 30, true while it sinks
    /// toward y 250.
    /// </summary>
    bool bUpOrDown = false;

    /// <summary>
    /// Cycles through 0 to 5 together with opportunity. GUIRun shows it plus one, so the
    /// free-monkey number shuffles through 1 to 6 before tick 120.
    /// </summary>
    private int nSunwukong = 1;


    public AudioClip musicButtonDown;
    private AudioSource msButtonDown;

    public AudioClip music1;
    private AudioSource ms1;

    public AudioClip music2;
    private AudioSource ms2;

    public AudioClip music3;
    private AudioSource ms3;

    public AudioClip music4;
    private AudioSource ms4;

    /// <summary>
    /// Makes the banana sound play only once per run, on the first frame the banana reaches its
    /// monkey.
    /// </summary>
    bool bBananaMusic = false;
    public AudioClip musicBanana;
    private AudioSource msBananan;

    public AudioClip musicCredit;
    private AudioSource msCredit;

    public AudioClip musicBet;
    private AudioSource msBet;

    public AudioClip musicThunder;
    private AudioSource msThunder;

    public AudioClip musicBird;
    private AudioSource msBird;

    /// <summary>
    /// Angle in degrees for the spinning free-monkey image. It only ever grows, by 8 on each
    /// repaint, and nothing resets it between rounds.
    /// </summary>
    private float rotAngle = 0.0f;
    private Vector2 pivotPoint;


    /// <summary>
    /// Set each time bShow turns on. The thunder sound clears it when it plays, so the sound plays
    /// at most once per one-second flash.
    /// </summary>
    bool bThunder = false;
    /// <summary>
    /// The end event sets this so the bird sound plays once, when the bird first appears after tick
    /// 40.
    /// </summary>
    bool bBird = false;

    /// <summary>
    /// Jackpot monkey from the end data, taken as a 1-based monkey number and used as jpHiter - 1
    /// to index monkeyPosition. In bird rounds, a value below 1 means the bird hit no monkey.
    /// </summary>
    int jpHiter = -1;
    /// <summary>
    /// Banana multiplier from the end data. Only the values 3, 4 and 5 draw a badge.
    /// </summary>
    int jpMultiple = -1;

    public Texture2D textureX3;
    public Texture2D textureX4;
    public Texture2D textureX5;

    /// <summary>
    /// Whether the count-up from _wins into _conins is running. The end event turns it on at once
    /// when totalWin is zero or less; otherwise the player starts it with the button in
    /// GUIBeignWait.
    /// </summary>
    private bool bBeginDownScore = false;


    /// <summary>
    /// Asks for 40 frames a second. At that rate each frame lasts longer than the 0.01-second tick
    /// threshold in Update, so the race advances about one tick per frame.
    /// </summary>
    void Awake()
    {
        Application.targetFrameRate = 40;
    }

    /// <summary>
    /// Adds one AudioSource per clip to this object and resets the round state. It also finds the
    /// "run" and "Main Camera" objects by name and subscribes to the client's init, bet and end
    /// events. initGame comes last, so its reply finds the handlers already in place whenever it
    /// arrives.
    /// </summary>
    void Start()
    {
        //button down music
        msButtonDown = gameObject.AddComponent <AudioSource>();
        // Each clip gets its own source, so a sound can play over another: for example the button
        // click over the looping wait music.
        msButtonDown.clip = musicButtonDown;
        msButtonDown.volume = musicVolume;
        msButtonDown.loop = false;

        //wait start
        ms1 = gameObject.AddComponent<AudioSource>();
        ms1.clip = music1;
        ms1.volume = musicVolume;
        // ms1 loops during the wait until Update stops it at the start of the run. ms4 also loops,
        // from the end of the race until the show state ends.
        ms1.loop = true;

        //open
        ms2 = gameObject.AddComponent<AudioSource>();
        ms2.clip = music2;
        ms2.volume = musicVolume;
        ms2.loop = false;

        //start
        ms3 = gameObject.AddComponent<AudioSource>();
        ms3.clip = music3;
        ms3.volume = musicVolume;
        ms3.loop = false;

        //end
        ms4 = gameObject.AddComponent<AudioSource>();
        ms4.clip = music4;
        ms4.volume = musicVolume;
        ms4.loop = true;

        //banana
        msBananan = gameObject.AddComponent<AudioSource>();
        msBananan.clip = musicBanana;
        msBananan.volume = musicVolume;
        msBananan.loop = false;

        //credit
        msCredit = gameObject.AddComponent<AudioSource>();
        msCredit.clip = musicCredit;
        msCredit.volume = musicVolume;
        msBananan.loop = false;

        //bet
        msBet = gameObject.AddComponent<AudioSource>();
        msBet.clip = musicBet;
        msBet.volume = musicVolume;
        msBet.loop = false;

        //thunder
        msThunder = gameObject.AddComponent<AudioSource>();
        msThunder.clip = musicThunder;
        msThunder.volume = musicVolume;
        msThunder.loop = false;

        //bird
        msBird = gameObject.AddComponent<AudioSource>();
        msBird.clip = musicBird;
        msBird.volume = musicVolume;
        msBird.loop = false;

        monkeyPosition = new Rect[6];
        bananaPosition = new Rect();
        // The state starts as bet, but no bet box or tile is drawn until the init event fills
        // _winMultiple.
        runstatus = RunStatus.bet;
        nCurSelected = -1;
        duration = 0.0f;
        opportunity = 0;
        nSunwukong = 1;
        times = 0;
        run = GameObject.Find("run");
        maincamera = GameObject.Find("Main Camera");
        bOne = false;
        bTen = true;
        bFifty = false;
        _conins = 0;
        _wins = 0;
        //监听模块泛型事件
        ((GameEventManage)ClientHandle.Instance).MonkeyGameInitEvent += new Action<int, double, MonkeyWinMultiple[], MonkeyLastResult[]>(Instance_MonkeyGameInitEvent);
        ((GameEventManage)ClientHandle.Instance).MonkeyGameBetEvent += new Action<int, int, double>(Instance_MonkeyGameBetEvent);
        ((GameEventManage)ClientHandle.Instance).MonkeyGameEndEvent += new Action<MonkeyData>(Instance_MonkeyGameEndEvent);
        // The same game number 3 is passed to every initGame, endGame and betMoney call in this
        // class.
        ClientHandle.Instance.initGame(3);

    }

    /// <summary>
    /// Handles the round result. It keeps the data and jackpot fields, resets the tick counters,
    /// the banana, the bird and the fight flags, and then enters the wait.
    /// </summary>
    void Instance_MonkeyGameEndEvent(MonkeyData monkeyData) {
        bBird = true;
        bBeginDownScore = false;
        jpHiter = monkeyData.jpHiter;
        jpMultiple = monkeyData.jpMultiple;
        bTranslate = true;
        // jpHiter must be copied before InintBananaPosition runs, because that method picks the
        // banana column from it.
        _monkeyData = monkeyData;

        duration = 0.0f;
        opportunity = 0;
        nSunwukong = 1;
        times = 0;
        InintBananaPosition();
        InitBirdPosition();
        bGetFirstMonkey = false;
        bFight = false;
        bUpOrDown = false;
        // When the round won nothing there is nothing to collect. Counting is already on, so
        // GUIBeignWait offers Restart straight away instead of the takescore prompt.
        if (_monkeyData.totalWin>0)
        {
            bBeginDownScore = false;
        }
        else
        {
            bBeginDownScore = true;
        }
        // Update runs the 3-second wait before the race begins.
        runstatus = RunStatus.wait;
    }
    /// <summary>
    /// Bet confirmation. It replaces the balance and the slot's total with the received values.
    /// index is used directly as the slot, so it must be between 0 and 17, and that slot must
    /// already hold an object from the init event.
    /// </summary>
    void Instance_MonkeyGameBetEvent(int index, int totalBet, double conins)
    {
        _conins = conins;
        _winMultiple[index].mTotalBet = totalBet;
    }
    /// <summary>
    /// Start of a betting round. It replaces the balance, clears the last win and the fight flags,
    /// places the bet slots by mIndex and copies the history.
    /// </summary>
    void Instance_MonkeyGameInitEvent(int gameid, double conins, MonkeyWinMultiple[] winMultiple, MonkeyLastResult[] history)
    {
        bFight = false;
        bUpOrDown = false;
        _conins = conins;
        _wins = 0;
        // Each entry goes to the slot its mIndex names, so the order of winMultiple does not
        // matter. Slots missing from the array keep whatever object they held before.
        for (int i = 0; i < winMultiple.Length; i++)
        {
            _winMultiple[winMultiple[i].mIndex] = winMultiple[i];
        }
        for (int j = 0; j < history.Length; j++)
        {
            // history must hold at most five entries, the size of _lastResult.
            _lastResult[j] = history[j];
        }
        for (int l = history.Length; l < 5; l++)
        {
            _lastResult[l] = null;
        }
        // Returns to the betting screen with no slot chosen.
        runstatus = RunStatus.bet;
        nCurSelected = -1;
    }

    /// <summary>
    /// Ticks the timers for the wait, show, run and count-up states, and moves the monkeys, banana
    /// and bird during the run. The drawing, and the switch from run to show, happen in GUIRun.
    /// </summary>
    void Update()
    {
        if (runstatus == RunStatus.wait) {
            duration += Time.deltaTime;
            // At 40 frames a second the wait lasts about 120 frames. These resets prepare the
            // per-run state. The wait block comes before the run block, so the first run tick can
            // happen in the same frame.
            if (duration > 3) {
                duration = 0;
                xSuwukongPos = 810;
                bAdd = true;
                nAddCount = 0;
                bInitSpeedup = false;

                bBananaMusic = false;

                runstatus = RunStatus.run;
                // Stops the wait music and starts the opening and race clips. The isPlaying checks
                // keep a clip that is already playing from restarting.
                if (ms1.isPlaying) {
                    ms1.Stop();
                }
                if (!ms2.isPlaying) {
                    ms2.Play();
                }
                if (!ms3.isPlaying) {
                    ms3.Play();
                }
            }
        }
        if (runstatus == RunStatus.show) {
            duration += Time.deltaTime;
            // The show state lasts 4.7 seconds and then becomes over. GUIOver then runs on the
            // next OnGUI pass and stops the end loop.
            if (duration > 4.7) {
                duration = 0;
                runstatus = RunStatus.over;

                if (ms4.isPlaying) {
                    ms4.Stop();
                }
            }
        }
        if (runstatus == RunStatus.run) {
            duration += Time.deltaTime;
            // One race tick whenever more than 0.01 s has built up. The leftover time is dropped
            // rather than carried, so at most one tick happens per frame.
            if (duration > 0.01) {

                duration = 0.0f;
                times++;
                // Example, from the reset values 0 and 1: ticks 3, 6 and 9 make opportunity 1, 2
                // and 0, and make nSunwukong 2, 3 and 4.
                if (times % 3 == 0) {
                    opportunity = (opportunity + 1) % 3;
                    nSunwukong = (nSunwukong + 1) % 6;
                }
                // The seed comes from whole seconds of Time.time, set on the race's first tick;
                // later ticks draw on from it.
                if (times == 1)
                    UnityEngine.Random.seed = (int)Time.time;
                int fR;
                int Svr;
                int nFirstMonkeyPosition;
                int nSecondMonkeyPosition;
                // The run object's world y splits the race in two. Above -22 every monkey wanders
                // freely. At or below -22 the round's result steers them.
                Vector3 po = run.transform.position;

                // Phase one. Random.Range with int bounds excludes the upper bound, so fR is -10
                // to 3 and the monkeys climb on average. The floor of 50 stops each one at the
                // top.
                if (po.y > (-22.0f)) {
                    for (nFirstMonkeyPosition = 0; nFirstMonkeyPosition < 6; nFirstMonkeyPosition++) {

                        // Once the bird has reached its target, that monkey falls 50 pixels a
                        // tick, with no randomness and no limit.
                        if (bFight && jpHiter - 1 == nFirstMonkeyPosition)//复仇
                        {
                            monkeyPosition[nFirstMonkeyPosition].y += 50;
                        }
                        else {
                            fR = UnityEngine.Random.Range(-10, 4);
                            // The bird's target monkey gets a second draw of -8 to 2 in place of
                            // its first one. That draw is added here and again by the clamp branch
                            // below, so the monkey moves by twice the second draw.
                            if (jpHiter - 1 == nFirstMonkeyPosition && _monkeyData.jpType == MONKEY_JP_TYPE.BRID) {
                                fR = UnityEngine.Random.Range(-8, 3);
                                monkeyPosition[nFirstMonkeyPosition].y += fR;
                            }
                            // Any step that would take y below 50 pins it at exactly 50.
                            if (monkeyPosition[nFirstMonkeyPosition].y + fR < 50) {
                                monkeyPosition[nFirstMonkeyPosition].y = 50;
                            }
                            else {
                                monkeyPosition[nFirstMonkeyPosition].y += fR;
                                
                            }
                        }


                    }
                }
                else {

                    // Phase two. squence holds 1-based monkey numbers, and its first two entries
                    // name the monkeys steered to first and second place.
                    nFirstMonkeyPosition = _monkeyData.squence[0] - 1;
                    nSecondMonkeyPosition = _monkeyData.squence[1] - 1;

                    //是否开启加速，也就是决定猿猴的加速等级的
                    if (!bInitSpeedup)
                    {
                        bInitSpeedup = true;
                        // The level is fixed once, from how far back the monkey is at this moment.
                        // y above 410 gives level 0, above 300 gives 1, above 200 gives 2, above
                        // 100 gives 3, and anything else gives 4. A monkey further down therefore
                        // climbs faster from here on.
                        if (monkeyPosition[nFirstMonkeyPosition].y > 410)
                        {
                            nFirstSpeedupLevel = 0;
                        }
                        else if (monkeyPosition[nFirstMonkeyPosition].y > 300)
                        {
                            nFirstSpeedupLevel = 1;
                        }
                        else if (monkeyPosition[nFirstMonkeyPosition].y > 200)
                        {
                            nFirstSpeedupLevel = 2;
                        }
                        else if (monkeyPosition[nFirstMonkeyPosition].y > 100)
                        {
                            nFirstSpeedupLevel = 3;
                        }
                        else
                        {
                            nFirstSpeedupLevel = 4;
                        }

                        if (monkeyPosition[nSecondMonkeyPosition].y > 410)
                        {
                            nSecondSpeedupLevel = 0;
                        }
                        else if (monkeyPosition[nSecondMonkeyPosition].y > 300)
                        {
                            nSecondSpeedupLevel = 1;
                        }
                        else if (monkeyPosition[nSecondMonkeyPosition].y > 200)
                        {
                            nSecondSpeedupLevel = 2;
                        }
                        else if (monkeyPosition[nSecondMonkeyPosition].y > 100)
                        {
                            nSecondSpeedupLevel = 3;
                        }
                        else
                        {
                            nSecondSpeedupLevel = 4;
                        }
                    }

                    //向上位移
                    for (int i = 0; i < 6; i++)
                    {

                        // A monkey the bird is fighting drops 30 pixels a tick in this phase.
                        if(bFight && jpHiter - 1 == i){
                            monkeyPosition[i].y += 30;
                        }
                        else if (i == nFirstMonkeyPosition)
                        {
                            // Climb per level: level 0 is a fixed -10. Levels 1 and 2 are always
                            // -9 and -7, because the exclusive upper bound leaves only one value.
                            // Level 3 is -5 or -4, and level 4 is -5 to -3. Example: a leader at y
                            // 350 gets level 1 and climbs 9 pixels a tick until it reaches 50.
                            if (nFirstSpeedupLevel == 1)
                            {
                                fR = UnityEngine.Random.Range(-9, -8);
                            }
                            else if (nFirstSpeedupLevel == 2)
                            {
                                fR = UnityEngine.Random.Range(-7, -6);
                            }
                            else if (nFirstSpeedupLevel == 3)
                            {
                                fR = UnityEngine.Random.Range(-5, -3);
                            }
                            else if (nFirstSpeedupLevel == 4)
                            {
                                fR = UnityEngine.Random.Range(-5, -2);
                            }
                            else
                                fR = -10;

                            // The leader's floor is 50, the top line.
                            if (monkeyPosition[i].y + fR < 50)
                            {
                                monkeyPosition[i].y = 50;
                            }
                            else
                            {
                                monkeyPosition[i].y += fR;
                            }
                        }
                        else if (i == nSecondMonkeyPosition)
                        {
                            if (nSecondSpeedupLevel == 1)
                            {
                                fR = UnityEngine.Random.Range(-9, -8);
                            }
                            else if (nSecondSpeedupLevel == 2)
                            {
                                fR = UnityEngine.Random.Range(-7, -6);
                            }
                            else if (nSecondSpeedupLevel == 3)
                            {
                                fR = UnityEngine.Random.Range(-5, -3);
                            }
                            else if (nSecondSpeedupLevel == 4)
                            {
                                fR = UnityEngine.Random.Range(-5, -2);
                            }
                            else
                                fR = -10;


                            // The runner-up is held lower. Above y 120 it is pushed back down by 8
                            // a tick, and any climb that would pass 130 is pinned at 130, so it
                            // settles just below the leader.
                            if (monkeyPosition[i].y < 120)
                            {
                                monkeyPosition[i].y += 8;
                            }
                            else if (monkeyPosition[i].y + fR < 130)
                            {
                                monkeyPosition[i].y = 130;
                            }
                            else
                            {
                                monkeyPosition[i].y += fR;
                            }
                        }
                        else
                        {
                            // Every other monkey wanders by -8 to 5 a tick. Above y 200 it is
                            // pushed back down by 8, and a climb past 210 is pinned at 210, so
                            // these monkeys stay below the first two.
                            fR = UnityEngine.Random.Range(-8, 6);
                            if (monkeyPosition[i].y < 200)
                            {
                                monkeyPosition[i].y += 8;
                            }
                            else if (monkeyPosition[i].y + fR < 210)
                            {
                                monkeyPosition[i].y = 210;
                            }
                            else
                            {
                                monkeyPosition[i].y += fR;
                            }
                        }
                    }
                }

                // In free-monkey rounds, from tick 31 onward, the position moves 15 to the left
                // each tick.
                if (times > 30 && _monkeyData.jpType == MONKEY_JP_TYPE.SUNGWUKONG) {
                    xSuwukongPos -= 15;
                }

                // In banana rounds the banana falls 4 pixels a tick once the run object is below
                // -18. GUIRun compares its y with the target monkey's to decide when it lands.
                if (run.transform.position.y < -18 && _monkeyData.jpType == MONKEY_JP_TYPE.BANANA) {
                    bananaPosition.y += 4;

                }
                // The bird flies from tick 41 in bird rounds.
                if (times > 40 && _monkeyData.jpType == MONKEY_JP_TYPE.BRID) {
                    if (bBird) {
                        bBird = false;
                        msBird.Play();
                    }
                    // Miss: the bird crosses from right to left, 8 pixels a tick, zigzagging
                    // between y 30 and y 250. The flag is checked before each move, so the bird
                    // passes each edge by one step.
                    if (jpHiter < 1) {

                        if (!bUpOrDown) {
                            if (rectBirdPosition.y < 30) {
                                bUpOrDown = true;
                            }
                            rectBirdPosition.y -= 5;
                            rectBirdPosition.x -= 8;
                        }
                        else {
                            if (rectBirdPosition.y > 250) {
                                bUpOrDown = false;
                            }
                            rectBirdPosition.y += 5;
                            rectBirdPosition.x -= 8;
                        }
                    }
                    else {
                        // Hit: each tick the bird closes half the vertical gap to its target and
                        // moves 10 to the left. Once its x is less than 10 beyond the monkey's x,
                        // bFight starts and the monkey begins to fall. Example: with the monkey at
                        // y 300, a bird at y 70 goes to 185 and then to 242.5.
                        if (!bFight) {
                            if (rectBirdPosition.x - monkeyPosition[jpHiter - 1].x < 10)
                                bFight = true;
                            else {
                                //不可能同时，所以和前面脱离开，然后速度变慢
                                rectBirdPosition.y += (monkeyPosition[jpHiter - 1].y - rectBirdPosition.y) / 2;
                                rectBirdPosition.x -= 10;
                            }
                        }
                        else
                            rectBirdPosition.x -= 10;

                    }

                }
            }
        }
        // Count-up: every 0.2 seconds nAverageReduce moves from _wins to _conins with the credit
        // sound, and the last remainder moves in one step. Example: a totalWin of 95 gives steps
        // of 3. After 31 steps 2 is left, which the next step moves, so the count takes 32 steps,
        // about 6.4 seconds.
        if (runstatus == RunStatus.beginWait) {
            duration += Time.deltaTime;
            if (bBeginDownScore && duration > 0.2) {
                if (_wins > nAverageReduce) {
                    _wins -= nAverageReduce;
                    _conins += nAverageReduce;
                    msCredit.Play();
                }else if (_wins>0)
                {
                    _conins += _wins;
                    _wins = 0;
                    msCredit.Play();
                }
                duration = 0;
            }

        }

        // One-second blink clock, running in every state.
        ftime += Time.deltaTime;
        if (ftime > 1) {
            ftime = 0;

            bShow = !bShow;
            if (bShow) {
                //for thunder
                bThunder = true;
            }
        }

        // Escape or Home quits only on the betting screen or the collect screen. During wait, run,
        // show and over these keys do nothing.
        if (Input.GetKey(KeyCode.Escape) || Input.GetKey(KeyCode.Home)) {
            if (runstatus == RunStatus.beginWait || runstatus == RunStatus.bet) {
                Application.Quit();
            }
        }
    }
    /// <summary>
    /// OnGUI can be called several times a frame, once for each GUI event, and each call draws only
    /// the current state's screen. GUIRun and GUIOver change runstatus, so a later call in the same
    /// frame already draws the new state.
    /// </summary>
    void OnGUI()
    {
        if (runstatus == RunStatus.wait)
        {
            GUIWait();
        }
        else if (runstatus == RunStatus.run)
        {
            GUIRun();
        }
        else if (runstatus == RunStatus.show)
        {
            GUIShow();
        }
        else if (runstatus == RunStatus.over)
        {
            GUIOver();
        }
        else if (runstatus == RunStatus.beginWait)
        {
            GUIBeignWait();
        }
        else
        {
            GUIBet();
        }
    }
    /// <summary>
    /// Betting screen. It holds the start button, the denomination toggles, the win and balance
    /// boxes, the desk number, the three side boxes and the fifteen tiles. It also shows up to five
    /// past results, the + and − buttons and the exit button.
    /// </summary>
    void GUIBet()
    {
        GUI.skin = betskin;
        // Start calls endGame to close the betting and puts the monkeys on the start line. The end
        // event then supplies the result and begins the wait.
        if (GUI.Button(new Rect(320, 535, startButton.width, startButton.height), startButton))
        {
            msButtonDown.Play();
            client.ClientHandle.Instance.endGame(3);

            InitMonkeyPosition();
        }
        GUI.skin = denglongskin;
        // GUI.Toggle returns the box's new state, so a checked box returning true simply sets the
        // same flags again on every pass. Clicking an unchecked box makes its flag the only true
        // one. Clicking the checked box returns false and changes nothing, so one denomination
        // always stays chosen.
        if (GUI.Toggle(new Rect(480, 380, 40, 20), bOne, "1"))
        {
            bOne = true;
            bTen = false;
            bFifty = false;
        }
        if (GUI.Toggle(new Rect(480, 400, 40, 20), bTen, "10"))
        {
            bOne = false;
            bTen = true;
            bFifty = false;
        }
        if (GUI.Toggle(new Rect(480, 420, 40, 20), bFifty, "50"))
        {
            bOne = false;
            bTen = false;
            bFifty = true;
        }

        // Buttons used as display boxes, with the last win above the balance. Clicking them does
        // nothing.
        GUI.Button(new Rect(40, 25, 120, 20), _wins.ToString());
        GUI.Button(new Rect(40, 78, 120, 20), _conins.ToString());
        GUI.DrawTexture(new Rect(500, 0, 215, 55), textureTable);
        // Desk number from the client's current desk, read again on every pass.
        GUI.Button(new Rect(585, 25, 40, 30), ClientHandle.Instance.getCurrentDesk().deskId.ToString());
        // Slot 15 box. The first click on an unselected box both selects it and places a bet, and
        // later clicks on the selected box only bet. The same pattern repeats for slots 16 and 17
        // and for the fifteen tiles.
        if (_winMultiple[15] != null)
        {
            if (nCurSelected == 15)
            {
                if (GUI.Button(new Rect(65, 125, 150, 75),string.Empty,styleZhuangSelected))
                    AddSingleBet(15);
            }
            else if (GUI.Button(new Rect(65, 125, 150, 75), string.Empty,styleZhuangNormal))
            {
                nCurSelected = 15;
                AddSingleBet(15);
            }
            GUI.Label(new Rect(130, 170, 60, 20), _winMultiple[15].mTotalBet.ToString());
        }
        if (_winMultiple[16] != null)
        {
            if (nCurSelected == 16)
            {
                if (GUI.Button(new Rect(217, 125, 150, 75),string.Empty,styleHeSelected))
                    AddSingleBet(16);
            }
            else if (GUI.Button(new Rect(217, 125, 150, 75),string.Empty,styleHeNormal))
            {
                nCurSelected = 16;
                AddSingleBet(16);
            }
            GUI.Label(new Rect(290, 170, 60, 20), _winMultiple[16].mTotalBet.ToString());
        }
        if (_winMultiple[17] != null)
        {
            if (nCurSelected == 17)
            {
                if (GUI.Button(new Rect(369, 125, 150, 75),string.Empty,styleXianSelected))
                    AddSingleBet(17);
            }
            else if (GUI.Button(new Rect(369, 125, 150, 75),string.Empty,styleXianNormal))
            {
                nCurSelected = 17;
                AddSingleBet(17);
            }
            GUI.Label(new Rect(430, 170, 60, 20), _winMultiple[17].mTotalBet.ToString());
        }
        //dl1
        if (_winMultiple[0] != null)
        {
            // Tiles 0 to 4 form the top row, 100 pixels apart. The rows below hold 4, 3, 2 and 1
            // tiles, fifteen in all, and each tile shows its multiple above its total bet.
            if (nCurSelected == 0)
            {
                if (GUI.Button(new Rect(58, 245, 100, 64),string.Empty,styleDLDebSelected))
                    AddSingleBet(0);
            }
            else if(GUI.Button(new Rect(58, 245, 100, 64),string.Empty,styleDLDebNormal))
            {
                nCurSelected = 0;
                AddSingleBet(0);
            }
            GUI.Label(new Rect(80, 260, 60, 20), _winMultiple[0].mMultiple.ToString());
            GUI.Label(new Rect(80, 280, 60, 20), _winMultiple[0].mTotalBet.ToString());
        }
        //dl2
        if (_winMultiple[1] != null)
        {
            if (nCurSelected == 1)
            {
                if (GUI.Button(new Rect(158, 245, 100, 64),string.Empty,styleDLDebSelected))
                    AddSingleBet(1);
            }
            else if (GUI.Button(new Rect(158, 245, 100, 64),string.Empty,styleDLDebNormal))
            {
                nCurSelected = 1;
                AddSingleBet(1);
            }
            GUI.Label(new Rect(180, 260, 60, 20), _winMultiple[1].mMultiple.ToString());
            GUI.Label(new Rect(180, 280, 60, 20), _winMultiple[1].mTotalBet.ToString());
        }
        //dl3
        if (_winMultiple[2] != null)
        {
            if (nCurSelected == 2)
            {
                if (GUI.Button(new Rect(258, 245, 100, 64),string.Empty,styleDLDebSelected))
                    AddSingleBet(2);

            }
            else if (GUI.Button(new Rect(258, 245, 100, 64),string.Empty,styleDLDebNormal))
            {
                nCurSelected = 2;
                AddSingleBet(2);
            }
            GUI.Label(new Rect(280, 260, 60, 20), _winMultiple[2].mMultiple.ToString());
            GUI.Label(new Rect(280, 280, 60, 20), _winMultiple[2].mTotalBet.ToString());
        }
        //dl4
        if (_winMultiple[3] != null)
        {
            if (nCurSelected == 3)
            {
                if (GUI.Button(new Rect(358, 245, 100, 64),string.Empty,styleDLDebSelected))
                    AddSingleBet(3);
            }
            else if (GUI.Button(new Rect(358, 245, 100, 64),string.Empty,styleDLDebNormal))
            {
                nCurSelected = 3;
                AddSingleBet(3);
            }
            GUI.Label(new Rect(380, 260, 60, 20), _winMultiple[3].mMultiple.ToString());
            GUI.Label(new Rect(380, 280, 60, 20), _winMultiple[3].mTotalBet.ToString());
        }
        //dl5
        if (_winMultiple[4] != null)
        {
            if (nCurSelected == 4)
            {
                if (GUI.Button(new Rect(458, 245, 100, 64),string.Empty,styleDLDebSelected))
                    AddSingleBet(4);
            }
            else if (GUI.Button(new Rect(458, 245, 100, 64),string.Empty,styleDLDebNormal))
            {
                nCurSelected = 4;
                AddSingleBet(4);
            }
            GUI.Label(new Rect(480, 260, 60, 20), _winMultiple[4].mMultiple.ToString());
            GUI.Label(new Rect(480, 280, 60, 20), _winMultiple[4].mTotalBet.ToString());
            // A small light texture is drawn under the last tile of some rows: tiles 4, 8, 11, 13
            // and 14.
            GUI.DrawTexture(new Rect(501, 310, 13, 29), textureLightEnd);
        }
        //dl6
        if (_winMultiple[5] != null)
        {
            if (nCurSelected == 5)
            {
                if (GUI.Button(new Rect(58, 310, 100, 64),string.Empty,styleDLDebSelected))
                    AddSingleBet(5);
            }
            else if (GUI.Button(new Rect(58, 310, 100, 64),string.Empty,styleDLDebNormal))
            {
                nCurSelected = 5;
                AddSingleBet(5);
            }
            GUI.Label(new Rect(80, 322, 60, 20), _winMultiple[5].mMultiple.ToString());
            GUI.Label(new Rect(80, 342, 60, 20), _winMultiple[5].mTotalBet.ToString());
        }
        //dl7
        if (_winMultiple[6] != null)
        {
            if (nCurSelected == 6)
            {
                if (GUI.Button(new Rect(158, 310, 100, 64),string.Empty,styleDLDebSelected))
                    AddSingleBet(6);
            }
            else if (GUI.Button(new Rect(158, 310, 100, 64),string.Empty,styleDLDebNormal))
            {
                nCurSelected = 6;
                AddSingleBet(6);
            }
            GUI.Label(new Rect(180, 322, 60, 20), _winMultiple[6].mMultiple.ToString());
            GUI.Label(new Rect(180, 342, 60, 20), _winMultiple[6].mTotalBet.ToString());
        }
        //dl8
        if (_winMultiple[7] != null)
        {
            if (nCurSelected == 7)
            {
                if (GUI.Button(new Rect(258, 310, 100, 64),string.Empty,styleDLDebSelected))
                    AddSingleBet(7);
            }
            else if (GUI.Button(new Rect(258, 310, 100, 64),string.Empty,styleDLDebNormal))
            {
                nCurSelected = 7;
                AddSingleBet(7);
            }
            GUI.Label(new Rect(280, 322, 60, 20), _winMultiple[7].mMultiple.ToString());
            GUI.Label(new Rect(280, 342, 60, 20), _winMultiple[7].mTotalBet.ToString());
        }
        //dl9
        if (_winMultiple[8] != null)
        {
            if (nCurSelected == 8)
            {
                if (GUI.Button(new Rect(358, 310, 100, 64),string.Empty,styleDLDebSelected))
                    AddSingleBet(8);
            }
            else if (GUI.Button(new Rect(358, 310, 100, 64),string.Empty,styleDLDebNormal))
            {
                nCurSelected = 8;
                AddSingleBet(8);
            }
            GUI.Label(new Rect(380, 322, 60, 20), _winMultiple[8].mMultiple.ToString());
            GUI.Label(new Rect(380, 342, 60, 20), _winMultiple[8].mTotalBet.ToString());
            GUI.DrawTexture(new Rect(403, 373, 13, 29), textureLightEnd);
        }
        //dl10

        if (_winMultiple[9] != null)
        {
            if (nCurSelected == 9)
            {
                if (GUI.Button(new Rect(58, 373, 100, 64),string.Empty,styleDLDebSelected))
                    AddSingleBet(9);
            }
            else if (GUI.Button(new Rect(58, 373, 100, 64),string.Empty,styleDLDebNormal))
            {
                nCurSelected = 9;
                AddSingleBet(9);
            }
            GUI.Label(new Rect(80, 384, 60, 20), _winMultiple[9].mMultiple.ToString());
            GUI.Label(new Rect(80, 404, 60, 20), _winMultiple[9].mTotalBet.ToString());
        }
        //dl11
        if (_winMultiple[10] != null)
        {
            if (nCurSelected == 10)
            {
                if (GUI.Button(new Rect(158, 373, 100, 64),string.Empty,styleDLDebSelected))
                    AddSingleBet(10);
            }
            else if (GUI.Button(new Rect(158, 373, 100, 64),string.Empty,styleDLDebNormal))
            {
                nCurSelected = 10;
                AddSingleBet(10);
            }
            GUI.Label(new Rect(180, 384, 60, 20), _winMultiple[10].mMultiple.ToString());
            GUI.Label(new Rect(180, 404, 60, 20), _winMultiple[10].mTotalBet.ToString());
        }
        //dl12
        if (_winMultiple[11] != null)
        {
            if (nCurSelected == 11)
            {
                if (GUI.Button(new Rect(258, 373, 100, 64),string.Empty,styleDLDebSelected))
                    AddSingleBet(11);
            }
            else if (GUI.Button(new Rect(258, 373, 100, 64),string.Empty,styleDLDebNormal))
            {
                nCurSelected = 11;
                AddSingleBet(11);
            }
            GUI.Label(new Rect(280, 384, 60, 20), _winMultiple[11].mMultiple.ToString());
            GUI.Button(new Rect(280, 404, 60, 20), _winMultiple[11].mTotalBet.ToString());
            GUI.DrawTexture(new Rect(301, 435, 13, 29), textureLightEnd);
        }
        //dl13
        if (_winMultiple[12] != null)
        {
            if (nCurSelected == 12)
            {
                if (GUI.Button(new Rect(58, 435, 100, 64),string.Empty,styleDLDebSelected))
                    AddSingleBet(12);
            }
            else if (GUI.Button(new Rect(58, 435, 100, 64),string.Empty,styleDLDebNormal))
            {
                nCurSelected = 12;
                AddSingleBet(12);
            }
            GUI.Label(new Rect(80, 446, 60, 20), _winMultiple[12].mMultiple.ToString());
            GUI.Label(new Rect(80, 466, 60, 20), _winMultiple[12].mTotalBet.ToString());
        }
        //dl14
        if (_winMultiple[13] != null)
        {
            if (nCurSelected == 13)
            {
                if (GUI.Button(new Rect(158, 435, 100, 64),string.Empty,styleDLDebSelected))
                    AddSingleBet(13);
            }
            else if (GUI.Button(new Rect(158, 435, 100, 64),string.Empty,styleDLDebNormal))
            {
                nCurSelected = 13;
                AddSingleBet(13);
            }
            GUI.Label(new Rect(180, 446, 60, 20), _winMultiple[13].mMultiple.ToString());
            GUI.Label(new Rect(180, 466, 60, 20), _winMultiple[13].mTotalBet.ToString());
            GUI.DrawTexture(new Rect(202, 498, 13, 29), textureLightEnd);
        }
        //dl15
        if (_winMultiple[14] != null)
        {
            if (nCurSelected == 14)
            {
                if (GUI.Button(new Rect(58, 498, 100, 64),string.Empty,styleDLDebSelected))
                    AddSingleBet(14);
            }
            else if (GUI.Button(new Rect(58, 498, 100, 64),string.Empty,styleDLDebNormal))
            {
                nCurSelected = 14;
                AddSingleBet(14);
            }
            GUI.Label(new Rect(80, 508, 60, 20), _winMultiple[14].mMultiple.ToString());
            GUI.Label(new Rect(80, 528, 60, 20), _winMultiple[14].mTotalBet.ToString());
            GUI.DrawTexture(new Rect(101, 560, 13, 29), textureLightEnd);
        }

        // The history rows sit 73 to 77 pixels apart down the right side. Each row shows
        // row-column, the win money and a zhuang, he or xian badge, plus a caption for jackpot
        // rounds.
        GUI.skin = resultskin;
        if (_lastResult[0] != null)
        {
            // mColumn is joined without ToString, and string concatenation converts it anyway.
            GUI.Label(new Rect(605, 220, 40, 30), _lastResult[0].mRow.ToString() + "-" + _lastResult[0].mColumn);
            GUI.Button(new Rect(660, 230, 80, 20), _lastResult[0].mWinMoney.ToString());

            if (_lastResult[0].mBetType == MONKEY_BET_TYPE.MONKEY_BET_TYPE_HE)
            {
                GUI.DrawTexture(new Rect(740, 220, resultHe.width, resultHe.height), resultHe);
            }
            else if (_lastResult[0].mBetType == MONKEY_BET_TYPE.MONKEY_BET_TYPE_XIAN)
            {
                GUI.DrawTexture(new Rect(740, 220, resultXian.width, resultXian.height), resultXian);
            }
            else if (_lastResult[0].mBetType == MONKEY_BET_TYPE.MONKEY_BET_TYPE_ZHUANG)
            {
                GUI.DrawTexture(new Rect(740, 220, resultZhuang.width, resultZhuang.height), resultZhuang);
            }
            // Caption by jackpot type. Banana shows the monkey and the multiplier. Bird shows the
            // monkey, or "Bird no hit" when mJpHiter is 0 or less. Free monkey shows the monkey.
            // Any other type shows no caption.
            if (_lastResult[0].mJpType == MONKEY_JP_TYPE.BANANA)
            {
                GUI.Button(new Rect(620, 255, 140, 30), "Banana" + _lastResult[0].mJpHiter.ToString() + " X" + _lastResult[0].mJpMultiple.ToString());

            }
            else if (_lastResult[0].mJpType == MONKEY_JP_TYPE.BRID)
            {
                if (_lastResult[0].mJpHiter > 0)
                {
                    GUI.Button(new Rect(620, 255, 140, 30), "Bird" + _lastResult[0].mJpHiter.ToString());
                }
                else
                    GUI.Button(new Rect(620, 255, 140, 30), "Bird no hit");
            }
            else if (_lastResult[0].mJpType == MONKEY_JP_TYPE.SUNGWUKONG)
            {
                GUI.Button(new Rect(620, 255, 140, 30), "Free monkey" + _lastResult[0].mJpHiter.ToString());
            }
        }
        if (_lastResult[1] != null)
        {
            GUI.Label(new Rect(605, 293, 40, 30), _lastResult[1].mRow.ToString() + "-" + _lastResult[1].mColumn);
            GUI.Button(new Rect(660, 303, 80, 20), _lastResult[1].mWinMoney.ToString());
            if (_lastResult[1].mBetType == MONKEY_BET_TYPE.MONKEY_BET_TYPE_HE)
            {
                GUI.DrawTexture(new Rect(740, 293, resultHe.width, resultHe.height), resultHe);
            }
            else if (_lastResult[1].mBetType == MONKEY_BET_TYPE.MONKEY_BET_TYPE_XIAN)
            {
                GUI.DrawTexture(new Rect(740, 293, resultXian.width, resultXian.height), resultXian);
            }
            else if (_lastResult[1].mBetType == MONKEY_BET_TYPE.MONKEY_BET_TYPE_ZHUANG)
            {
                GUI.DrawTexture(new Rect(740, 293, resultZhuang.width, resultZhuang.height), resultZhuang);
            }
            if (_lastResult[1].mJpType == MONKEY_JP_TYPE.BANANA)
            {
                GUI.Button(new Rect(620, 328, 140, 30), "Banana" + _lastResult[1].mJpHiter.ToString() + " X" + _lastResult[1].mJpMultiple.ToString());

            }
            else if (_lastResult[1].mJpType == MONKEY_JP_TYPE.BRID)
            {
                if (_lastResult[1].mJpHiter > 0)
                {
                    GUI.Button(new Rect(620, 328, 140, 30), "Bird" + _lastResult[1].mJpHiter.ToString());
                }
                else
                    GUI.Button(new Rect(620, 328, 140, 30), "Bird no hit");
            }
            else if (_lastResult[1].mJpType == MONKEY_JP_TYPE.SUNGWUKONG)
            {
                GUI.Button(new Rect(620, 328, 140, 30), "Free monkey" + _lastResult[1].mJpHiter.ToString());
            }
        }
        if (_lastResult[2] != null)
        {
            GUI.Label(new Rect(605, 366, 40, 30), _lastResult[2].mRow.ToString() + "-" + _lastResult[2].mColumn);
            GUI.Button(new Rect(660, 376, 80, 20), _lastResult[2].mWinMoney.ToString());
            if (_lastResult[2].mBetType == MONKEY_BET_TYPE.MONKEY_BET_TYPE_HE)
            {
                GUI.DrawTexture(new Rect(740, 366, resultHe.width, resultHe.height), resultHe);
            }
            else if (_lastResult[2].mBetType == MONKEY_BET_TYPE.MONKEY_BET_TYPE_XIAN)
            {
                GUI.DrawTexture(new Rect(740, 366, resultXian.width, resultXian.height), resultXian);
            }
            else if (_lastResult[2].mBetType == MONKEY_BET_TYPE.MONKEY_BET_TYPE_ZHUANG)
            {
                GUI.DrawTexture(new Rect(740, 366, resultZhuang.width, resultZhuang.height), resultZhuang);
            }
            if (_lastResult[2].mJpType == MONKEY_JP_TYPE.BANANA)
            {
                GUI.Button(new Rect(620, 405, 140, 30), "Banana" + _lastResult[2].mJpHiter.ToString() + " X" + _lastResult[2].mJpMultiple.ToString());

            }
            else if (_lastResult[2].mJpType == MONKEY_JP_TYPE.BRID)
            {
                if (_lastResult[2].mJpHiter > 0)
                {
                    GUI.Button(new Rect(620, 405, 140, 30), "Bird" + _lastResult[2].mJpHiter.ToString());
                }
                else
                    GUI.Button(new Rect(620, 405, 140, 30), "Bird no hit");
            }
            else if (_lastResult[2].mJpType == MONKEY_JP_TYPE.SUNGWUKONG)
            {
                GUI.Button(new Rect(620, 405, 140, 30), "Free monkey" + _lastResult[2].mJpHiter.ToString());
            }
        }
        if (_lastResult[3] != null)
        {
            GUI.Label(new Rect(606, 438, 40, 30), _lastResult[3].mRow.ToString() + "-" + _lastResult[3].mColumn);
            GUI.Button(new Rect(660, 449, 80, 20), _lastResult[3].mWinMoney.ToString());
            if (_lastResult[3].mBetType == MONKEY_BET_TYPE.MONKEY_BET_TYPE_HE)
            {
                GUI.DrawTexture(new Rect(743, 438, resultHe.width, resultHe.height), resultHe);
            }
            else if (_lastResult[3].mBetType == MONKEY_BET_TYPE.MONKEY_BET_TYPE_XIAN)
            {
                GUI.DrawTexture(new Rect(743, 438, resultXian.width, resultXian.height), resultXian);
            }
            else if (_lastResult[3].mBetType == MONKEY_BET_TYPE.MONKEY_BET_TYPE_ZHUANG)
            {
                GUI.DrawTexture(new Rect(743, 438, resultZhuang.width, resultZhuang.height), resultZhuang);
            }
            if (_lastResult[3].mJpType == MONKEY_JP_TYPE.BANANA)
            {
                GUI.Button(new Rect(620, 480, 140, 30), "Banana" + _lastResult[3].mJpHiter.ToString() + " X" + _lastResult[3].mJpMultiple.ToString());

            }
            else if (_lastResult[3].mJpType == MONKEY_JP_TYPE.BRID)
            {
                if (_lastResult[3].mJpHiter > 0)
                {
                    GUI.Button(new Rect(620, 480, 140, 30), "Bird" + _lastResult[3].mJpHiter.ToString());
                }
                else
                    GUI.Button(new Rect(620, 480, 140, 30), "Bird no hit");
            }
            else if (_lastResult[3].mJpType == MONKEY_JP_TYPE.SUNGWUKONG)
            {
                GUI.Button(new Rect(620, 480, 140, 30), "Free monkey" + _lastResult[3].mJpHiter.ToString());
            }
        }
        if (_lastResult[4] != null)
        {
            GUI.Label(new Rect(606, 515, 40, 30), _lastResult[4].mRow.ToString() + "-" + _lastResult[4].mColumn);
            GUI.Button(new Rect(660, 522, 80, 20), _lastResult[4].mWinMoney.ToString());
            if (_lastResult[4].mBetType == MONKEY_BET_TYPE.MONKEY_BET_TYPE_HE)
            {
                GUI.DrawTexture(new Rect(740, 515, resultHe.width, resultHe.height), resultHe);
            }
            else if (_lastResult[4].mBetType == MONKEY_BET_TYPE.MONKEY_BET_TYPE_XIAN)
            {
                GUI.DrawTexture(new Rect(740, 515, resultXian.width, resultXian.height), resultXian);
            }
            else if (_lastResult[4].mBetType == MONKEY_BET_TYPE.MONKEY_BET_TYPE_ZHUANG)
            {
                GUI.DrawTexture(new Rect(740, 515, resultZhuang.width, resultZhuang.height), resultZhuang);
            }
            if (_lastResult[4].mJpType == MONKEY_JP_TYPE.BANANA)
            {
                GUI.Button(new Rect(620, 555, 140, 30), "Banana" + _lastResult[4].mJpHiter.ToString() + " X" + _lastResult[4].mJpMultiple.ToString());

            }
            else if (_lastResult[4].mJpType == MONKEY_JP_TYPE.BRID)
            {
                if (_lastResult[4].mJpHiter > 0)
                {
                    GUI.Button(new Rect(620, 555, 140, 30), "Bird" + _lastResult[4].mJpHiter.ToString());
                }
                else
                    GUI.Button(new Rect(620, 555, 140, 30), "Bird no hit");
            }
            else if (_lastResult[4].mJpType == MONKEY_JP_TYPE.SUNGWUKONG)
            {
                GUI.Button(new Rect(620, 555, 140, 30), "Free monkey" + _lastResult[4].mJpHiter.ToString());
            }
        }

        // + bets the chosen denomination on the selected slot, and − sends the same amount
        // negated. Both need a selection from 0 to 17, which -1 fails, though the bet sound plays
        // either way.
        if (GUI.Button(new Rect(170, 545, 64, 32), string.Empty, styleDebAdd))
        {
            msBet.Play();
            if (nCurSelected >= 0 && nCurSelected <= 17)
            {
                if (bOne)
                    ClientHandle.Instance.betMoney(3, nCurSelected, 1);
                else if (bTen)
                    ClientHandle.Instance.betMoney(3, nCurSelected, 10);
                else if (bFifty)
                    ClientHandle.Instance.betMoney(3, nCurSelected, 50);
            }
        }
        if (GUI.Button(new Rect(244, 545, 64, 32), string.Empty, styleDebMinus))
        {
            msBet.Play();
            if (nCurSelected >= 0 && nCurSelected <= 17)
            {
                if (bOne)
                    ClientHandle.Instance.betMoney(3, nCurSelected, -1);
                else if (bTen)
                    ClientHandle.Instance.betMoney(3, nCurSelected, -10);
                else if (bFifty)
                    ClientHandle.Instance.betMoney(3, nCurSelected, -50);
            }
        }

        // Exit tells the client which game is being left, loads the monkeytable scene and destroys
        // both this object and this component.
        if (GUI.Button(new Rect(760, 0, 37, 57),string.Empty, exitStyle))
        {
            ClientHandle.Instance.exitGame(ClientHandle.Instance.GetCurrentGameId());
            Application.LoadLevel("monkeytable");
            UnityEngine.Object.Destroy(gameObject);
            UnityEngine.Object.Destroy(this);//销毁脚本本身
        }
        GUI.skin = null;
    }
    /// <summary>
    /// Bets on a clicked slot. The left mouse button adds the chosen denomination, the right button
    /// removes it, and other buttons send nothing. It reads Event.current, so it works only when
    /// called from inside OnGUI while the click is being handled. The bet sound plays for any
    /// button.
    /// </summary>
    void AddSingleBet(int index)
    {
        msBet.Play();
        if (Event.current.button == 0)
        {
            if (bOne)
                ClientHandle.Instance.betMoney(3, index, 1);
            else if (bTen)
                ClientHandle.Instance.betMoney(3, index, 10);
            else if (bFifty)
                ClientHandle.Instance.betMoney(3, index, 50);
        }
        else if (Event.current.button == 1)
        {
            if (bOne)
                ClientHandle.Instance.betMoney(3, index, -1);
            else if (bTen)
                ClientHandle.Instance.betMoney(3, index, -10);
            else if (bFifty)
                ClientHandle.Instance.betMoney(3, index, -50);
        }
    }
    /// <summary>
    /// Wait screen: the GO image centered, the zhuang badge, the monkeys in their standing frame
    /// and the looping wait music. Update ends the wait after 3 seconds.
    /// </summary>
    void GUIWait()
    {
        //go
        if (bTranslate)
        {
            // The flag is cleared before the move, so the camera moves only once however many
            // OnGUI passes follow.
            bTranslate = false;
            maincamera.transform.Translate(Vector3.right * 10);
        }
        // Centered by halving the spare screen space. On an 800 by 600 screen, a 200 by 100 image
        // lands at (300, 250).
        GUI.DrawTexture(new Rect((Screen.width - go.width) / 2, (Screen.height - go.height) / 2, go.width, go.height), go);
        GUI.DrawTexture(new Rect(5, 5, zhuang.width, zhuang.height), zhuang);

        for (int i = 0; i < 6; i++)
        {
            GUI.DrawTexture(monkeyPosition[i], monkeyTexture[3 + i * 4]);
        }
        // The isPlaying check keeps ms1 from restarting on every pass.
        if (!ms1.isPlaying) {
            ms1.Play();
        }
        
    }

    /// <summary>
    /// Race screen. It moves the run object and switches to show when the race ends. It draws the
    /// monkeys, the zhuang, xian or he badge and the effect for the round's jackpot type.
    /// </summary>
    void GUIRun()
    {
        
        // The object moves 3 units a second along its own forward axis until its world y is at or
        // below -32.5. On the way its y crosses the -22 and -18 thresholds used by Update and by
        // the banana.
        if (run.transform.position.y > -32.5)
        {
            // OnGUI runs for several events a frame; the run object moves once, on the repaint.
            if (Event.current.type == EventType.Repaint)
                run.transform.Translate(Vector3.forward * Time.deltaTime * 3);
        }
        else
        {
            // Snaps y to exactly -32.5, so any overshoot from the last step is removed. It then
            // enters show and swaps the race clip for the end loop.
            Vector3 p = run.transform.position;
            Vector3 Position = new Vector3(p.x, -32.5f, run.transform.position.z);
            run.transform.position = Position;
            runstatus = RunStatus.show;

            if (ms3.isPlaying) {
                ms3.Stop();
            }
            if (!ms4.isPlaying) {
                ms4.Play();
            }
        }

        // Running frame 0, 1 or 2, taken from the clock. Example: with framesPerSecond 10 and
        // Time.time 12.34, 123.4 mod 3 is 0.4, so frame 0 is drawn.
        int fr = (int)(Time.time * framesPerSecond % 3);
        for (int i = 0; i < 6; i++)
        {
            GUI.DrawTexture(monkeyPosition[i], monkeyTexture[i * 4 + fr]);
        }
        // For the first 110 ticks the badge flickers through zhuang, xian and he, driven by
        // opportunity. After that it shows the round's real zhHeXian.
        if (times < 110)
        {
            if (opportunity == 2)
            {
                GUI.DrawTexture(new Rect(5, 5, he.width, he.height), he);
            }
            else if (opportunity == 1)
            {
                GUI.DrawTexture(new Rect(5, 5, xian.width, xian.height), xian);
            }
            else
            {
                GUI.DrawTexture(new Rect(5, 5, zhuang.width, zhuang.height), zhuang);
            }
        }
        else
        {
            if (_monkeyData.zhHeXian == MONKEY_BET_TYPE.MONKEY_BET_TYPE_HE)
            {
                GUI.DrawTexture(new Rect(5, 5, he.width, he.height), he);
            }
            else if (_monkeyData.zhHeXian == MONKEY_BET_TYPE.MONKEY_BET_TYPE_XIAN)
            {
                GUI.DrawTexture(new Rect(5, 5, xian.width, xian.height), xian);
            }
            else
            {
                GUI.DrawTexture(new Rect(5, 5, zhuang.width, zhuang.height), zhuang);
            }
        }

        // While the banana is above the target monkey's top edge it is drawn falling. Once the
        // monkey's y is no longer greater than the banana's, the banana is no longer drawn, and
        // the multiplier text appears beside it with a badge at the top right. jpHiter must be at
        // least 1 here, since it indexes monkeyPosition.
        if (run.transform.position.y < -18 && _monkeyData.jpType == MONKEY_JP_TYPE.BANANA)
        {
            if (monkeyPosition[jpHiter - 1].y > bananaPosition.y)
            {
                GUI.DrawTexture(bananaPosition, banana);
            }
            else
            {
                if (!bBananaMusic)
                {
                    bBananaMusic = true;
                    msBananan.Play();
                }
                GUIStyle style = new GUIStyle();
                style.normal.background = null;    //这是设置背景填充的
                style.normal.textColor = new Color(255, 0, 0);   //设置字体颜色的
                style.fontSize = 40;       //字体大小
                style.fontStyle = FontStyle.Bold;
                // jpMultiple comes with the end event: the banana's X3, X4 or X5.
                if (jpMultiple==3)
                {
                    GUI.TextArea(new Rect(bananaPosition.x + 50, bananaPosition.y, 100, 30), "X3", style); 
                    GUI.DrawTexture(new Rect(600, 50, 180, 23), textureX3);
                }
                else if (jpMultiple == 4)
                {
                    GUI.TextArea(new Rect(bananaPosition.x + 50, bananaPosition.y, 100, 30), "X4", style);
                    GUI.DrawTexture(new Rect(600, 50, 180, 23), textureX4);
                }
                else if (jpMultiple == 5)
                {
                    GUI.TextArea(new Rect(bananaPosition.x + 50, bananaPosition.y, 100, 30), "X5", style);
                    GUI.DrawTexture(new Rect(600, 50, 180, 23), textureX5);
                }

                // The jackpot money is drawn only during the on-second of the blink.
                if (bShow)
                {
                    style.fontSize = 80;
                    GUI.TextArea(new Rect(350, 400, 100, 30), _monkeyData.jpMoney.ToString(), style);
                }
            }

        }
        // The bird is drawn from tick 41 using ten animation frames, so textureBird needs at least
        // 10 entries.
        if (times > 40 && _monkeyData.jpType == MONKEY_JP_TYPE.BRID)
        {
            int i = (int)(Time.time * framesPerSecond % 10);
            GUI.DrawTexture(rectBirdPosition, textureBird[i]);
        }

        // Doubling-jackpot rounds: from tick 31, the jackpot image and the jackpot money blink
        // together.
        if (times > 30 && _monkeyData.jpType == MONKEY_JP_TYPE.FANBEI)
        {
            if (bShow)
            {
                GUI.DrawTexture(new Rect(230, 400, jackpot.width, jackpot.height), jackpot);
                GUIStyle style = new GUIStyle();
                style.normal.background = null;    //这是设置背景填充的
                style.normal.textColor = new Color(255, 0, 0);   //设置字体颜色的
                style.fontSize = 80;       //字体大小
                style.fontStyle = FontStyle.Bold;
                GUI.TextArea(new Rect(350, 400, 100, 30), _monkeyData.jpMoney.ToString(), style);
            }
        }
        // Free-monkey rounds show their caption from tick 21. Until tick 120 the number shuffles
        // through nSunwukong + 1. After that it shows the real jpHiter together with the jackpot
        // money.
        if (times > 20 && _monkeyData.jpType == MONKEY_JP_TYPE.SUNGWUKONG)
        {
            if (times < 120)
            {

                GUIStyle style = new GUIStyle();
                style.normal.background = null;    //这是设置背景填充的
                style.normal.textColor = new Color(255, 0, 0);   //设置字体颜色的
                style.fontSize = 40;       //字体大小
                style.fontStyle = FontStyle.Bold;
                GUI.TextArea(new Rect(300, 500, 100, 30), "Free Monkey " + (nSunwukong + 1).ToString(), style);
            }
            else
            {

                GUIStyle style = new GUIStyle();
                style.normal.background = null;    //这是设置背景填充的
                style.normal.textColor = new Color(255, 0, 0);   //设置字体颜色的
                style.fontSize = 40;       //字体大小
                style.fontStyle = FontStyle.Bold;
                GUI.TextArea(new Rect(300, 500, 100, 30), "Free Monkey " + jpHiter.ToString(), style);
                style = new GUIStyle();
                style.normal.background = null;    //这是设置背景填充的
                style.normal.textColor = new Color(255, 0, 0);   //设置字体颜色的
                style.fontSize = 80;       //字体大小
                style.fontStyle = FontStyle.Bold;
                GUI.TextArea(new Rect(350, 400, 100, 30), _monkeyData.jpMoney.ToString(), style);
            }

            // During the on-second, a full 800 by 600 thunder overlay is drawn, and the thunder
            // sound plays once per flash.
            if (bShow)
            {
                GUI.DrawTexture(new Rect(0, 0, 800, 600), textureThunder);
                if (bThunder)
                {
                    bThunder = false;
                    msThunder.Play();
                }
            }


            // RotateAroundPivot changes GUI.matrix for everything drawn after it in this OnGUI
            // pass. rotAngle grows by 8 on each frame's repaint.
            pivotPoint = new Vector2(700, 100);
            GUIUtility.RotateAroundPivot(rotAngle, pivotPoint);
            GUI.DrawTexture(new Rect(700, 100, 50, 50), sunwukong);
            if (Event.current.type == EventType.Repaint)
                rotAngle += 8;
        }
    }
    /// <summary>
    /// Show screen, lasting 4.7 seconds. It draws the monkeys frozen in frame 0, the banana
    /// multiplier badge and, blinking, the winner's row-column, winBet and the jackpot money. It
    /// ends with the result badge.
    /// </summary>
    void GUIShow() {
        GUI.skin = runskin;
        for (int i = 0; i < 6; i++) {
            GUI.DrawTexture(monkeyPosition[i], monkeyTexture[i * 4]);
        }

        if (_monkeyData.jpType == MONKEY_JP_TYPE.SUNGWUKONG)
        {
            GUIStyle style = new GUIStyle();
            style.normal.background = null;    //这是设置背景填充的
            style.normal.textColor = new Color(255, 0, 0);   //设置字体颜色的
            style.fontSize = 40;       //字体大小
            style.fontStyle = FontStyle.Bold;
            GUI.TextArea(new Rect(300, 500, 100, 30), "Free Monkey " + jpHiter.ToString(), style);
        }
        if (_monkeyData.jpType == MONKEY_JP_TYPE.BANANA)
        {
            if (jpMultiple == 3)
            {
                GUI.DrawTexture(new Rect(600, 50, 180, 23), textureX3);
            }
            else if (jpMultiple == 4)
            {
                GUI.DrawTexture(new Rect(600, 50, 180, 23), textureX4);
            }
            else if (jpMultiple == 5)
            {
                GUI.DrawTexture(new Rect(600, 50, 180, 23), textureX5);
            }
        }
        if (bShow)
        {
            // The winning row-column is drawn left of the screen center, and winBet to its right.
            GUI.TextArea(new Rect(Screen.width / 2 - 120, Screen.height / 2 - 120, 120, 60), _monkeyData.winner.mRow.ToString() + "-" + _monkeyData.winner.mColumn.ToString());
            GUI.TextArea(new Rect(Screen.width / 2, Screen.height / 2 - 60, 240, 60), _monkeyData.winBet.ToString());
            if (_monkeyData.jpType == MONKEY_JP_TYPE.SUNGWUKONG)
            {

                GUIStyle style = new GUIStyle();
                style.normal.background = null;    //这是设置背景填充的
                style.normal.textColor = new Color(255, 0, 0);   //设置字体颜色的
                style.fontSize = 80;       //字体大小
                style.fontStyle = FontStyle.Bold;
                GUI.TextArea(new Rect(350, 400, 100, 30), _monkeyData.jpMoney.ToString(), style);
            }
            if (_monkeyData.jpType == MONKEY_JP_TYPE.FANBEI)
            {
                GUI.DrawTexture(new Rect(230, 400, jackpot.width, jackpot.height), jackpot);
                GUIStyle style = new GUIStyle();
                style.normal.background = null;    //这是设置背景填充的
                style.normal.textColor = new Color(255, 0, 0);   //设置字体颜色的
                style.fontSize = 80;       //字体大小
                style.fontStyle = FontStyle.Bold;
                GUI.TextArea(new Rect(350, 400, 100, 30), _monkeyData.jpMoney.ToString(), style);
            }
            if (_monkeyData.jpType == MONKEY_JP_TYPE.BANANA)
            {
                GUIStyle style = new GUIStyle();
                style.normal.background = null;    //这是设置背景填充的
                style.normal.textColor = new Color(250, 0, 0);   //设置字体颜色的
                style.fontSize = 80;       //字体大小
                style.fontStyle = FontStyle.Bold;
                GUI.TextArea(new Rect(350, 400, 100, 30), _monkeyData.jpMoney.ToString(), style);
            }
        }
        // Any value other than HE or XIAN draws the zhuang badge.
        if (_monkeyData.zhHeXian == MONKEY_BET_TYPE.MONKEY_BET_TYPE_HE)
        {
            GUI.DrawTexture(new Rect(5, 5, he.width, he.height), he);
        }
        else if (_monkeyData.zhHeXian == MONKEY_BET_TYPE.MONKEY_BET_TYPE_XIAN)
        {
            GUI.DrawTexture(new Rect(5, 5, xian.width, xian.height), xian);
        }
        else
        {
            GUI.DrawTexture(new Rect(5, 5, zhuang.width, zhuang.height), zhuang);
        }
        GUI.skin = null;
    }
    /// <summary>
    /// Runs once per round, because it leaves the over state at once. It turns the camera back,
    /// loads the round's total win into _wins and sets the count-up step before entering beginWait.
    /// </summary>
    void GUIOver()
    {
        maincamera.transform.Translate(Vector3.left * 10);
        _wins = _monkeyData.totalWin;
        runstatus = RunStatus.beginWait;
        // The step is a thirtieth of the win, truncated. A win under 30 gives a step of 0, so the
        // whole truncated win is used instead: for example a win of 20 gives a step of 20 and a
        // single transfer.
        nAverageReduce = (int)(_wins / 30);
        if (nAverageReduce == 0)
            nAverageReduce = (int)_wins;
    }
    /// <summary>
    /// Collect screen: a read-only copy of the betting screen with this round's result highlighted.
    /// Before the count-up starts, the bottom button starts it. After that, the same button asks
    /// for a new game.
    /// </summary>
    void GUIBeignWait()
    {
        GUI.skin = betskin;

        if (!bBeginDownScore)
        {
            if (GUI.Button(new Rect(300, 542, 192, 44),string.Empty, GUI.skin.GetStyle("Restart")))
            {
                msButtonDown.Play();
                bBeginDownScore = true;
            }
            if (bShow)
            {
                GUI.DrawTexture(new Rect(300, 535, takescore.width, takescore.height), takescore);
            }
            
        }
        else
        {
            if (GUI.Button(new Rect(300, 542, 192, 44), string.Empty, GUI.skin.GetStyle("Restart")))
            {
                msButtonDown.Play();
                // After initGame, the init handler sets _conins from the received value and zeroes
                // _wins, whatever the count-up has reached by then.
                client.ClientHandle.Instance.initGame(3);
                // Puts the run object back at the origin, so its y is again above the -22 and -18
                // thresholds for the next race.
                run.transform.position = new Vector3(0, 0, 0);
            }
            if (bShow)
            {
                GUI.DrawTexture(new Rect(300, 535, restart.width, restart.height), restart);
            }
        }



        // The toggles are drawn but their return values are ignored, so the denomination cannot
        // change on this screen.
        GUI.skin = denglongskin;
        GUI.Toggle(new Rect(480, 380, 40, 20), bOne, "1");
        GUI.Toggle(new Rect(480, 400, 40, 20), bTen, "10");
        GUI.Toggle(new Rect(480, 420, 40, 20), bFifty, "50");

        GUI.Button(new Rect(40, 25, 120, 20), _wins.ToString());
        GUI.Button(new Rect(40, 78, 120, 20), _conins.ToString());
        GUI.DrawTexture(new Rect(500, 0, 215, 55), textureTable);
        GUI.Button(new Rect(585, 25, 40, 30), ClientHandle.Instance.getCurrentDesk().deskId.ToString());

        //label1
        if (_winMultiple[15] != null)
        {
            GUI.DrawTexture(new Rect(65, 125, 150, 75), textureZhuang);
            GUI.Label(new Rect(130, 170, 60, 20), _winMultiple[15].mTotalBet.ToString());
        }
        //label2
        if (_winMultiple[16] != null)
        {
            GUI.DrawTexture(new Rect(217, 125, 150, 75), textureHe);
            GUI.Button(new Rect(290, 170, 60, 20), _winMultiple[16].mTotalBet.ToString());
        }
        //label3
        if (_winMultiple[17] != null)
        {
            GUI.DrawTexture(new Rect(369, 125, 150, 75), textureXian);
            GUI.Button(new Rect(430, 170, 60, 20), _winMultiple[17].mTotalBet.ToString());
        }
        //dl1
        if (_winMultiple[0] != null)
        {
            // A tile blinks when it is the winning tile, or in a free-monkey round when its pair
            // of monkeys includes jpHiter. The fifteen tiles cover every pair of the six monkeys
            // once: tile 0 is 1-6, tile 4 is 1-2, tile 5 is 2-6 and tile 14 is 5-6. Example:
            // jpHiter 3 lights tiles 3, 8, 9, 10 and 11. Because && binds tighter than ||, the
            // winner check applies whatever the jackpot type.
            if (bShow && (_monkeyData.jpType == MONKEY_JP_TYPE.SUNGWUKONG && (_monkeyData.jpHiter == 1 || _monkeyData.jpHiter == 6) || _monkeyData.winner.mIndex == 0))
            {
                GUI.DrawTexture(new Rect(58, 245, 100, 64), textureDLSelected);
            }
            else
                GUI.DrawTexture(new Rect(58, 245, 100, 64), textureDLNormal);
            GUI.Label(new Rect(80, 260, 60, 20), _winMultiple[0].mMultiple.ToString());
            GUI.Label(new Rect(80, 280, 60, 20), _winMultiple[0].mTotalBet.ToString());
        }
        //dl2
        if (_winMultiple[1] != null)
        {
            if (bShow && (_monkeyData.jpType == MONKEY_JP_TYPE.SUNGWUKONG && (_monkeyData.jpHiter == 1 || _monkeyData.jpHiter == 5) || _monkeyData.winner.mIndex == 1))
            {
                GUI.DrawTexture(new Rect(158, 245, 100, 64), textureDLSelected);
            }
            else
                GUI.DrawTexture(new Rect(158, 245, 100, 64), textureDLNormal);
            GUI.Label(new Rect(180, 260, 60, 20), _winMultiple[1].mMultiple.ToString());
            GUI.Label(new Rect(180, 280, 60, 20), _winMultiple[1].mTotalBet.ToString());
        }
        //dl3
        if (_winMultiple[2] != null)
        {
            if (bShow && (_monkeyData.jpType == MONKEY_JP_TYPE.SUNGWUKONG && (_monkeyData.jpHiter == 1 || _monkeyData.jpHiter == 4) || _monkeyData.winner.mIndex == 2))
            {
                GUI.DrawTexture(new Rect(258, 245, 100, 64), textureDLSelected);
            }
            else
                GUI.DrawTexture(new Rect(258, 245, 100, 64), textureDLNormal);
            GUI.Label(new Rect(280, 260, 60, 20), _winMultiple[2].mMultiple.ToString());
            GUI.Label(new Rect(280, 280, 60, 20), _winMultiple[2].mTotalBet.ToString());
        }
        //dl4
        if (_winMultiple[3] != null)
        {
            if (bShow && (_monkeyData.jpType == MONKEY_JP_TYPE.SUNGWUKONG && (_monkeyData.jpHiter == 1 || _monkeyData.jpHiter == 3) || _monkeyData.winner.mIndex == 3))
            {
                GUI.DrawTexture(new Rect(358, 245, 100, 64), textureDLSelected);
            }
            else
                GUI.DrawTexture(new Rect(358, 245, 100, 64), textureDLNormal);
            GUI.Label(new Rect(380, 260, 60, 20), _winMultiple[3].mMultiple.ToString());
            GUI.Label(new Rect(380, 280, 60, 20), _winMultiple[3].mTotalBet.ToString());
        }
        //dl5
        if (_winMultiple[4] != null)
        {
            if (bShow && (_monkeyData.jpType == MONKEY_JP_TYPE.SUNGWUKONG && (_monkeyData.jpHiter == 1 || _monkeyData.jpHiter == 2) || _monkeyData.winner.mIndex == 4))
            {
                GUI.DrawTexture(new Rect(458, 245, 100, 64), textureDLSelected);
            }
            else
                GUI.DrawTexture(new Rect(458, 245, 100, 64), textureDLNormal);
            GUI.Label(new Rect(480, 260, 60, 20), _winMultiple[4].mMultiple.ToString());
            GUI.Label(new Rect(480, 280, 60, 20), _winMultiple[4].mTotalBet.ToString());
            GUI.DrawTexture(new Rect(501, 310, 13, 29), textureLightEnd);
        }
        //dl6
        if (_winMultiple[5] != null)
        {
            if (bShow && (_monkeyData.jpType == MONKEY_JP_TYPE.SUNGWUKONG && (_monkeyData.jpHiter == 2 || _monkeyData.jpHiter == 6) || _monkeyData.winner.mIndex == 5))
            {
                GUI.DrawTexture(new Rect(58, 310, 100, 64), textureDLSelected);
            }
            else
                GUI.DrawTexture(new Rect(58, 310, 100, 64), textureDLNormal);
            GUI.Label(new Rect(80, 322, 60, 20), _winMultiple[5].mMultiple.ToString());
            GUI.Label(new Rect(80, 342, 60, 20), _winMultiple[5].mTotalBet.ToString());
        }
        //dl7
        if (_winMultiple[6] != null)
        {
            if (bShow && (_monkeyData.jpType == MONKEY_JP_TYPE.SUNGWUKONG && (_monkeyData.jpHiter == 2 || _monkeyData.jpHiter == 5) || _monkeyData.winner.mIndex == 6))
            {
                GUI.DrawTexture(new Rect(158, 310, 100, 64), textureDLSelected);
            }
            else
                GUI.DrawTexture(new Rect(158, 310, 100, 64), textureDLNormal);
            GUI.Label(new Rect(180, 322, 60, 20), _winMultiple[6].mMultiple.ToString());
            GUI.Label(new Rect(180, 342, 60, 20), _winMultiple[6].mTotalBet.ToString());
        }
        //dl8
        if (_winMultiple[7] != null)
        {
            if (bShow && (_monkeyData.jpType == MONKEY_JP_TYPE.SUNGWUKONG && (_monkeyData.jpHiter == 2 || _monkeyData.jpHiter == 4) || _monkeyData.winner.mIndex == 7))
            {
                GUI.DrawTexture(new Rect(258, 310, 100, 64), textureDLSelected);
            }
            else
                GUI.DrawTexture(new Rect(258, 310, 100, 64), textureDLNormal);
            GUI.Label(new Rect(280, 322, 60, 20), _winMultiple[7].mMultiple.ToString());
            GUI.Label(new Rect(280, 342, 60, 20), _winMultiple[7].mTotalBet.ToString());
        }
        //dl9
        if (_winMultiple[8] != null)
        {
            if (bShow && (_monkeyData.jpType == MONKEY_JP_TYPE.SUNGWUKONG && (_monkeyData.jpHiter == 2 || _monkeyData.jpHiter == 3) || _monkeyData.winner.mIndex == 8))
            {
                GUI.DrawTexture(new Rect(358, 310, 100, 64), textureDLSelected);
            }
            else
                GUI.DrawTexture(new Rect(358, 310, 100, 64), textureDLNormal);
            GUI.Label(new Rect(380, 322, 60, 20), _winMultiple[8].mMultiple.ToString());
            GUI.Label(new Rect(380, 342, 60, 20), _winMultiple[8].mTotalBet.ToString());
            GUI.DrawTexture(new Rect(403, 373, 13, 29), textureLightEnd);
        }
        //dl10

        if (_winMultiple[9] != null)
        {
            if (bShow && (_monkeyData.jpType == MONKEY_JP_TYPE.SUNGWUKONG && (_monkeyData.jpHiter == 3 || _monkeyData.jpHiter == 6) || _monkeyData.winner.mIndex == 9))
            {
                GUI.DrawTexture(new Rect(58, 373, 100, 64), textureDLSelected);
            }
            else
                GUI.DrawTexture(new Rect(58, 373, 100, 64), textureDLNormal);
            GUI.Label(new Rect(80, 384, 60, 20), _winMultiple[9].mMultiple.ToString());
            GUI.Label(new Rect(80, 404, 60, 20), _winMultiple[9].mTotalBet.ToString());
        }
        //dl11
        if (_winMultiple[10] != null)
        {
            if (bShow && (_monkeyData.jpType == MONKEY_JP_TYPE.SUNGWUKONG && (_monkeyData.jpHiter == 3 || _monkeyData.jpHiter == 5) || _monkeyData.winner.mIndex == 10))
            {
                GUI.DrawTexture(new Rect(158, 373, 100, 64), textureDLSelected);
            }
            else
                GUI.DrawTexture(new Rect(158, 373, 100, 64), textureDLNormal);
            GUI.Label(new Rect(180, 384, 60, 20), _winMultiple[10].mMultiple.ToString());
            GUI.Label(new Rect(180, 404, 60, 20), _winMultiple[10].mTotalBet.ToString());
        }
        //dl12
        if (_winMultiple[11] != null)
        {
            if (bShow && (_monkeyData.jpType == MONKEY_JP_TYPE.SUNGWUKONG && (_monkeyData.jpHiter == 3 || _monkeyData.jpHiter == 4) || _monkeyData.winner.mIndex == 11))
            {
                GUI.DrawTexture(new Rect(258, 373, 100, 64), textureDLSelected);
            }
            else
                GUI.DrawTexture(new Rect(258, 373, 100, 64), textureDLNormal);
            GUI.Label(new Rect(280, 384, 60, 20), _winMultiple[11].mMultiple.ToString());
            GUI.Label(new Rect(280, 404, 60, 20), _winMultiple[11].mTotalBet.ToString());
            GUI.DrawTexture(new Rect(301, 435, 13, 29), textureLightEnd);
        }
        //dl13
        if (_winMultiple[12] != null)
        {
            if (bShow && (_monkeyData.jpType == MONKEY_JP_TYPE.SUNGWUKONG && (_monkeyData.jpHiter == 4 || _monkeyData.jpHiter == 6) || _monkeyData.winner.mIndex == 12))
            {
                GUI.DrawTexture(new Rect(58, 435, 100, 64), textureDLSelected);
            }
            else
                GUI.DrawTexture(new Rect(58, 435, 100, 64), textureDLNormal);
            GUI.Label(new Rect(80, 446, 60, 20), _winMultiple[12].mMultiple.ToString());
            GUI.Label(new Rect(80, 466, 60, 20), _winMultiple[12].mTotalBet.ToString());
        }
        //dl14
        if (_winMultiple[13] != null)
        {
            if (bShow && (_monkeyData.jpType == MONKEY_JP_TYPE.SUNGWUKONG && (_monkeyData.jpHiter == 4 || _monkeyData.jpHiter == 5) || _monkeyData.winner.mIndex == 13))
            {
                GUI.DrawTexture(new Rect(158, 435, 100, 64), textureDLSelected);
            }
            else
                GUI.DrawTexture(new Rect(158, 435, 100, 64), textureDLNormal);
            GUI.Label(new Rect(180, 446, 60, 20), _winMultiple[13].mMultiple.ToString());
            GUI.Label(new Rect(180, 466, 60, 20), _winMultiple[13].mTotalBet.ToString());
            GUI.DrawTexture(new Rect(202, 498, 13, 29), textureLightEnd);
        }
        //dl15
        if (_winMultiple[14] != null)
        {
            if (bShow && (_monkeyData.jpType == MONKEY_JP_TYPE.SUNGWUKONG && (_monkeyData.jpHiter == 5 || _monkeyData.jpHiter == 6) || _monkeyData.winner.mIndex == 14))
            {
                GUI.DrawTexture(new Rect(58, 498, 100, 64), textureDLSelected);
            }
            else
                GUI.DrawTexture(new Rect(58, 498, 100, 64), textureDLNormal);
            GUI.Label(new Rect(80, 508, 60, 20), _winMultiple[14].mMultiple.ToString());
            GUI.Label(new Rect(80, 528, 60, 20), _winMultiple[14].mTotalBet.ToString());
            GUI.DrawTexture(new Rect(101, 560, 13, 29), textureLightEnd);
        }

        // The current round takes the top history row and blinks. _lastResult[0] to [3] move down
        // one row each, and _lastResult[4] is not drawn here.
        GUI.skin = resultskin;
        if (bShow)
        {
            GUI.Label(new Rect(605, 220, 40, 30), _monkeyData.winner.mRow.ToString() + "-" + _monkeyData.winner.mColumn);
            // In the top row the winner's mMultiple takes the place where history rows show win
            // money.
            GUI.Button(new Rect(670, 230, 60, 20), _monkeyData.winner.mMultiple.ToString());
            if (_monkeyData.zhHeXian == MONKEY_BET_TYPE.MONKEY_BET_TYPE_HE)
            {
                GUI.DrawTexture(new Rect(740, 220, resultHe.width, resultHe.height), resultHe);
            }
            else if (_monkeyData.zhHeXian == MONKEY_BET_TYPE.MONKEY_BET_TYPE_XIAN)
            {
                GUI.DrawTexture(new Rect(740, 220, resultXian.width, resultXian.height), resultXian);
            }
            else if (_monkeyData.zhHeXian == MONKEY_BET_TYPE.MONKEY_BET_TYPE_ZHUANG)
            {
                GUI.DrawTexture(new Rect(740, 220, resultZhuang.width, resultZhuang.height), resultZhuang);
            }
            if (_monkeyData.jpType == MONKEY_JP_TYPE.BANANA)
            {
                GUI.Button(new Rect(620, 255, 140, 30), "Banana" + _monkeyData.jpHiter.ToString() + " X" + _monkeyData.jpMultiple.ToString());

            }
            else if (_monkeyData.jpType == MONKEY_JP_TYPE.BRID)
            {
                // jpHiter and _monkeyData.jpHiter hold the same value, since both are copied in
                // the end event.
                if (jpHiter > 0)
                {
                    GUI.Button(new Rect(620, 255, 140, 30), "Bird" + _monkeyData.jpHiter.ToString());
                }
                else
                    GUI.Button(new Rect(620, 255, 140, 30), "Bird no hit");
            }
            else if (_monkeyData.jpType == MONKEY_JP_TYPE.SUNGWUKONG)
            {
                GUI.Button(new Rect(620, 255, 140, 30), "Free monkey" + _monkeyData.jpHiter.ToString());
            }
        }
        // Earlier results are drawn one row lower than on the betting screen, starting at y 293.
        if (_lastResult[0] != null)
        {
            GUI.Label(new Rect(605, 293, 40, 30), _lastResult[0].mRow.ToString() + "-" + _lastResult[0].mColumn);
            GUI.Button(new Rect(670, 303, 60, 20), _lastResult[0].mWinMoney.ToString());
            if (_lastResult[0].mBetType == MONKEY_BET_TYPE.MONKEY_BET_TYPE_HE)
            {
                GUI.DrawTexture(new Rect(740, 293, resultHe.width, resultHe.height), resultHe);
            }
            else if (_lastResult[0].mBetType == MONKEY_BET_TYPE.MONKEY_BET_TYPE_XIAN)
            {
                GUI.DrawTexture(new Rect(740, 293, resultXian.width, resultXian.height), resultXian);
            }
            else if (_lastResult[0].mBetType == MONKEY_BET_TYPE.MONKEY_BET_TYPE_ZHUANG)
            {
                GUI.DrawTexture(new Rect(740, 293, resultZhuang.width, resultZhuang.height), resultZhuang);
            }
            if (_lastResult[0].mJpType == MONKEY_JP_TYPE.BANANA)
            {
                GUI.Button(new Rect(620, 328, 140, 30), "Banana" + _lastResult[0].mJpHiter.ToString() + " X" + _lastResult[0].mJpMultiple.ToString());

            }
            else if (_lastResult[0].mJpType == MONKEY_JP_TYPE.BRID)
            {
                if (_lastResult[0].mJpHiter > 0)
                {
                    GUI.Button(new Rect(620, 328, 140, 30), "Bird" + _lastResult[0].mJpHiter.ToString());
                }
                else
                    GUI.Button(new Rect(620, 328, 140, 30), "Bird no hit");
            }
            else if (_lastResult[0].mJpType == MONKEY_JP_TYPE.SUNGWUKONG)
            {
                GUI.Button(new Rect(620, 328, 140, 30), "Free monkey" + _lastResult[0].mJpHiter.ToString());
            }
        }
        if (_lastResult[1] != null)
        {
            GUI.Label(new Rect(605, 366, 40, 30), _lastResult[1].mRow.ToString() + "-" + _lastResult[1].mColumn);
            GUI.Button(new Rect(670, 376, 60, 20), _lastResult[1].mWinMoney.ToString());
            if (_lastResult[1].mBetType == MONKEY_BET_TYPE.MONKEY_BET_TYPE_HE)
            {
                GUI.DrawTexture(new Rect(740, 366, resultHe.width, resultHe.height), resultHe);
            }
            else if (_lastResult[1].mBetType == MONKEY_BET_TYPE.MONKEY_BET_TYPE_XIAN)
            {
                GUI.DrawTexture(new Rect(740, 366, resultXian.width, resultXian.height), resultXian);
            }
            else if (_lastResult[1].mBetType == MONKEY_BET_TYPE.MONKEY_BET_TYPE_ZHUANG)
            {
                GUI.DrawTexture(new Rect(740, 366, resultZhuang.width, resultZhuang.height), resultZhuang);
            }
            if (_lastResult[1].mJpType == MONKEY_JP_TYPE.BANANA)
            {
                GUI.Button(new Rect(620, 405, 140, 30), "Banana" + _lastResult[1].mJpHiter.ToString() + " X" + _lastResult[1].mJpMultiple.ToString());

            }
            else if (_lastResult[1].mJpType == MONKEY_JP_TYPE.BRID)
            {
                if (_lastResult[1].mJpHiter > 0)
                {
                    GUI.Button(new Rect(620, 405, 140, 30), "Bird" + _lastResult[1].mJpHiter.ToString());
                }
                else
                    GUI.Button(new Rect(620, 405, 140, 30), "Bird no hit");
            }
            else if (_lastResult[1].mJpType == MONKEY_JP_TYPE.SUNGWUKONG)
            {
                GUI.Button(new Rect(620, 405, 140, 30), "Free monkey" + _lastResult[1].mJpHiter.ToString());
            }
        }
        if (_lastResult[2] != null)
        {
            GUI.Label(new Rect(606, 438, 40, 30), _lastResult[2].mRow.ToString() + "-" + _lastResult[2].mColumn);
            GUI.Button(new Rect(670, 448, 60, 20), _lastResult[2].mWinMoney.ToString());
            if (_lastResult[2].mBetType == MONKEY_BET_TYPE.MONKEY_BET_TYPE_HE)
            {
                GUI.DrawTexture(new Rect(743, 438, resultHe.width, resultHe.height), resultHe);
            }
            else if (_lastResult[2].mBetType == MONKEY_BET_TYPE.MONKEY_BET_TYPE_XIAN)
            {
                GUI.DrawTexture(new Rect(743, 438, resultXian.width, resultXian.height), resultXian);
            }
            else if (_lastResult[2].mBetType == MONKEY_BET_TYPE.MONKEY_BET_TYPE_ZHUANG)
            {
                GUI.DrawTexture(new Rect(743, 438, resultZhuang.width, resultZhuang.height), resultZhuang);
            }
            if (_lastResult[2].mJpType == MONKEY_JP_TYPE.BANANA)
            {
                GUI.Button(new Rect(620, 480, 140, 30), "Banana" + _lastResult[2].mJpHiter.ToString() + " X" + _lastResult[2].mJpMultiple.ToString());

            }
            else if (_lastResult[2].mJpType == MONKEY_JP_TYPE.BRID)
            {
                if (_lastResult[2].mJpHiter > 0)
                {
                    GUI.Button(new Rect(620, 480, 140, 30), "Bird" + _lastResult[2].mJpHiter.ToString());
                }
                else
                    GUI.Button(new Rect(620, 480, 140, 30), "Bird no hit");
            }
            else if (_lastResult[2].mJpType == MONKEY_JP_TYPE.SUNGWUKONG)
            {
                GUI.Button(new Rect(620, 480, 140, 30), "Free monkey" + _lastResult[2].mJpHiter.ToString());
            }
        }
        if (_lastResult[3] != null)
        {
            GUI.Label(new Rect(605, 515, 40, 30), _lastResult[3].mRow.ToString() + "-" + _lastResult[3].mColumn);
            GUI.Button(new Rect(670, 525, 60, 20), _lastResult[3].mWinMoney.ToString());
            if (_lastResult[3].mBetType == MONKEY_BET_TYPE.MONKEY_BET_TYPE_HE)
            {
                GUI.DrawTexture(new Rect(740, 515, resultHe.width, resultHe.height), resultHe);
            }
            else if (_lastResult[3].mBetType == MONKEY_BET_TYPE.MONKEY_BET_TYPE_XIAN)
            {
                GUI.DrawTexture(new Rect(740, 515, resultXian.width, resultXian.height), resultXian);
            }
            else if (_lastResult[3].mBetType == MONKEY_BET_TYPE.MONKEY_BET_TYPE_ZHUANG)
            {
                GUI.DrawTexture(new Rect(740, 515, resultZhuang.width, resultZhuang.height), resultZhuang);
            }
            if (_lastResult[3].mJpType == MONKEY_JP_TYPE.BANANA)
            {
                GUI.Button(new Rect(620, 555, 140, 30), "Banana" + _lastResult[3].mJpHiter.ToString() + " X" + _lastResult[3].mJpMultiple.ToString());

            }
            else if (_lastResult[3].mJpType == MONKEY_JP_TYPE.BRID)
            {
                if (_lastResult[3].mJpHiter > 0)
                {
                    GUI.Button(new Rect(620, 555, 140, 30), "Bird" + _lastResult[3].mJpHiter.ToString());
                }
                else
                    GUI.Button(new Rect(620, 555, 140, 30), "Bird no hit");
            }
            else if (_lastResult[3].mJpType == MONKEY_JP_TYPE.SUNGWUKONG)
            {
                GUI.Button(new Rect(620, 555, 140, 30), "Free monkey" + _lastResult[3].mJpHiter.ToString());
            }
        }
        // Same exit as on the betting screen. It leaves the game, loads the monkeytable scene and
        // destroys this object.
        if (GUI.Button(new Rect(760, 0, 37, 57),string.Empty, exitStyle))
        {
            ClientHandle.Instance.exitGame(ClientHandle.Instance.GetCurrentGameId());
            Application.LoadLevel("monkeytable");
            UnityEngine.Object.Destroy(gameObject);
            UnityEngine.Object.Destroy(this);//销毁脚本本身
        }
    }

    /// <summary>
    /// Start line: six monkeys at y 410, each 96 by 142, about 115 pixels apart in x. The Start
    /// button calls this before the end event arrives.
    /// </summary>
    void InitMonkeyPosition()
    {
        monkeyPosition[0] = new Rect(71, 410, 96, 142);
        monkeyPosition[1] = new Rect(188, 410, 96, 142);
        monkeyPosition[2] = new Rect(300, 410, 96, 142);
        monkeyPosition[3] = new Rect(420, 410, 96, 142);
        monkeyPosition[4] = new Rect(535, 410, 96, 142);
        monkeyPosition[5] = new Rect(648, 410, 96, 142);
    }

    /// <summary>
    /// Puts the banana at the top of the screen (y 0), in the column of monkey jpHiter from 1 to 6.
    /// Any other value leaves x where it was.
    /// </summary>
    void InintBananaPosition()
    {
        bananaPosition.y = 0;
        bananaPosition.width = 91;
        bananaPosition.height = 81;
        if (jpHiter == 1)
        {
            bananaPosition.x = 60;
        }
        else if (jpHiter == 2)
        {
            bananaPosition.x = 177;
        }
        else if (jpHiter == 3)
        {
            bananaPosition.x = 289;
        }
        else if (jpHiter == 4)
        {
            bananaPosition.x = 409;
        }
        else if (jpHiter == 5)
        {
            bananaPosition.x = 520;
        }
        else if (jpHiter == 6)
        {
            bananaPosition.x = 637;
        }
    }

    /// <summary>
    /// The bird starts at x 800, the right edge of the 800-pixel-wide layout used by the thunder
    /// overlay, and Update moves it left from there.
    /// </summary>
    void InitBirdPosition()
    {
        rectBirdPosition.x = 800;
        rectBirdPosition.y = 70;
        rectBirdPosition.width = 115;
        rectBirdPosition.height = 146;
    }


    /// <summary>
    /// Calls close on the client when the application quits.
    /// </summary>
    void OnApplicationQuit()
    {
        client.ClientHandle.Instance.close();
    }
}
