/*
 * Keeps the client-side state of a staged card game and drives it from server results. Player
 * actions (onMouseClicked, onMouseRightClicked, gameBet, fullHouse) send a step index through bet
 * to ClientHandle.Instance.betMoney. update receives each reply, copies it into m_datas and,
 * depending on m_datas.m_nextBet, starts gamingThread, gameEndThread or the error timer.
 * gameEndThread finishes the reveal, runs sendJPThread's jackpot animation and blinks the win, and
 * calculateCrditThread then counts the win into m_datas.m_bankCredit and sends the clear step.
 * These threads share plain fields such as m_end, m_pisStep, m_inputAvailable and m_drawWin with
 * the thread that calls the public methods.
 */
using System;
using System.Threading;
using UnityEngine;
using client;

public class GameData
{
	public const int SUSPEND_TIEMS = 20;

	public const int CLAC_TIMES = 120;

	/// <summary>
	/// Bet-unit indices 0 to 5, the same numbers getBetName turns into labels.
	/// </summary>
	public const int E_10C = 0;

	public const int E_20C = 1;

	public const int E_X1 = 2;

	public const int E_X2 = 3;

	public const int E_X4 = 4;

	public const int E_X6 = 5;

	/// <summary>
	/// Step numbers 0 to 6 match the index passed to bet: sendInit sends 0, sendNextBet sends 1 to
	/// 4, sendGameEnd sends 5 and sendGameClear sends 6.
	/// </summary>
	public const int E_GAME_INIT = 0;

	public const int E_GAME_BET_1 = 1;

	public const int E_GAME_BET_2 = 2;

	public const int E_GAME_BET_3 = 3;

	public const int E_GAME_BET_4 = 4;

	public const int E_GAME_END = 5;

	public const int E_GAME_CLEAR = 6;

	/// <summary>
	/// update handles code 2 by showing it for three seconds, and fullHouse raises code 7 for ten
	/// seconds when a round is in progress.
	/// </summary>
	public const int E_OK = 0;

	public const int E_STEP_ERROR = 1;

	public const int E_NO_ENOUGH_CREDIT = 2;

	public const int E_TIME_OUT = 3;

	public const int E_EXIT_BANK_CREDIT_NO_ZERO_EROOR = 4;

	public const int E_EXIT_GAME_NO_END_EROOR = 5;

	public const int E_CHANGE_BET_UNIT_ERROR = 6;

	public const int E_CHANGE_FULL_HOUSE_ERROR = 7;

	public const int E_IMAGE_ERROR = 8;

	public const int E_CONNECTTING_ERROR = 9;

	/// <summary>
	/// Codes 0 to 13 cover the same range that sendJPThread's switch and the m_lossPercent table
	/// use through m_jpPosIndex2.
	/// </summary>
	public const int E_NO_WIN = 0;

	public const int E_ROYAL_FLUSH_NJK = 1;

	public const int E_ROYAL_FLUSH = 2;

	public const int E_5KIND = 3;

	public const int E_STR_FLUSH_NJK = 4;

	public const int E_STR_FLUSH = 5;

	public const int E_4KIND_NJK = 6;

	public const int E_4KIND = 7;

	public const int E_FULL_HOUSE = 8;

	public const int E_FLUSH = 9;

	public const int E_STRAIGHT = 10;

	public const int E_3KIND = 11;

	public const int E_2PAIR = 12;

	public const int E_ACE_PAIR = 13;

	/// <summary>
	/// fullHouse passes code 1 to game7pkSetting, and the click region at 134,74 passes code 2.
	/// </summary>
	public const int E_CHANGE_FULLHOUSE = 1;

	public const int E_CREDIT2BANKCREDIT_KEYIN = 2;

	public const int E_BANKCREDIT2CREDIT_KEYOUT = 3;

	public const int E_CHANGE_BETUNIT_INDEX = 4;

	/// <summary>
	/// Milliseconds slept between reveal steps in gamingThread and gameEndThread.
	/// </summary>
	public int m_gameSpeed = 50;

	public int m_x;

	public int m_y;

	public int m_rX;

	public int m_rY;

	/// <summary>
	/// Reveal counter: gamingThread raises it to 3, 5, 6 or 7 depending on the step, and
	/// gameEndThread finally pins it at 7.
	/// </summary>
	public int m_end;

	/// <summary>
	/// Reveal stage: gamingThread sets it to the current step, and gameEndThread walks it from 1 up
	/// to 5.
	/// </summary>
	public int m_pisStep;

