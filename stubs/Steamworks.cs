// Plain stand-in for Steam achievements: an unlock lasts for this run only.
using System.Collections.Generic;

namespace Steamworks.Data;

public struct Achievement(string id)
{
    static readonly HashSet<string> unlocked = new();
    public bool State => unlocked.Contains(id);

    public bool Trigger()
    {
        unlocked.Add(id);
        return true;
    }
}
