// Stand-in for the game's script host: it starts the script and presses the keys named on the command line.
using System;
using System.Linq;
using System.Windows.Forms;
using GTA;

static class Host
{
    static void Main(string[] keys)
    {
        var script = new TestScriptCS.Tommy();
        foreach (string key in keys)
        {
            script.PressKey((Keys)Enum.Parse(typeof(Keys), key));
            Console.WriteLine($"{key}: player at {script.Player.Character.Position}; hidden: {string.Join(", ", script.Player.HiddenComponents)}; objects: {string.Join(", ", World.Objects.Select(o => $"{o.Model} on {o.Bone}"))}");
        }
    }
}
