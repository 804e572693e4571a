/*
 * Drives a Tommy script by pressing keys on it, then checks the player position, hidden components
 * and attached objects recorded by the in-memory World stub. The shared static object list is
 * emptied before each test.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GTA;
using TestScriptCS;
using Xunit;

public class TommyTests
{
    /// <summary>
    /// xUnit builds a new instance per test, so clearing here keeps objects from earlier tests out
    /// of the counts.
    /// </summary>
    public TommyTests() => World.Objects.Clear();

    private static Tommy Press(params Keys[] keys)
    {
        var tommy = new Tommy();
        foreach (Keys key in keys) tommy.PressKey(key);
        return tommy;
    }

    private static void AssertHead(Tommy tommy, int model)
    {
        // Exactly two objects must exist, head then neck in creation order, which proves a second
        // head key replaces rather than adds.
        Assert.Collection(World.Objects,
            head => Assert.Equal((model, Bone.Head, new Vector3(0.06f, 0.035f, 0f), tommy.Player.Character), (head.Model, head.Bone.Value, head.Offset, head.AttachedTo)),
            neck => Assert.Equal((95322575, Bone.Neck, new Vector3(0.03f, 0.04f, 0f), tommy.Player.Character), (neck.Model, neck.Bone.Value, neck.Offset, neck.AttachedTo)));
        Assert.Equal(new HashSet<PedComponent> { PedComponent.Head, PedComponent.Hair, PedComponent.Teeth }, tommy.Player.HiddenComponents);
    }

    [Fact]
    public void F5TeleportsThePlayer() =>
        Assert.Equal(new Vector3(-1404.97f, -1196.83f, 14.4028f), Press(Keys.F5).Player.Character.Position);

    [Fact]
    public void F6AttachesClaudesHead() => AssertHead(Press(Keys.F6), 986913846);

    [Fact]
    public void F7ReplacesTheHeadWithTommysWithoutStacking() => AssertHead(Press(Keys.F6, Keys.F7), 2059799300);

    [Fact]
    public void F8RemovesTheHeadAndIsHarmlessWithoutOne()
    {
        Tommy tommy = Press(Keys.F8, Keys.F6, Keys.F8, Keys.F8);
        Assert.Empty(World.Objects);
        Assert.Empty(tommy.Player.HiddenComponents);
    }
}