	/// <summary>
	/// sendNextBet does nothing while this is false; each send clears it, and update sets it back
	/// when the reply arrives.
	/// </summary>
	public bool m_inputAvailable = true;

	public bool m_gameStepping;

	public bool m_gameEnding;

	public int m_tolCircleBet;

	public bool m_drawWin;

	public bool m_calculattingCredit;

	/// <summary>
	/// When true, every counting loop in calculateCrditThread exits at its next check; gameBet and
	/// onMouseRightClicked set it during a count.
	/// </summary>
	public bool m_stopCalculateCredit;

	public int m_winCredit;

	public bool m_canDrawDemoCard;

	public int m_endCredit;

	public bool m_running;

	public string m_strRecord;

	/// <summary>
	/// One visibility flag per paytable row; gameEndThread toggles the winning row to make it
	/// blink.
	/// </summary>
	public bool[] m_showWin = new bool[10];

	/// <summary>
	/// Ring of mMsgCount messages; slot 0 starts with the welcome text and the others with a single
	/// space.
	/// </summary>
	public string[] m_msgs;

	private int mMsgCount = 5;

	public bool m_bAutoPlay;

	public bool m_bUiOping;

	public int[] m_lossPercentTable = new int[10];

	/// <summary>
	/// Jackpot multiplier indexed by m_jpPosIndex2 (1 to 13) and applied to the sum of the four
	/// bets.
	/// </summary>
	public int[] m_lossPercent = new int[14];

	/// <summary>
	/// Jackpot row being highlighted, 0 to 9, or -1 when nothing is lit; sendJPThread animates it.
	/// </summary>
	public int m_jpPosIndex;

	/// <summary>
	/// Jackpot amount still to be counted into the bank credit.
	/// </summary>
	public int m_jumpJpValue;

	public bool m_en_lang;

	public int m_currentAdvIndex;

	public int m_AdvIndex;

	public int m_cardTypeIndex;

	public bool m_bMusic;

	public bool m_isJPShow;

	/// <summary>
	/// Jackpot code taken from the server's m_JP in update; 0 means no jackpot.
	/// </summary>
	public int m_jpPosIndex2;

	/// <summary>
	/// Stays true until update receives a step from 1 to 4; while it is set, sendJPThread jumps
	/// straight to the result with no animation.
	/// </summary>
	public bool m_isFirst;

	public bool m_isRunningJp;

	public bool m_isEnding2;

	public Game7PKdataResultData m_datas;

	private Game7pk mParent;

	private Thread mClearErrorThread;

	private Thread mGamEndThread;

	private Thread mGamingThread;

	private Thread mCalcThread;

	private Thread mSetErroThread;

	public GameData(Game7pk parent)
	{
		this.mParent = parent;
		this.m_datas = new Game7PKdataResultData(0);

		this.m_msgs = new string[this.mMsgCount];
		for (int i = 0; i < this.mMsgCount; i++)
		{
			if (i == 0)
			{
				this.m_msgs[i] = "welcome to dradatia, good luck!";
			}
			else
			{
				this.m_msgs[i] = " ";
			}
		}
		this.m_end = 0;
		this.m_gameStepping = false;
		this.m_gameEnding = false;
		this.m_drawWin = false;
		this.m_canDrawDemoCard = true;
		this.m_running = true;
		this.m_bAutoPlay = false;
		this.m_datas.m_JP = -1;
		this.m_bUiOping = false;
		// Input stays off until gameDataInit runs.
		this.setInputAvailable(false);
		this.m_en_lang = true;
		this.m_AdvIndex = -1;
		this.m_currentAdvIndex = 0;
		this.m_cardTypeIndex = 0;
		this.m_isJPShow = false;
		this.m_isFirst = true;
		this.m_isRunningJp = false;
		this.m_isEnding2 = false;
		this.m_lossPercent[0] = 0;
		this.m_lossPercent[1] = 1000;
		this.m_lossPercent[2] = 500;
		this.m_lossPercent[3] = 200;
		this.m_lossPercent[4] = 240;
		this.m_lossPercent[5] = 120;
		this.m_lossPercent[6] = 100;
		this.m_lossPercent[7] = 50;
		this.m_lossPercent[8] = 7;
		this.m_lossPercent[9] = 5;
		this.m_lossPercent[10] = 3;
		this.m_lossPercent[11] = 2;
		this.m_lossPercent[12] = 1;
		this.m_lossPercent[13] = 1;
		// The cast truncates the seconds since startup, so objects built within the same second
		// get the same seed.
		UnityEngine.Random.seed = (int)UnityEngine.Time.time;
	}

