/*
 * Spawns pooled effect objects at a position or on a fight hero and hands them back to the pool
 * later. Each spawn first checks that a pool exists for its key, so an unknown key yields null or
 * no effect. Most spawns return themselves to the pool after 4 seconds through a LeanTween delayed
 * call. Buff effects from CreatSkillFx are instead kept in a shared static list until
 * UnSpwanSomeFx returns them all and empties it.
 */
namespace HotFix_Project.Fight
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public static class FxMgr
    {
        /// <summary>
        /// Holds buff effects that have no timed return. It is filled only by CreatSkillFx with
        /// isbuff true and emptied by UnSpwanSomeFx.
        /// </summary>
        public static List<GameObject> StoreFightEndUnspawn = new List<GameObject>();

        public static GameObject CreatFx(FxType type, Vector3 pos)
        {
            // The pool key is the enum member's name, so a member named X looks up pool "X".
            string key = type.ToString();
            if (!PoolManager.Instance.ContainsPool(key))
            {
                return null;
            }
            GameObject obj2 = PoolManager.Instance.Spawn(key);
            obj2.transform.position = pos;
            // The delayed call is tied to obj2, and the lambda captures this spawn's instance, so
            // 4 seconds later that same object goes back to the pool.
            LeanTween.delayedCall(obj2, 4f, new Action(delegate {
                PoolManager.Instance.UnSpawn(obj2);
            }));
            return obj2;
        }

        public static GameObject CreatFx(string fxName, Vector3 pos)
        {
            string key = fxName;
            if (!PoolManager.Instance.ContainsPool(key))
            {
                return null;
            }
            GameObject obj2 = PoolManager.Instance.Spawn(key);
            obj2.transform.position = pos;
            LeanTween.delayedCall(obj2, 4f, new Action(delegate {
                PoolManager.Instance.UnSpawn(obj2);
            }));
            return obj2;
        }

        public static void CreatHitFx(FightHeroMgr mgr, FightHeroMgr target)
        {
            // The hit effect key comes from the attacker's image id, so id 12 gives "12_boom".
            string key = $"{mgr.FightHeroData.Config.ImageId}_boom";
            if (PoolManager.Instance.ContainsPool(key))
            {
                GameObject obj2 = PoolManager.Instance.Spawn(key);
                // The position is set once, from the target's position at spawn time.
                obj2.transform.position = target.U3DHero.transform.position;
                LeanTween.delayedCall(obj2, 4f, new Action(delegate {
                    PoolManager.Instance.UnSpawn(obj2);
                }));
            }
        }

        public static void CreatHitFx(FightHeroMgr mgr, Vector3 pos)
        {
            string key = $"{mgr.FightHeroData.Config.ImageId}_boom";
            if (PoolManager.Instance.ContainsPool(key))
            {
                GameObject obj2 = PoolManager.Instance.Spawn(key);
                obj2.transform.position = pos;
                LeanTween.delayedCall(obj2, 4f, new Action(delegate {
                    PoolManager.Instance.UnSpawn(obj2);
                }));
            }
        }

        public static GameObject CreatSkillFx(string fxName, FightHeroMgr target, bool isbuff = false)
        {
            string key = fxName;
            if (!PoolManager.Instance.ContainsPool(key))
            {
                return null;
            }
            GameObject obj2 = PoolManager.Instance.Spawn(key);
            obj2.transform.position = target.U3DHero.transform.position;
            // Buff effects skip the 4-second return and stay out until UnSpwanSomeFx runs.
            if (isbuff)
            {
                StoreFightEndUnspawn.Add(obj2);
            }
            else
            {
                LeanTween.delayedCall(obj2, 4f, new Action(delegate {
                    PoolManager.Instance.UnSpawn(obj2);
                }));
            }
            return obj2;
        }

        public static void UnSpwanSomeFx()
        {
            // Each stored effect is returned before the list is cleared, so a later call does not
            // return them twice.
            foreach (GameObject obj2 in StoreFightEndUnspawn)
            {
                PoolManager.Instance.UnSpawn(obj2);
            }
            StoreFightEndUnspawn.Clear();
        }
    }
}
