/*
 * Runs the login screen. Start initialises the client and listens for LoginEvent, and the login
 * button sends the typed name and password. A reply with error 0 sets loginStat, so the next OnGUI
 * loads the lobby scene and destroys this object. A failed reply shows a translated message that
 * Update hides after five seconds.
 */
using UnityEngine;
using client;
using packet;

public class login : MonoBehaviour
{
    private string _username = string.Empty;
    private string _pwd = string.Empty;
    private LoginStat loginStat; 
    private bool bShowError = false;
    private string strError = string.Empty;
    private float duration = 0;

    public Texture textureBackgroud;
    public GUISkin skinLogin = null;
    // Use this for initialization
    void Start()
    {
        Screen.SetResolution(800, 600, true);

        _username = string.Empty;
        _pwd = string.Empty;
        loginStat = LoginStat.none;
        // init is called before Instance is used, both for the event subscription here and for
        // GetClientVersion in OnGUI.
        client.ClientHandle.init();
        
        client.ClientHandle.Instance.LoginEvent +=new System.Action<string,int,int,double>(Instance_LoginEvent);
    }

    void Instance_LoginEvent(string username, int pcID, int error, double score)
    {
        // After success, further replies are ignored so the pending level change stands. username,
        // pcID and score are not read.
        if (loginStat == LoginStat.success)
        {
            return;
        }

        if (0 == error)
        {
            loginStat = LoginStat.success;
        }
        else 
        {
            strError = ErrorDict.error_string(error, LANG.L_CHINESE);
            bShowError = true;
            duration = 0;

            loginStat = LoginStat.failed;
        }
    }

    void Update()
    {
        if (Input.GetKey(KeyCode.Escape) || Input.GetKey(KeyCode.Home))
        {
            Application.Quit(); 
        }
        if (bShowError)
        {
            duration += Time.deltaTime;
            if (duration > 5)
            {
                bShowError = false;
                duration = 0;
            }
        }
    }

    void OnGUI()
    {
        if (loginStat == LoginStat.success) //change level
        {
            Application.LoadLevel("lobby");
            GameObject.Destroy(this.gameObject);
            GameObject.Destroy(this);
        }
        else
        {
            GUI.skin = skinLogin;
            // Centres a 260 by 264 panel; on an 800 by 600 screen it starts at (270, 168). Rects
            // inside the group are relative to that corner.
            GUI.BeginGroup(new Rect((Screen.width - 260) / 2, (Screen.height - 264) / 2, 260, 264));
            GUI.Box(new Rect(0, 0, 260, 264), textureBackgroud);
            
            _username = GUI.TextField(new Rect(80, 80, 160, 35), _username);
            _pwd = GUI.PasswordField(new Rect(80, 130, 160, 35), _pwd, '*');
            GUI.Label(new Rect(170, 51, 120, 20), "V1.007(" + ClientHandle.Instance.GetClientVersion().ToString() + ")");

            // Sends the fields as typed, with no check for empty input, and each click sends
            // another request.
            if (GUI.Button(new Rect(10, 185, 120, 55), string.Empty))
            {
                client.ClientHandle.Instance.login(_username, _pwd);
            }

            if (GUI.Button(new Rect(133, 185, 118, 55), string.Empty))
            {
                Application.Quit();    
            }

            if (bShowError)
            {
                GUI.Label(new Rect(10, 165, 240, 40), strError, "CustTextArea");
            }

            GUI.EndGroup();
            // Restores the default skin so later GUI code in the same frame is not drawn with the
            // login skin.
            GUI.skin = null;
        }
    }

    void OnApplicationQuit()
    {
        ClientHandle.Instance.close();
    }

    void Awake()
    {
        Application.targetFrameRate = 40;
    }
}