	public void setGameDataAndSendInit()
	{
		this.gameDataInit();
	}

	/// <summary>
	/// The order matters: gameEndProcess resets the bets and paytable and enables input, then
	/// sendInit disables input again and sends step 0, so input comes back only with the server's
	/// reply.
	/// </summary>
	public void gameDataInit()
	{
		int index = 0;
		this.m_lossPercentTable[index++] = 2;
		this.m_lossPercentTable[index++] = 3;
		this.m_lossPercentTable[index++] = 5;
		this.m_lossPercentTable[index++] = 7;
		this.m_lossPercentTable[index++] = 8;
		this.m_lossPercentTable[index++] = 9;
		this.m_lossPercentTable[index++] = 10;
		this.m_lossPercentTable[index++] = 11;
		this.m_lossPercentTable[index++] = 12;
		this.m_lossPercentTable[index++] = 13;
		this.m_datas.m_credit = 0;
		this.m_jpPosIndex = -1;
		this.gameEndProcess();
		this.setInputAvailable(true);
		this.oneGameInit();
		this.sendInit();
		this.m_pisStep = 0;
		this.m_jumpJpValue = 0;
		this.m_isJPShow = false;
		this.m_isRunningJp = false;
		this.m_isEnding2 = false;
	}

	/// <summary>
	/// These paytable values must stay in step with the copy in gameEndProcess;
	/// m_stopCalculateCredit starts true so that no count is running.
	/// </summary>
	private void oneGameInit()
	{
		this.m_datas.m_wins[0] = 500;
		this.m_datas.m_wins[1] = 200;
		this.m_datas.m_wins[2] = 120;
		this.m_datas.m_wins[3] = 50;
		this.m_datas.m_wins[4] = 7;
		this.m_datas.m_wins[5] = 5;
		this.m_datas.m_wins[6] = 3;
		this.m_datas.m_wins[7] = 2;
		this.m_datas.m_wins[8] = 1;
		this.m_datas.m_wins[9] = 1;
		this.m_datas.m_nextBet = 0;
		this.m_end = 0;
		this.m_winCredit = 0;
		for (int i = 0; i < 10; i++)
		{
			this.m_showWin[i] = true;
		}
		this.m_jpPosIndex = -1;
		this.m_jumpJpValue = 0;
		this.m_calculattingCredit = false;
		this.m_stopCalculateCredit = true;
		this.m_pisStep = 0;
		this.m_jpPosIndex2 = 0;
		this.setGameEnding(false);
		this.setGameStepping(false);
		this.m_isJPShow = false;
		this.m_isRunningJp = false;
		this.m_isEnding2 = false;
	}

	private void oneBet()
	{
		this.gameBet();
	}

