/*
 * Drives the lobby screen with Unity's immediate-mode GUI. Start hooks the client events and
 * requests the player list, which fills the transfer combo box. Each OnGUI pass draws the game
 * tiles, the credit transfer form and the password window. Clicking the monkey or 7PK tile asks
 * the server for that game's desks, and the first successful desk reply sets gameStat so the next
 * OnGUI loads the monkeytable scene. Replies and input checks write a message and reset duration,
 * and Update hides both messages once duration passes five seconds.
 */
using UnityEngine;
using client;
using packet;

public class lobby : MonoBehaviour
{
    public GUIStyle listStyle;
    public GUIStyle boxStyle;

    private GameStat gameStat;
    /// <summary>
    /// Kept in step with comboBoxList, index for index, so the combo box's SelectedItemIndex picks
    /// the matching player's mPcId.
    /// </summary>
    private SData[] sData = null;
    private GUIContent[] comboBoxList;
    private ComboBox comboBoxControl = null;

    public Texture textureBackground;
    public GUIStyle styleLeftArrow;
    public GUIStyle styleRightArrow;

    public GUIStyle styleUserInfo;
    public GUIStyle style5pk;
    public GUIStyle style7pk;
    public GUIStyle style21;
    public GUIStyle stylealaddins;
    public GUIStyle styleMonkey;
    public GUIStyle styleEmpty;
    public GUIStyle styleExit;
    public GUIStyle styleUpdatePaswd;

    public Texture textureMonkey;
    public Texture texture5pk;
    public Texture texture7pk;
    public Texture texture21;
    public Texture texturealaddins;
    public Texture textureEmpty;

    private string strMoney;

    public GUISkin mySkin;
    private string strError = string.Empty;
    private bool bShowError = false;
    /// <summary>
    /// One timer is shared by the lobby message and the password message, so whichever is set last
    /// restarts it for both.
    /// </summary>
    private float duration = 0.0f;

    /// <summary>
    /// Position of the modal password window. GUI.ModalWindow returns the rect on each pass, and
    /// storing it lets a dragged window keep its place.
    /// </summary>
    private Rect windowRect = new Rect(200, 200, 250, 150);
    private bool windowSwitch = false;
    private string mOldPaswd=string.Empty;
    private string mNewPaswd=string.Empty;
    private bool mShowPswdError = false;
    private string mPaswdErrStr = string.Empty;
    void Start()
    {
        ClientHandle.Instance.RefreshAllGameDesksEvent += new System.Action<int, int, SDeskData[]>(Instance_RefreshAllGameDesksEvent);
        ClientHandle.Instance.RefreshAllPlayersEvent += new System.Action<SData[]>(Instance_RefreshAllPlayersEvent);
        ClientHandle.Instance.TransferCreaditEvent += new System.Action<int>(Instance_TransferCreaditEvent);
        ClientHandle.Instance.ChangePasswordEvent +=new System.Action<int>(Instance_ChangePasswordEvent);

        // The box exists before the request, as the reply may come first.
        comboBoxControl = new ComboBox(new Rect(590, 50, 110, 30), null, null, "box", "box", boxStyle);

        ClientHandle.Instance.refreshAllPlayers();
        strMoney = "0";
    }

    void Instance_TransferCreaditEvent(int obj)
    {
        // A value of 0 means success. Any other value is looked up as a Chinese message through
        // ErrorDict.
        if (obj == 0)
        {
            strError = "Transfer success!";
            duration = 0;
            bShowError = true;
            strMoney = "0";
        }
        else
        {
            strError = ErrorDict.error_string(obj,LANG.L_CHINESE);
            duration = 0;
            bShowError = true;
        }
    }

    void Instance_RefreshAllPlayersEvent(SData[] obj)
    {
        sData = new SData[obj.Length];
        comboBoxList = new GUIContent[obj.Length];

        for (int index = 0; index < obj.Length; ++index)
        {
            sData[index] = obj[index];
            comboBoxList[index] = new GUIContent(obj[index].mName);
        }

        // A new list is assigned on every reply, so a refresh replaces the previous players
        // completely.
        comboBoxControl.ListContent = comboBoxList;
    }

