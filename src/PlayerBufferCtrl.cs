/*
 * Keeps the player's saved exp, coin and gem multiplier stocks, each a dictionary from multiplier
 * to remaining count wrapped in a ReactiveProperty. Init creates empty dictionaries and replaces
 * them with saved ones from ES2 when their keys exist. The Add methods change the dictionaries in
 * place and raise GameEvent.eventUpdateBuffer with the matching BufferType, and OnDestroy writes
 * them back. Init has to run before any Add call.
 */
using System.Collections.Generic;
using UniRx;
using UnityEngine;

/// <summary>
/// 玩家buffer状态系统
/// </summary>
public class PlayerBufferCtrl : Singleton<PlayerBufferCtrl>
{
    public ReactiveProperty<Dictionary<int, int>> expBuffer;
    public ReactiveProperty<Dictionary<int, int>> coinBuffer;
    public ReactiveProperty<Dictionary<int, int>> gemBuffer;
    public static string doubleExpKey = "doubleExpKey";
    public static string doubleCoinKey = "doubleCoinKey";
    public static string doubleGemKey = "doubleGemKey";
    public static string fiveTimesCoinKey = "fiveTimesCoinKey";
    public static string fiveTimesExpKey = "fiveTimesExpKey";
    public static string fiveTimesGemKey = "fiveTimesGemKey";
    public string expBufferKey = "expBuffer";
    public string coinBufferKey = "coinBuffer";
    public string gemBufferKey = "gemBufferKey";
    public static int fivetimes = 5;
    public static int doubleTimes = 2;
    
    PlayerBufferCtrl() { }

    /// <summary>
    /// 初始化  
    /// </summary>
    public void Init()
    {

        expBuffer = new ReactiveProperty<Dictionary<int, int>>(
            new Dictionary<int, int>());
        coinBuffer = new ReactiveProperty<Dictionary<int, int>>(
           new Dictionary<int, int>());
        gemBuffer = new ReactiveProperty<Dictionary<int, int>>(
           new Dictionary<int, int>());

        if (ES2.Exists(coinBufferKey))
            coinBuffer.Value = ES2.LoadDictionary<int, int>(coinBufferKey);
        if (ES2.Exists(expBufferKey))
            expBuffer.Value = ES2.LoadDictionary<int, int>(expBufferKey);
        if (ES2.Exists(gemBufferKey))
            gemBuffer.Value = ES2.LoadDictionary<int, int>(gemBufferKey);

    }

   public void AddExpBuffer(int times,int count)
    {
        // Adding to an existing multiplier sums the counts: with {2:1}, AddExpBuffer(2, 3) leaves
        // {2:4}, while a new multiplier gets its own entry.
        if (expBuffer.Value.ContainsKey(times))
        {
            expBuffer.Value[times] =
                expBuffer.Value[times] + count;
        }
        else
        {
            expBuffer.Value.Add(times, count);
        }
        // The dictionary is edited in place and Value is never reassigned, so the ReactiveProperty
        // does not notify its subscribers; this event is how listeners learn of the change.
        GameEvent.eventUpdateBuffer.Invoke(BufferType.exp);

    }
    public void AddCoinBufffer(int times, int count)
    {
        if (coinBuffer.Value.ContainsKey(times))
        {
            coinBuffer.Value[times] =
                coinBuffer.Value[times] + count;
        }
        else
        {
            coinBuffer.Value.Add(times, count);
        }

        GameEvent.eventUpdateBuffer.Invoke(BufferType.coin);
    }
    public void AddGemBufffer(int times, int count)
    {
        if (gemBuffer.Value.ContainsKey(times))
        {
            gemBuffer.Value[times] =
                gemBuffer.Value[times] + count;
        }
        else
        {
            gemBuffer.Value.Add(times, count);
        }
        GameEvent.eventUpdateBuffer.Invoke(BufferType.gem);


    }

    /// <summary>
    /// Saves under the same keys Init reads, skipping any dictionary whose Value is null.
    /// </summary>
    public void OnDestroy()
    {
        if(coinBuffer.Value!=null)
        ES2.Save(coinBuffer.Value, coinBufferKey);
        if(expBuffer.Value!=null)
        ES2.Save(expBuffer.Value, expBufferKey);
        if(gemBuffer.Value!=null)
        ES2.Save(gemBuffer.Value, gemBufferKey);
    }
}
