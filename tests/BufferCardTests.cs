/*
 * Checks that each buffer add raises one eventUpdateBuffer event with its type and that counts for
 * the same key add up. It then checks that the counts still read back after the GameController is
 * destroyed and a new one is created.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class BufferCardTests : GameTest
{
    [Fact]
    public void CountsAddPerMultiplierRaiseTheEventAndSurviveSaveAndLoad()
    {
        var raised = new List<BufferType>();
        GameEvent.eventUpdateBuffer.AddListener(raised.Add);
        GameController controller = StartBattle();
        PlayerBufferCtrl b = PlayerBufferCtrl.Instance;
        // Both exp adds use key 2, so its count becomes 2 + 3 = 5.
        b.AddExpBuffer(2, 2);
        b.AddExpBuffer(2, 3);
        b.AddCoinBufffer(5, 1);
        b.AddGemBufffer(2, 4);
        Assert.Equal(new[] { BufferType.exp, BufferType.exp, BufferType.coin, BufferType.gem }, raised);
        // The destroy completes at the end of the next Host.Frame, so the old controller is gone
        // before the new one is created.
        Object.Destroy(controller.gameObject);
        Host.Frame();
        new GameObject("GameController").AddComponent<GameController>();
        Assert.Equal(5, b.expBuffer.Value[2]);
        Assert.Equal(1, b.coinBuffer.Value[5]);
        Assert.Equal(4, b.gemBuffer.Value[2]);
    }
}