    void Instance_RefreshAllGameDesksEvent(int error, int gameID, SDeskData[] deskData)
    {
        // Once a desk list has succeeded, later replies are ignored, so a failure cannot undo the
        // pending scene change. gameID and deskData are not read.
        if (gameStat == GameStat.success)
        {
            return;
        }

        if (0 == error)
        {
            gameStat = GameStat.success;
        }
        else
        {
            strError = ErrorDict.error_string(error, LANG.L_CHINESE);
            bShowError = true;
            duration = 0;
            gameStat = GameStat.failed;
        }
    }

    void Instance_ChangePasswordEvent(int err)
    {
        if (err == 0)
        {
            duration = 0;
            mShowPswdError = true;
            mPaswdErrStr = "change password success!";
        }
        else
        {
            duration = 0;
            mShowPswdError = true;
            mPaswdErrStr = ErrorDict.error_string(err, LANG.L_CHINESE);
        }   
    }

    /// <summary>
    /// Body of the modal password window, called by GUI.ModalWindow, with rects relative to the
    /// window. Both fields must be non-empty before changePassword is sent, and the result comes
    /// back through Instance_ChangePasswordEvent.
    /// </summary>
    public void WindowContain(int windowID)
    {
        GUI.Label(new Rect(10, 25, 100, 25), "old pswd:", listStyle);
        GUI.Label(new Rect(10, 55, 100, 25), "new pswd:", listStyle);

        mOldPaswd = GUI.PasswordField(new Rect(110, 25, 120, 25), mOldPaswd, '*');
        mNewPaswd = GUI.PasswordField(new Rect(110, 55, 120, 25), mNewPaswd, '*');
        
        
        if (GUI.Button(new Rect(30, 110, 80, 20), "ok"))
        {
            if (string.IsNullOrEmpty(mOldPaswd))
            {
                duration = 0;
                mShowPswdError = true;
                mPaswdErrStr = "please input old password";
            }
            else if (string.IsNullOrEmpty(mNewPaswd))
            {
                duration = 0;
                mShowPswdError = true;
                mPaswdErrStr = "please input new password";
            }
            else
            {
                mShowPswdError = false;
                mPaswdErrStr = string.Empty;
                client.ClientHandle.Instance.changePassword(mOldPaswd, mNewPaswd);
            }
        }


        if (GUI.Button(new Rect(130, 110, 80, 20), "cancel"))
        {
            // Cancel only hides the window. The typed passwords and any message remain for the
            // next time it opens.
            windowSwitch = false;
        }

        // The message, including the server result, is drawn only inside this window, so it can be
        // seen only while windowSwitch is true.
        if (mShowPswdError)
        {
            GUI.Label(new Rect(40, 90, 200, 30), mPaswdErrStr, "CustTextField");
        }
    }

