/*
 * Draws a fading trail of afterimages behind the object by copying the PreGhost template into a
 * pool. InitGhost fills the pool once. Then, while CanRun is set, Update places a ghost at the
 * current position every Spacing+1 frames, recycles the oldest one once SpwanCount are shown, and
 * fades them from newest to oldest. Spwan and UnSpawn move objects between the Available stack and
 * the visible GhostList, and SpriteList maps each pooled object to its renderer. GoGhostTrail and
 * StopGhostTrail turn the trail on and off.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpriteGhost : MonoBehaviour
{
    /// <summary>
    /// Tint applied to every visible ghost. Fading overwrites its alpha, so the starting value is
    /// kept in _alpha.
    /// </summary>
    public Color Color = new Color32(255, 255, 255, 100);

    /// <summary>
    /// Maximum number of ghosts shown at once, and the number InitGhost creates up front.
    /// </summary>
    [Range(0, 20)] public int SpwanCount = 6;
    /// <summary>
    /// Frames skipped between spawns: with Spacing 1 a ghost appears every second frame.
    /// </summary>
    [Range(0, 20)] public int Spacing = 1;

    [SerializeField]private bool CanRun;
    public bool IsStop;
    public bool Init;

    public GameObject PreGhost;               // 残影的 prefab
    public bool FlipX;                         // flipX
    public Stack Available = new Stack();      // 栈数据结构
    /// <summary>
    /// Maps each pre-created ghost to its SpriteRenderer, so fading and flipping skip GetComponent.
    /// </summary>
    public Dictionary<GameObject, SpriteRenderer> SpriteList = new Dictionary<GameObject, SpriteRenderer>();

    private int _spacingCounter;
    private float _alpha;

    /// <summary>
    /// Every ghost created by InitGhost, shown or hidden; GhostList holds only the shown ones,
    /// oldest first.
    /// </summary>
    public List<GameObject> AllGhost = new List<GameObject>();
    public List<GameObject> GhostList = new List<GameObject>();
    [SerializeField]private Transform GhostParent;

    /// <summary>
    /// Builds the pool if needed, then hands each pooled renderer, with heroId, to
    /// ResMgr.Intance.SetSprite.
    /// </summary>
    public void InitHero(string heroId)
    {
        if (!Init)
        {
            InitGhost();
        }

        foreach (var t in this.SpriteList.Values)
        {
            ResMgr.Intance.SetSprite(t, heroId);
        }
    }

    /// <summary>
    /// Creates SpwanCount ghosts at the current position and records their renderers. It then hides
    /// them all, so the pool starts full and nothing is shown.
    /// </summary>
    void InitGhost()
    {
        Init = true;
        // Ghosts go under the root rather than this object, so this object's own movement does not
        // drag them; if this object is the root, they go to the scene root.
        GhostParent = transform.root;
        if (GhostParent == transform)
        {
            GhostParent = null;
        }
        Available = new Stack();
        SpriteList = new Dictionary<GameObject, SpriteRenderer>();
        if (Spacing < 0)
        {
            Spacing = 0;
        }

        Vector3 pos = this.gameObject.transform.position;

        for (int i = 0; i < SpwanCount; i++)
        {
            var go = Spwan(pos, false);
            AllGhost.Add(go);
            var sr = go.GetComponent<SpriteRenderer>();
            SpriteList.Add(go, sr);
        }

        foreach (var t in this.AllGhost)
        {
            UnSpawn(t);
        }

        // Read here before any fading in Update changes Color.a.
        _alpha = Color.a;
        // The template is hidden after its copies are made, so later copies start inactive until
        // Spwan activates them.
        PreGhost.SetActive(false);
    }

    /// <summary>
    /// Hides every ghost at once and stops Update from doing any work.
    /// </summary>
    public void StopGhostTrail()
    {
        IsStop = true;
        CanRun = false;
        foreach (var t in this.AllGhost)
        {
            UnSpawn(t);
        }
    }

    public void GoGhostTrail()
    {
        CanRun = true;
        IsStop = false;
    }

    /// <summary>
    /// Per-frame order: lazy init, trim to SpwanCount, drain if stopped, wait Spacing frames, spawn
    /// or recycle, then fade.
    /// </summary>
    void Update()
    {
        if (!CanRun)
        {
            return;
        }

        if (!Init)
        {
            InitGhost();
        }

        // Hides extra ghosts when SpwanCount has been lowered below the number shown.
        if (SpwanCount < GhostList.Count)
        {
            for (int i = SpwanCount; i < GhostList.Count - 1; i++)
            {
                var ob = GhostList[i];
                UnSpawn(ob);
            }
        }

        if (IsStop) // 停止了，将残影全部消除
        {
            // UnSpawn removes the ghost from GhostList, so the list shrinks until it is empty.
            while (GhostList.Count > 0)
            {
                var ob = GhostList[0];
                UnSpawn(ob);
            }
            if (GhostList.Count == 0)
            {
                CanRun = false;
            }
            return;
        }
        // With Spacing 2, two frames return here and the third one spawns.
        if (_spacingCounter < Spacing)
        {
            _spacingCounter++;
            return;
        }
        var pos = transform.position;

        // At the limit, the oldest ghost, GhostList[0], is pushed to the pool; Spwan then pops
        // that same object and appends it as the newest.
        if (GhostList.Count < SpwanCount)
        {
            Spwan(pos, true);    // 生成这个物体的残影
        }
        else
        {
            var ob = GhostList[0];
            UnSpawn(ob);
            Spwan(pos, true);
        }

        // Fades in equal steps: with _alpha 0.6 and 3 ghosts, the newest gets 0.4, the next 0.2
        // and the oldest 0.
        float alpha = _alpha;
        for (int i = GhostList.Count - 1; i >= 0; i--)
        {
            alpha -= (_alpha / GhostList.Count);
            Color.a = alpha;
            var sr = SpriteList[GhostList[i]];
            sr.color = Color;
        }

        // Reset so the next spawn waits Spacing frames again.
        _spacingCounter = 0;
    }

    // 取消显示残影
    public void UnSpawn(GameObject ob)
    {
        // The Contains check keeps repeated calls from pushing a ghost twice; Contains scans the
        // whole stack.
        if (!(Available.Contains(ob)))
        {
            Available.Push(ob);
            ob.SetActive(false);
            GhostList.Remove(ob);
        }
    }

    // 生成残影
    GameObject Spwan(Vector3 position, bool useFlip = false)
    {
        // Reuses a pooled ghost when one is available, or else instantiates PreGhost at its own
        // scale under GhostParent. Either way, the ghost is placed with this object's rotation,
        // activated and appended to GhostList as the newest.
        GameObject go;
        var qua = transform.rotation;
        if (Available.Count == 0)
        {
            go = Instantiate(PreGhost, position, qua) as GameObject;
            go.name = gameObject.name + " - GhostSprite";
            go.transform.localScale = PreGhost.transform.localScale;
            go.transform.SetParent(GhostParent);
        }
        else
        {
            go = Available.Pop() as GameObject;
            go.transform.position = position;
            go.transform.rotation = qua;
        }
        go.SetActive(true);
        GhostList.Add(go);

        // The flip follows FlipX at spawn time; ghosts already shown keep their earlier flip.
        if (useFlip)
        {
            SpriteRenderer goSr = SpriteList[go];
            goSr.flipX = FlipX;
        }
        return go;
    }
}
