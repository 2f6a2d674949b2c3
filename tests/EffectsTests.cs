/*
 * Checks that ParticalManger links an entity to an object and returns null for an unlinked one. It
 * also checks that PlayParticalNoPool clones the prefab at an index of the path list under a
 * parent, starts it playing and places it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EffectsTests : GameTest
{
    [Fact]
    public void LinksEntityEffectsAndPlaysEffectsFromTheirPaths()
    {
        // PlayParticalNoPool takes an index, and index i plays paths[i], so the name check below
        // depends on this order.
        string[] paths = { PathManager.uicoin, PathManager.uigem, PathManager.upskill, PathManager.upskill_1 };
        foreach (string path in paths)
            Host.CreatePrefab(path).AddComponent<ParticleSystem>();
        ParticalManger manager = ParticalManger.Instance;
        GameEntity e = game.CreateEntity();
        GameObject root = new GameObject("root");
        manager.SetLink(e, root);
        Assert.Same(root, manager.GetPartical(e));
        Assert.Null(manager.GetPartical(game.CreateEntity()));
        for (int i = 0; i < paths.Length; i++)
            manager.PlayParticalNoPool(i, root.transform);
        ParticleSystem[] played = root.GetComponentsInChildren<ParticleSystem>();
        Assert.Equal(paths.Select(p => p + "(Clone)"), played.Select(p => p.name));
        Assert.All(played, p => Assert.True(p.isPlaying));
        // Only the clone of the fourth path is expected at half scale.
        Assert.Equal(Vector3.one * 0.5f, played[3].transform.localScale);
        manager.PlayParticalNoPool(0, null, new[] { Vector3.up });
        // With no parent, the index-0 clone is expected to leave root (four children become three)
        // and take the given offset as its local position.
        Assert.Equal(3, root.transform.childCount);
        Assert.Equal(Vector3.up, played[0].transform.localPosition);
    }
}