	/// <summary>
	/// Runs on gameEndThread's thread and blocks it. It maps the code to a row (1 and 2 to row 0, 3
	/// to 1, 4 and 5 to 2, 6 and 7 to 3, then 8 to 13 onto rows 4 to 9), spins the highlight down
	/// from row 9 and stops on that row.
	/// </summary>
	private void sendJPThread()
	{
		this.m_isJPShow = false;
		if (this.m_jpPosIndex2 == 0)
		{
			this.setInputAvailable(true);
			return;
		}
		this.setInputAvailable(false);
		this.m_isRunningJp = true;
		// The spin lasts between 10 and 29 steps before it may stop on the target row.
		int steps = 10 + UnityEngine.Random.Range(0, 10000) % 20;
		int target = -1;
		this.m_jumpJpValue = -1;
		switch (this.m_jpPosIndex2)
		{
		case 1:
		case 2:
			target = 0;
			break;
		case 3:
			target = 1;
			break;
		case 4:
		case 5:
			target = 2;
			break;
		case 6:
		case 7:
			target = 3;
			break;
		case 8:
			target = 4;
			break;
		case 9:
			target = 5;
			break;
		case 10:
			target = 6;
			break;
		case 11:
			target = 7;
			break;
		case 12:
			target = 8;
			break;
		case 13:
			target = 9;
			break;
		default:
			target = -1;
			break;
		}
		this.m_isJPShow = true;
		this.m_jpPosIndex = 9;
		int delay = 60;
		if (this.m_isFirst)
		{
			this.m_jpPosIndex = target;
			int totalBet = 0;
			for (int i = 0; i < 4; i++)
			{
				totalBet += this.m_datas.m_bets[i];
			}
			this.m_jumpJpValue = totalBet * this.m_lossPercent[this.m_jpPosIndex2];
			this.setInputAvailable(true);
			this.m_isRunningJp = false;
			this.m_isFirst = false;
			return;
		}
		// The highlight wraps from -1 back to 9. Each step sleeps 3 ms longer than the last (63,
		// 66, 69 ms and so on), and the loop ends only once steps has run out and the highlight
		// sits on the target row.
		while (true)
		{
			if (this.m_jpPosIndex < 0)
			{
				this.m_jpPosIndex = 9;
			}
			if (steps-- <= 0 && this.m_jpPosIndex == target)
			{
				break;
			}
			delay += 3;
			Thread.Sleep(delay);
			this.m_jpPosIndex--;
		}
		this.m_jpPosIndex = target;
		int blink = 0;
		// The condition blink++ <= 3 passes for 0 to 3, so the row blinks four times at 120 ms per
		// blink.
		while (blink++ <= 3)
		{
			this.m_jpPosIndex = target;
			Thread.Sleep(60);
			this.m_jpPosIndex = -1;
			Thread.Sleep(60);
		}
		this.m_jpPosIndex = target;
		int betSum = 0;
		for (int j = 0; j < 4; j++)
		{
			betSum += this.m_datas.m_bets[j];
		}
		// For example, bets of 5, 5, 5 and 5 with code 8 give 20 × 7 = 140.
		this.m_jumpJpValue = betSum * this.m_lossPercent[this.m_jpPosIndex2];
		this.setInputAvailable(true);
		this.m_isRunningJp = false;
	}

	/// <summary>
	/// Maps 0 to 12 onto A through K; any other value returns "A".
	/// </summary>
	private string getSpecialCard(int cardID)
	{
		string result = "A";
		switch (cardID)
		{
		case 0:
			result = "A";
			break;
		case 1:
			result = "2";
			break;
		case 2:
			result = "3";
			break;
		case 3:
			result = "4";
			break;
		case 4:
			result = "5";
			break;
		case 5:
			result = "6";
			break;
		case 6:
			result = "7";
			break;
		case 7:
			result = "8";
			break;
		case 8:
			result = "9";
			break;
		case 9:
			result = "10";
			break;
		case 10:
			result = "J";
			break;
		case 11:
			result = "Q";
			break;
		case 12:
			result = "K";
			break;
		}
		return result;
	}

	/// <summary>
	/// fullHouse keeps m_houseID within 0 to 12 by taking it modulo 13.
	/// </summary>
	public string getFulCard()
	{
		return this.getSpecialCard(this.m_datas.m_houseID);
	}

	public string getBigBounsCard()
	{
		return this.getSpecialCard(this.m_datas.m_bounsID);
	}

	private bool isGameProcess()
	{
		return this.m_datas.m_nextBet != 0;
	}

	/// <summary>
	/// Edges are inclusive: with x = 94 and width = 12, px can be anywhere from 94 to 106.
	/// </summary>
	public bool pointInRect(int px, int py, int x, int y, int width, int height)
	{
		return px >= x && px <= x + width && py >= y && py <= y + height;
	}

	/// <summary>
	/// Regions are tested in order and the first match wins. Clicks on the bottom band (y from 310
	/// to 566) step the game through gameBet.
	/// </summary>
	public void onMouseClicked(int x, int y)
	{
		if (this.pointInRect(x, y, 94, 33, 12, 16))
		{
			this.fullHouse();
		}
		else if (this.pointInRect(x, y, 0, 310, 800, 256))
		{
			this.gameBet();
		}
		else if (this.pointInRect(x, y, 134, 74, 50, 20))
		{
			this.setInputAvailable(false);
			ClientHandle.Instance.game7pkSetting(2, 0);
		}
	}

	public string getBetName(int index)
	{
		string result = "10C";
		switch (index)
		{
		case 0:
			result = "10C";
			break;
		case 1:
			result = "20C";
			break;
		case 2:
			result = "X1";
			break;
		case 3:
			result = "X2";
			break;
		case 4:
			result = "X4";
			break;
		case 5:
			result = "X6";
			break;
		}
		return result;
	}

