// Stand-in for the UnbiasedTime plugin: a clock that cheating with the device's time can't move.
// Here it follows the engine's simulated clock: local time at start plus the game time elapsed.
using System;
using UnityEngine;

public class UnbiasedTime
{
    static readonly UnbiasedTime instance = new UnbiasedTime();

    public static UnbiasedTime Instance { get { return instance; } }

    public DateTime Now() { return Engine.StartLocalTime.AddSeconds(Engine.Now); }
}
