using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// The main assembly's coroutine manager on the player loop, run in this process beside the
/// editor tools, which drive the same loop.
/// </summary>
[Collection(ToolsTests.InProcess)]
public class CoroutineMgrTests
{
    [Fact]
    public void A_bound_routine_stops_when_its_object_is_destroyed_during_a_wait()
    {
        var mgr = new GameObject("CoroutineMgr").AddComponent<CoroutineMgr>();
        var bound = new GameObject("Bound");
        var steps = new List<string>();
        mgr.Run(bound, Steps(steps));
        for (var i = 0; i < 10; i++) EngineLoop.Frame();
        Object.Destroy(bound);
        for (var i = 0; i < 60; i++) EngineLoop.Frame();
        Object.Destroy(mgr.gameObject);
        Assert.Equal(new[] { "before the wait" }, steps);
    }

    static IEnumerator Steps(List<string> steps)
    {
        steps.Add("before the wait");
        yield return new WaitForSeconds(1);
        steps.Add("after the wait");
    }
}