	/// <summary>
	/// When the step is 5 or more, a first press starts the count if a win is showing, and a press
	/// during the count stops it. At steps 1 to 4 the press asks the server to end the round.
	/// </summary>
	public void onMouseRightClicked()
	{
		int nextBet = this.getNextBet();
		if (nextBet >= 5)
		{
			if (this.m_calculattingCredit)
			{
				this.mParent.playWav(-1);
				this.m_stopCalculateCredit = true;
				this.setInputAvailable(true);
				this.mParent.playWav(-1);
				return;
			}
			this.mParent.playWav(-1);
			if (this.m_drawWin && !this.m_calculattingCredit)
			{
				this.mCalcThread = new Thread(new ThreadStart(this.calculateCrditThread));
				this.mCalcThread.Start();
				return;
			}
		}
		if (nextBet >= 1 && nextBet < 5)
		{
			this.sendGameEnd();
		}
	}

	/// <summary>
	/// Does one of three things: stops a running count, starts the count when a win is displayed,
	/// or otherwise requests the next step.
	/// </summary>
	public void gameBet()
	{
		if (this.m_calculattingCredit)
		{
			this.mParent.playWav(-1);
			this.m_stopCalculateCredit = true;
			this.setInputAvailable(true);
			this.mParent.playWav(-1);
			this.m_isEnding2 = false;
			return;
		}
		this.mParent.playWav(-1);
		if (this.m_drawWin && !this.m_calculattingCredit)
		{
			this.mCalcThread = new Thread(new ThreadStart(this.calculateCrditThread));
			this.mCalcThread.Start();
			return;
		}
		this.sendNextBet();
	}

	/// <summary>
	/// Steps 0 to 3 send bet(step + 1), so a new round (step 0) resets the reveal counters and
	/// sends 1, and step 3 sends 4.
	/// </summary>
	private void sendNextBet()
	{
		if (!this.getInputAvailable())
		{
			return;
		}
		int nextBet = this.getNextBet();
		if (nextBet >= 0 && nextBet <= 3)
		{
			this.setInputAvailable(false);
			if (nextBet == 0)
			{
				this.m_end = 0;
				this.m_pisStep = 0;
			}
			this.bet(nextBet + 1);
		}
	}

	private void bet(int betIndex)
	{
		ClientHandle.Instance.betMoney(1, betIndex, -1);
	}

	private void sendInit()
	{
		this.setInputAvailable(false);
		this.bet(0);
	}

	/// <summary>
	/// Input is disabled first; step 5 is sent only once a round is under way.
	/// </summary>
	private void sendGameEnd()
	{
		this.setInputAvailable(false);
		int nextBet = this.getNextBet();
		if (nextBet >= 1)
		{
			this.bet(5);
		}
	}

	/// <summary>
	/// Zeroes m_nextBet locally right after sending step 6, so that isGameProcess and fullHouse
	/// treat the round as finished without waiting for a reply.
	/// </summary>
	private void sendGameClear()
	{
		this.bet(6);
		this.m_pisStep = 0;
		this.m_datas.m_nextBet = 0;
	}

	/// <summary>
	/// Steps 1, 2, 3 and 4 reveal up to 3, 5, 6 and 7 respectively. For a new round with m_end = 0
	/// and step 1, m_end becomes 1 at once, then reaches 3 after two sleeps of m_gameSpeed (100 ms
	/// at 50).
	/// </summary>
	private void gamingThread()
	{
		this.setGameStepping(true);
		int nextBet = this.getNextBet();
		int endStep = 0;
		this.m_pisStep = nextBet;
		if (nextBet == 1)
		{
			endStep = 3;
		}
		else if (nextBet == 2)
		{
			endStep = 5;
		}
		else if (nextBet == 3)
		{
			endStep = 6;
		}
		else if (nextBet == 4)
		{
			endStep = 7;
		}
		else
		{
			endStep = 0;
		}
		this.m_end++;
		this.mParent.playWav(10);
		while (this.m_end < endStep)
		{
			Thread.Sleep(this.m_gameSpeed);
			this.mParent.playWav(10);
			this.m_end++;
		}
		this.setGameStepping(false);
	}

	private void setErrorThread()
	{
		this.setError(7);
	}

