/*
 * A scene singleton holding test fight settings; Awake registers the instance and starts with Run
 * off.
 */
using System.Collections.Generic;
using UnityEngine;

public class FightTestMgr : MonoBehaviour {
    public static FightTestMgr Intance;
    public bool Run;

    public int Lv;
    public int Star;
    public List<string> Enemys;

    void Awake() {
        Intance = this;
        this.Run = false;
    }
}