    void OnGUI()
    {
        if (gameStat == GameStat.success)
        {
            // Runs on the first pass after a successful desk reply. The scene is monkeytable no
            // matter which game tile was clicked.
            Application.LoadLevel("monkeytable");
            GameObject.Destroy(this.gameObject);
            GameObject.Destroy(this);
        }
        else
        {
            GUI.BeginGroup(new Rect(0, 0, 800, 600), textureBackground);

            GUI.Label(new Rect(50,5,120,20), "V1.007(" + ClientHandle.Instance.GetClientVersion().ToString()+")", styleUserInfo);

            if (GUI.Button(new Rect(755, 2, 38, 38), string.Empty, styleExit))
            {
                Application.Quit();
            }

            if (GUI.Button(new Rect(5, 10, 55, 55), string.Empty, styleUpdatePaswd))
            {
                windowSwitch = true;
            }
            if (windowSwitch)
            {
                windowRect = GUI.ModalWindow(0,windowRect, WindowContain, "change password");
            }

            // While the combo list is open, the tiles are drawn as plain textures at the same
            // rects, so a click on the dropdown cannot also hit a tile button.
            if (comboBoxControl.isClickedComboButton == false)
            {
                if (GUI.Button(new Rect(10, 120, 177, 140), string.Empty, styleMonkey))
                {
                    client.ClientHandle.Instance.refreshAllGameLobbyDesks(3);
                }
                // The 5PK, 21 and aladdins tiles accept a click but send nothing.
                if (GUI.Button(new Rect(412, 120, 177, 140), string.Empty, style5pk))
                {
                }
                if (GUI.Button(new Rect(211, 120, 177, 140), string.Empty, style7pk))
                {
                    client.ClientHandle.Instance.refreshAllGameLobbyDesks(1);
                }
                if (GUI.Button(new Rect(613, 120, 177, 140), string.Empty, style21))
                {
                }
                if (GUI.Button(new Rect(10, 360, 177, 140), string.Empty, stylealaddins))
                {
                }
                // i runs from 1 to 3, giving x values of 211, 412 and 613, the same columns as the
                // top row.
                for (int i = 1; i < 4; ++i)
                {
                    GUI.Button(new Rect(10 + i * 201, 360, 177, 140), string.Empty, styleEmpty);
                }
            }
            else
            {
                GUI.DrawTexture(new Rect(10, 120, 177, 140), textureMonkey);
                GUI.DrawTexture(new Rect(412, 120, 177, 140), texture5pk);
                GUI.DrawTexture(new Rect(211, 120, 177, 140), texture7pk);
                GUI.DrawTexture(new Rect(613, 120, 177, 140), texture21);
                GUI.DrawTexture(new Rect(10, 360, 177, 140), texturealaddins);
                for (int i = 1; i < 4; ++i)
                {
                    GUI.DrawTexture(new Rect(10 + i * 201, 360, 177, 140), textureEmpty);
                }
            }

            GUI.Label(new Rect(120, 555, 210, 30), client.ClientHandle.Instance.getPlayerName(), styleUserInfo);
            GUI.Label(new Rect(545, 555, 210, 30), client.ClientHandle.Instance.getPlayerMoney().ToString(), styleUserInfo);

            // The skin is switched only here, so it affects the transfer form and combo box and
            // stays set for later passes.
            GUI.skin = mySkin;
            GUI.Label(new Rect(520, 17, 65, 30), "money:", listStyle);
            strMoney = GUI.TextArea(new Rect(590, 17, 110, 30), strMoney);

            GUI.Label(new Rect(520, 52, 65, 30), "player:", listStyle);

            if (GUI.Button(new Rect(710, 42, 80, 40), "Transfer Credit"))
            {
                int money;
                // The amount must parse as an int above 0. The return ends this GUI pass early.
                if (!int.TryParse(strMoney, out money) || money <= 0)
                {
                    strError = "Please input money!";
                    bShowError = true;
                    duration = 0;
                    return;
                }
                if (comboBoxControl.ButtonContent.Equals(string.Empty))
                {
                    strError = "Please select player!";
                    bShowError = true;
                    duration = 0;
                    return;
                }
                int pcId = sData[comboBoxControl.SelectedItemIndex].mPcId;
                // The field is set back to 0 as soon as the request goes out, before
                // TransferCreaditEvent reports the result.
                strMoney = "0";

                client.ClientHandle.Instance.transferCreaditToPlayer(pcId, money);
            }

            // Drawn after the tiles so that the dropdown list lies over them.
            comboBoxControl.Show();

            if (bShowError)
            {
                GUI.Label(new Rect(160, 290, 400, 40), strError, "CustTextField");
            }

            GUI.EndGroup();
        }
    }

    void OnApplicationQuit()
    {
        ClientHandle.Instance.close();
    }

    void Awake()
    {
        // targetFrameRate applies to the whole application, not only this scene.
        Application.targetFrameRate = 40;
    }

    void Update()
    {
        // GetKey is true on every frame the key is held, so holding Escape or Home quits.
        if (Input.GetKey(KeyCode.Escape) || Input.GetKey(KeyCode.Home))
        {
            Application.Quit();
        }
        if (bShowError || mShowPswdError)
        {
            duration += Time.deltaTime;
            // Example: at 40 fps, roughly 200 frames of about 0.025 s pass before both messages
            // are hidden together.
            if (duration > 5)
            {
                mShowPswdError = false;
                bShowError = false;
                duration = 0;
            }
        }
    }
}