	/// <summary>
	/// The house card can change only between rounds; otherwise error 7 shows for ten seconds on
	/// its own thread, because setError sleeps. A value of 12 wraps to 0.
	/// </summary>
	public void fullHouse()
	{
		if (this.m_datas.m_nextBet != 0)
		{
			this.mSetErroThread = new Thread(new ThreadStart(this.setErrorThread));
			this.mSetErroThread.Start();
			return;
		}
		this.m_datas.m_houseID++;
		this.m_datas.m_houseID %= 13;
		ClientHandle.Instance.game7pkSetting(1, this.m_datas.m_houseID);
	}

	public void setInputAvailable(bool available)
	{
		this.m_inputAvailable = available;
	}

	public bool getInputAvailable()
	{
		return this.m_inputAvailable;
	}

	public int getNextBet()
	{
		return this.m_datas.m_nextBet;
	}

	private void setGameStepping(bool stepping)
	{
		this.m_gameStepping = stepping;
	}

	private bool getGameStepping()
	{
		return this.m_gameStepping;
	}

	private void setGameEnding(bool endding)
	{
		this.m_gameEnding = endding;
	}

	private bool getGameEnding()
	{
		return false;
	}

	/// <summary>
	/// Continues the reveal from whatever stage m_pisStep holds; each block sets the next stage, so
	/// stage 1 cascades through to 5 and m_end reaches 7.
	/// </summary>
	private void gameEndThread()
	{
		this.m_isJPShow = false;
		if (this.getGameEnding())
		{
			return;
		}
		this.setInputAvailable(false);
		this.setGameEnding(true);
		this.m_isEnding2 = true;
		// m_whichWin is a row index into m_wins; a negative value means no win.
		if (this.m_datas.m_whichWin >= 0)
		{
			this.m_drawWin = true;
			this.m_winCredit = this.m_datas.m_wins[this.m_datas.m_whichWin];
		}
		else
		{
			this.m_winCredit = 0;
			this.m_drawWin = false;
		}
		if (this.m_pisStep == 1)
		{
			this.m_pisStep = 2;
			while (this.m_end < 5)
			{
				Thread.Sleep(this.m_gameSpeed);
				this.m_end++;
				this.mParent.playWav(10);
			}
		}
		if (this.m_pisStep == 2)
		{
			this.m_pisStep = 3;
			while (this.m_end < 6)
			{
				Thread.Sleep(this.m_gameSpeed);
				this.m_end++;
				this.mParent.playWav(10);
			}
		}
		if (this.m_pisStep == 3)
		{
			this.m_pisStep = 4;
			while (this.m_end < 7)
			{
				Thread.Sleep(this.m_gameSpeed);
				this.m_end++;
				this.mParent.playWav(10);
			}
		}
		if (this.m_pisStep == 4)
		{
			Thread.Sleep(this.m_gameSpeed);
			this.m_pisStep = 5;
		}
		this.m_end = 7;
		if (this.m_jpPosIndex2 != 0)
		{
			this.sendJPThread();
		}
		for (int i = 0; i < 10; i++)
		{
			this.m_showWin[i] = true;
		}
		if (this.m_drawWin)
		{
			Thread.Sleep(this.m_gameSpeed);
			this.m_pisStep = 5;
			bool visible = false;
			int blinkCount = 0;
			// The winning row toggles every 100 ms until calculateCrditThread clears m_drawWin.
			// From the fourth toggle on, input is enabled so the player can start the count.
			while (this.m_drawWin)
			{
				Thread.Sleep(100);
				this.m_showWin[this.m_datas.m_whichWin] = visible;
				visible = !visible;
				if (blinkCount++ >= 3)
				{
					this.m_isEnding2 = false;
					this.setInputAvailable(true);
				}
			}
			this.m_showWin[this.m_datas.m_whichWin] = true;
		}
		else
		{
			// With no win, the result stays on screen for two seconds before the clear step is
			// sent and the state is reset.
			Thread.Sleep(2000);
			this.sendGameClear();
			this.gameEndProcess();
			this.setInputAvailable(true);
		}
		this.setGameEnding(false);
		if (this.m_bAutoPlay)
		{
			this.gameBet();
		}
	}

