/*
 * Defines the contract a game-client handler fulfils: received bytes enter through process,
 * connection changes arrive through the two peer callbacks, and player actions such as login,
 * password change, credit transfer, desk selection, betting and the lamp game's wheel, ball and
 * lamp actions are requests on it. Getters report the current player, desk, game id and client
 * version.
 */
using packet;

namespace @global
{
    public interface HandleProcess
    {
        void process(byte[] buf, int length);

        void handlePeerDisconnected();

        void handelPeerConnectd();

        void refreshAllPlayers();

        void transferCreaditToPlayer(int toPcId, int money);

        void login(string userName, string password);

        void changePassword(string oldPaswd, string newPaswd);

        //获得所有的桌子记录
        void refreshAllGameLobbyDesks(int gameId);

        //选择一张桌子进入
        void choseGameDeskToEnter(int gameId, int deskId);

        //进入之后，就可以初始化桌子的数据了
        void initGame(int gameId);

        //下注
        void betMoney(int gameId, int betIndex, int money);

        //结算
        void endGame(int gameId);

        void game7pkSetting(int setId, int val);

        //25条线游戏
        void lampStartWheel();
        /// <summary>
        /// Ball types come from the packet namespace enum, where red is 1 and blue is 2.
        /// </summary>
        void selectColorBall(LAMP_BALL_TYPE ballType);
        void hitColorLightLamp(int hitIndex);

        void getAllLampGameState();
        void chnageLampGameState(float gamestate);


        //退出游戏
        void exitGame(int gameId);

        //得到指定房间的所有桌子
        SDeskData[] getAllDesks(int gameId);

        string getPlayerName();

        double getPlayerMoney();

        SDeskData getCurrentDesk();

        //获得当前的游戏ID
        int GetCurrentGameId();

        //享有的版本号
        int GetClientVersion();
    }

}
