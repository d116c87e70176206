/*
 * Shows floating damage and healing numbers as pooled TextMeshPro objects, placed either above a
 * fighter's `MyFightBlank` transform or at a given world position. Each method follows the same
 * sequence. It spawns from `PoolManager` and places the text 0.3 units up. It sets the text,
 * forces alpha back to 1, and starts at half scale. It then chains LeanTween animations so the
 * object pops to full size, rises, fades to transparent, and is returned to the pool only in the
 * final completion callback.
 */
using Game.Model;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace HotFix_Project.Fight
{
    public class FightHudMgr
    {
        public static void ShowHurtText(FightHeroMgr mgr, HurtInfo info, bool extraDmg = false)
        {
            // "HudFightText" is the pool key for damage numbers, while the recover methods use a
            // separate "HudFightRecoverText" pool.
            var go = PoolManager.Instance.Spawn("HudFightText");
            var blankPos = mgr.MyFightBlank.transform.position;
            go.transform.position = blankPos + new Vector3(0,0.3f,0);
            var face = go.GetComponent<TextMeshPro>();
            // The count is written first and replaced by "Miss" below, so a miss never shows a
            // number.
            face.text = $"{info.DamageUseCount}";
            if (info.IsMiss)
            {
                face.text = $"Miss";
            }
            // `col` is a struct copy captured by the fade lambdas, which change only its alpha and
            // write it back, so the prefab's RGB is kept. The reset to 1 matters because every
            // fade ends at alpha 0 before UnSpawn, so a reused object would otherwise start
            // invisible.
            var col = face.color;
            col.a = 1;
            face.color = col;
            go.transform.localScale = Vector3.one * 0.5f;
            // Stops any tweens still attached to this pooled object, so a leftover completion
            // callback cannot fade or unspawn it while it is showing new text.
            LeanTween.cancel(go);
            // Criticality is ignored on a miss, so a missed crit falls through to the extraDmg or
            // normal path. A crit does not move: it overshoots to 1.46 scale in 0.3s, holds for
            // 1s, then fades for 0.4s, 1.7s in total.
            if (!info.IsMiss && info.IsCritical)
            {
                LeanTween.scale(go, Vector3.one * 1.46f, 0.3f).setEase(LeanTweenType.easeOutBack).setOnComplete(()=>
                {
                    LeanTween.value(go, (float f)=> 
                    {
                        col.a = f;
                        face.color = col;
                    }, 1, 0, 0.4f).setDelay(1).setOnComplete(()=>
                    {
                        PoolManager.Instance.UnSpawn(go);
                    });
                });
            }
            else if (extraDmg)
            {
                LeanTween.scale(go, Vector3.one, 0.24f).setEase(LeanTweenType.easeOutBack);
                // Offsets both the start point and the target point so this text sits apart from a
                // simultaneous normal hit. The two-argument Vector3 leaves z at 0. Worked example:
                // the start is blank+(0.26,0.1), and blankPos becomes blank+(0.26,-0.2), so the
                // target is blank+(0.26,0.3), a rise of only 0.2 units.
                go.transform.position += new Vector3(0.26f, -0.2f);
                blankPos += new Vector3(0.26f, -0.2f);
                LeanTween.move(go, blankPos + new Vector3(0, 0.5f, 0), 0.6f).setEase(LeanTweenType.easeInOutQuad).setOnComplete(()=>
                {
                    LeanTween.value(go, (float f)=> 
                    {
                        col.a = f;
                        face.color = col;
                    }, 1, 0, 0.4f).setOnComplete(()=>
                    {
                        PoolManager.Instance.UnSpawn(go);
                    });
                });
            }
            else
            {
                // The scale-up runs alongside the move. The text rises 0.5 units, from +0.3 to
                // +0.8, over 0.6s, then fades for 0.4s, about 1.0s in total.
                LeanTween.scale(go, Vector3.one, 0.24f).setEase(LeanTweenType.easeOutBack);
                LeanTween.move(go, blankPos + new Vector3(0, 0.8f, 0), 0.6f).setEase(LeanTweenType.easeInOutQuad).setOnComplete(()=>
                {
                    LeanTween.value(go, (float f)=> 
                    {
                        col.a = f;
                        face.color = col;
                    }, 1, 0, 0.4f).setOnComplete(()=>
                    {
                        PoolManager.Instance.UnSpawn(go);
                    });
                });
            }
        }

        /// <summary>
        /// This overload has the same non-critical paths as the HurtInfo version but no miss or
        /// critical handling, and it prints the raw int without a sign.
        /// </summary>
        public static void ShowHurtText(FightHeroMgr mgr, int dmg, bool extraDmg = false)
        {
            var go = PoolManager.Instance.Spawn("HudFightText");
            var blankPos = mgr.MyFightBlank.transform.position;
            go.transform.position = blankPos + new Vector3(0,0.3f,0);
            var face = go.GetComponent<TextMeshPro>();
            face.text = $"{dmg}";
            var col = face.color;
            col.a = 1;
            face.color = col;
            go.transform.localScale = Vector3.one * 0.5f;
            LeanTween.cancel(go);
            if (extraDmg)
            {
                LeanTween.scale(go, Vector3.one, 0.24f).setEase(LeanTweenType.easeOutBack);
                go.transform.position += new Vector3(0.26f, -0.2f);
                blankPos += new Vector3(0.26f, -0.2f);
                LeanTween.move(go, blankPos + new Vector3(0, 0.5f, 0), 0.6f).setEase(LeanTweenType.easeInOutQuad).setOnComplete(()=>
                {
                    LeanTween.value(go, (float f)=> 
                    {
                        col.a = f;
                        face.color = col;
                    }, 1, 0, 0.4f).setOnComplete(()=>
                    {
                        PoolManager.Instance.UnSpawn(go);
                    });
                });
            }
            else
            {
                LeanTween.scale(go, Vector3.one, 0.24f).setEase(LeanTweenType.easeOutBack);
                LeanTween.move(go, blankPos + new Vector3(0, 0.8f, 0), 0.6f).setEase(LeanTweenType.easeInOutQuad).setOnComplete(()=>
                {
                    LeanTween.value(go, (float f)=> 
                    {
                        col.a = f;
                        face.color = col;
                    }, 1, 0, 0.4f).setOnComplete(()=>
                    {
                        PoolManager.Instance.UnSpawn(go);
                    });
                });
            }
        }

        /// <summary>
        /// This method does not cancel earlier tweens before starting. The text rises 0.3 units
        /// (+0.3 to +0.6) over 1s, waits 0.8s, then fades for 0.4s, about 2.2s on screen.
        /// </summary>
        public static void ShowRecoverText(FightHeroMgr mgr, int val)
        {
            var go = PoolManager.Instance.Spawn("HudFightRecoverText");
            var blankPos = mgr.MyFightBlank.transform.position;
            go.transform.position = blankPos + new Vector3(0,0.3f,0);
            var face = go.GetComponent<TextMeshPro>();
            face.text = $"{val}";
            var col = face.color;
            col.a = 1;
            face.color = col;
            go.transform.localScale = Vector3.one * 0.5f;
            LeanTween.scale(go, Vector3.one, 0.24f).setEase(LeanTweenType.easeOutBack);
            LeanTween.move(go, blankPos + new Vector3(0, 0.6f, 0), 1).setEase(LeanTweenType.easeInOutQuad).setOnComplete(()=>
            {
                LeanTween.value(go, (float f)=> 
                {
                    col.a = f;
                    face.color = col;
                }, 1, 0, 0.4f).setDelay(0.8f).setOnComplete(()=>
                {
                    PoolManager.Instance.UnSpawn(go);
                });
            });
            
        }

        /// <summary>
        /// Same animation as the int recover overload, with the shown value taken from
        /// `info.Damage` rather than `DamageUseCount`.
        /// </summary>
        public static void ShowRecoverText(FightHeroMgr mgr, HurtInfo info)
        {
            var go = PoolManager.Instance.Spawn("HudFightRecoverText");
            var blankPos = mgr.MyFightBlank.transform.position;
            go.transform.position = blankPos + new Vector3(0,0.3f,0);
            var face = go.GetComponent<TextMeshPro>();
            face.text = $"{info.Damage}";
            var col = face.color;
            col.a = 1;
            face.color = col;
            go.transform.localScale = Vector3.one * 0.5f;
            LeanTween.scale(go, Vector3.one, 0.24f).setEase(LeanTweenType.easeOutBack);
            LeanTween.move(go, blankPos + new Vector3(0, 0.6f, 0), 1).setEase(LeanTweenType.easeInOutQuad).setOnComplete(()=>
            {
                LeanTween.value(go, (float f)=> 
                {
                    col.a = f;
                    face.color = col;
                }, 1, 0, 0.4f).setDelay(0.8f).setOnComplete(()=>
                {
                    PoolManager.Instance.UnSpawn(go);
                });
            });
        }

        /// <summary>
        /// The position-based overloads skip the fighter lookup and use `pos` as the anchor. The
        /// string is shown exactly as given.
        /// </summary>
        public static void ShowHurtText(string dmg, Vector3 pos)
        {
            var go = PoolManager.Instance.Spawn("HudFightText");
            go.transform.position = pos + new Vector3(0,0.3f,0);
            var face = go.GetComponent<TextMeshPro>();
            face.text = $"{dmg}";
            var col = face.color;
            col.a = 1;
            face.color = col;
            go.transform.localScale = Vector3.one * 0.5f;
            LeanTween.cancel(go);
            LeanTween.scale(go, Vector3.one, 0.24f).setEase(LeanTweenType.easeOutBack);
            LeanTween.move(go, pos + new Vector3(0, 0.8f, 0), 0.6f).setEase(LeanTweenType.easeInOutQuad).setOnComplete(()=>
            {
                LeanTween.value(go, (float f)=> 
                {
                    col.a = f;
                    face.color = col;
                }, 1, 0, 0.4f).setOnComplete(()=>
                {
                    PoolManager.Instance.UnSpawn(go);
                });
            });
        }

        public static void ShowHurtText(int dmg, Vector3 pos)
        {
            var go = PoolManager.Instance.Spawn("HudFightText");
            go.transform.position = pos + new Vector3(0,0.3f,0);
            var face = go.GetComponent<TextMeshPro>();
            // A "-" is prepended here, so callers pass a positive amount; a negative dmg would
            // display as "--5".
            face.text = $"-{dmg}";
            var col = face.color;
            col.a = 1;
            face.color = col;
            go.transform.localScale = Vector3.one * 0.5f;
            LeanTween.cancel(go);
            LeanTween.scale(go, Vector3.one, 0.24f).setEase(LeanTweenType.easeOutBack);
            LeanTween.move(go, pos + new Vector3(0, 0.8f, 0), 0.6f).setEase(LeanTweenType.easeInOutQuad).setOnComplete(()=>
            {
                LeanTween.value(go, (float f)=> 
                {
                    col.a = f;
                    face.color = col;
                }, 1, 0, 0.4f).setOnComplete(()=>
                {
                    PoolManager.Instance.UnSpawn(go);
                });
            });
        }

        public static void ShowRecoverText(int val, Vector3 pos)
        {
            var go = PoolManager.Instance.Spawn("HudFightRecoverText");
            go.transform.position = pos + new Vector3(0,0.3f,0);
            var face = go.GetComponent<TextMeshPro>();
            // A "+" is prepended. Unlike the fighter-based recover overloads, this version uses
            // the faster damage timing: a 0.6s rise of 0.5 units, then a 0.4s fade with no delay.
            face.text = $"+{val}";
            var col = face.color;
            col.a = 1;
            face.color = col;
            go.transform.localScale = Vector3.one * 0.5f;
            LeanTween.cancel(go);
            LeanTween.scale(go, Vector3.one, 0.24f).setEase(LeanTweenType.easeOutBack);
            LeanTween.move(go, pos + new Vector3(0, 0.8f, 0), 0.6f).setEase(LeanTweenType.easeInOutQuad).setOnComplete(()=>
            {
                LeanTween.value(go, (float f)=> 
                {
                    col.a = f;
                    face.color = col;
                }, 1, 0, 0.4f).setOnComplete(()=>
                {
                    // Returning the object only after the fade completes keeps the pool from
                    // handing it out while it is still animating. Combined with the cancel on
                    // spawn, this keeps reuse consistent.
                    PoolManager.Instance.UnSpawn(go);
                });
            });
        }
    }
}