	/// <summary>
	/// Adds up the final credit in total before anything is counted, then counts each part up one
	/// unit at a time in this order: bonus, jackpot, m_jpValue, double, paytable win. Only the
	/// paytable loop sleeps, 120 ms per unit.
	/// </summary>
	private void calculateCrditThread()
	{
		this.m_calculattingCredit = true;
		if (this.m_datas.m_whichWin < 0)
		{
			this.m_calculattingCredit = false;
			return;
		}
		// Rows 0 to 3 use their own sound index, and every other row uses 5.
		int sound = 5;
		if (this.m_datas.m_whichWin >= 0 && this.m_datas.m_whichWin <= 3)
		{
			sound = this.m_datas.m_whichWin;
		}
		// For example, with the default paytable, m_whichWin = 3 and a bank credit of 100, total
		// starts at 100 + 50 = 150.
		int total = this.m_datas.m_bankCredit + this.m_datas.m_wins[this.m_datas.m_whichWin % 10];
		bool bigBouns = false;
		if (this.m_datas.m_isBigBouns)
		{
			bigBouns = true;
		}
		if (bigBouns)
		{
			total += this.m_datas.m_bounsCredit;
		}
		if (this.m_jpPosIndex2 != 0)
		{
			total += this.m_jumpJpValue;
		}
		if (this.m_datas.m_whichiJP >= 0)
		{
			total += this.m_datas.m_appendWins[this.m_datas.m_whichiJP];
		}
		if (this.m_datas.m_isDouble > 0)
		{
			total += this.m_datas.m_isDouble;
		}
		// Cleared here so the loops run; a press on gameBet during the count sets it again.
		this.m_stopCalculateCredit = false;
		while (bigBouns && this.m_datas.m_bounsCredit > 0 && !this.m_stopCalculateCredit)
		{
			this.m_datas.m_bankCredit++;
			this.m_datas.m_bounsCredit--;
			this.mParent.playWav(sound);
		}
		this.mParent.playWav(-1);
		while (this.m_jumpJpValue > 0 && !this.m_stopCalculateCredit)
		{
			this.m_datas.m_bankCredit++;
			this.m_jumpJpValue--;
			this.mParent.playWav(sound);
		}
		this.mParent.playWav(-1);
		this.m_datas.m_JP = 0;
		this.m_jpPosIndex2 = 0;
		this.m_isJPShow = false;
		this.m_jumpJpValue = 0;
		while (this.m_datas.m_jpValue > 0 && !this.m_stopCalculateCredit)
		{
			this.m_datas.m_jpValue--;
			this.m_datas.m_bankCredit++;
			int appendWin = this.m_datas.m_appendWins[this.m_datas.m_whichiJP];
			appendWin--;
			this.m_datas.m_appendWins[this.m_datas.m_whichiJP] = appendWin;
			this.mParent.playWav(sound);
		}
		this.mParent.playWav(-1);
		while (this.m_datas.m_isDouble > 0 && !this.m_stopCalculateCredit)
		{
			this.m_datas.m_bankCredit++;
			this.m_datas.m_isDouble--;
			this.mParent.playWav(sound);
		}
		this.mParent.playWav(-1);
		this.m_datas.m_isDouble = 0;
		if (this.m_datas.m_whichiJP >= 0)
		{
			this.m_datas.m_appendWins[this.m_datas.m_whichiJP] = 0;
		}
		while (this.m_datas.m_wins[this.m_datas.m_whichWin] > 0 && !this.m_stopCalculateCredit)
		{
			this.m_datas.m_bankCredit += 1;
			this.m_datas.m_wins[this.m_datas.m_whichWin] -= 1;
			this.mParent.playWav(sound);
			Thread.Sleep(120);
		}
		this.mParent.playWav(-1);
		this.m_drawWin = false;
		this.m_winCredit = 0;
		// total already holds the jackpot, so a stopped count lands on it without the rest.
		this.m_datas.m_bankCredit = total;
		this.m_stopCalculateCredit = true;
		this.m_calculattingCredit = false;
		this.gameEndProcess();
		this.sendGameClear();
		if (this.m_bAutoPlay)
		{
			this.gameBet();
		}
	}

