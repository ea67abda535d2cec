/*
 * Small status enumerations: GameStat, TableStat and LoginStat each distinguish none, success and
 * failed, and RunStatus lists six values from bet to beginWait.
 */
using UnityEngine;
using client;


enum RunStatus
{
    bet = 0,
    wait = 1,
    run = 2,
    show = 3,
    over = 4,
    beginWait = 5,
}

public enum GameStat
{
    none = 0,
    success = 1,
    failed = 2,
}

public enum TableStat
{
    none = 0,
    success = 1,
    failed = 2,
}

public enum LoginStat
{
    none = 0,
    success = 1,
    failed = 2,
}