	/// <summary>
	/// Input is re-enabled on every reply, so a failed send unlocks it as well.
	/// </summary>
	public void update(Game7PKdataResultData pk)
	{
		this.setInputAvailable(true);
		// On error 2, the reply's other data is dropped, m_datas keeps its previous values, and
		// the error clears after three seconds.
		if (pk.m_error == 2)
		{
			this.m_datas.m_error = 2;
			this.mClearErrorThread = new Thread(new ThreadStart(this.clearError));
			this.mClearErrorThread.Start();
			return;
		}
		// The jackpot code is moved into m_jpPosIndex2 and zeroed in pk before setData reads pk.
		if (pk.m_JP != 0)
		{
			this.m_jpPosIndex2 = (int)pk.m_JP;
			pk.m_JP = 0;
		}
		this.m_datas.setData(pk);
		int nextBet = this.getNextBet();
		if (nextBet == 0)
		{
			this.m_pisStep = 0;
			return;
		}
		if (nextBet >= 1 && nextBet <= 3)
		{
			this.m_isFirst = false;
			this.m_canDrawDemoCard = false;
			if (nextBet == 1)
			{
				this.m_end = 0;
				this.m_pisStep = 1;
			}
			this.mGamingThread = new Thread(new ThreadStart(this.gamingThread));
			this.mGamingThread.Start();
			return;
		}
		// Step 4 is the last bet, so the end request goes out at once while the reveal thread
		// runs.
		if (nextBet == 4)
		{
			this.m_isFirst = false;
			this.mGamingThread = new Thread(new ThreadStart(this.gamingThread));
			this.mGamingThread.Start();
			this.sendGameEnd();
			return;
		}
		if (nextBet == 5)
		{
			this.mGamEndThread = new Thread(new ThreadStart(this.gameEndThread));
			this.mGamEndThread.Start();
			return;
		}
	}

	/// <summary>
	/// Resets the round, with the same paytable as oneGameInit; among the extra wins, only entry 4
	/// is zeroed here.
	/// </summary>
	private void gameEndProcess()
	{
		this.m_pisStep = 0;
		this.m_end = 0;
		this.m_datas.m_nextBet = 0;
		for (int i = 0; i < 4; i++)
		{
			this.m_datas.m_bets[i] = 0;
		}
		this.m_datas.m_wins[0] = 500;
		this.m_datas.m_wins[1] = 200;
		this.m_datas.m_wins[2] = 120;
		this.m_datas.m_wins[3] = 50;
		this.m_datas.m_wins[4] = 7;
		this.m_datas.m_wins[5] = 5;
		this.m_datas.m_wins[6] = 3;
		this.m_datas.m_wins[7] = 2;
		this.m_datas.m_wins[8] = 1;
		this.m_datas.m_wins[9] = 1;
		this.m_datas.m_appendWins[4] = 0;
		for (int j = 0; j < 10; j++)
		{
			this.m_showWin[j] = true;
		}
		this.m_isEnding2 = false;
		this.setInputAvailable(true);
	}

	private void clearError()
	{
		Thread.Sleep(3000);
		this.m_datas.m_error = 0;
	}

	/// <summary>
	/// Blocks the calling thread for ten seconds, which is why fullHouse calls it on a new thread.
	/// </summary>
	private void setError(int errorId)
	{
		this.m_datas.m_error = errorId;
		Thread.Sleep(10000);
		this.m_datas.m_error = 0;
	}

	private bool uiOpCheck(int uiId)
	{
		return false;
	}

	private bool isFullHouse()
	{
		return this.m_datas.m_nextBet != 0;
	}

	/// <summary>
	/// m_AdvIndex starts at -1, so the first push overwrites the welcome text in slot 0, and later
	/// pushes cycle 1, 2, 3, 4, 0.
	/// </summary>
	public void PushMsg(string val)
	{
		this.m_AdvIndex = (this.m_AdvIndex + 1) % this.mMsgCount;
		this.m_msgs[this.m_AdvIndex] = val;
	}

	/// <summary>
	/// Messages of 10 characters or fewer are skipped, except slot 0, which always stops the
	/// search; this bounds the loop to mMsgCount steps. For example, if only slot 2 is long,
	/// starting from 0 the calls return slot 2 and then slot 0.
	/// </summary>
	public string getMsg(bool next)
	{
		if (next)
		{
			this.m_currentAdvIndex = (this.m_currentAdvIndex + 1) % this.mMsgCount;
			while (this.m_msgs[this.m_currentAdvIndex].Length <= 10 && this.m_currentAdvIndex != 0)
			{
				this.m_currentAdvIndex = (this.m_currentAdvIndex + 1) % this.mMsgCount;
			}
		}
		return this.m_msgs[this.m_currentAdvIndex];
	}

	/// <summary>
	/// The values are ignored unless m_isBigBouns is already set.
	/// </summary>
	public void updateBigBouns(int bigBouns, int bigBounsId)
	{
		if (this.m_datas.m_isBigBouns)
		{
			this.m_datas.m_bounsCredit = bigBouns;
			this.m_datas.m_bounsID = bigBounsId;
		}
	}

	private void drawAccountWindows()
	{
	}
}
