/*
 * Pooled projectile that flies to a point and then cleans itself up. GoFly aims FlyObj at the
 * target and tweens this object there at Speed units per second. On arrival it runs the callback,
 * hides the arrow and, if that pool exists, spawns the FxBoomId effect at the hit point; both are
 * returned to the pool after delays.
 */
using UnityEngine;

public class FxArrow : MonoBehaviour {

    //移动速度
    public float Speed;

    public string FxBoomId;

    public GameObject FlyObj;

    public GameObject ImageArrow;

    public void GoFly(Vector3 targetPos, System.Action callback = null) {
        FlyObj.transform.LookAt(targetPos);
        if (ImageArrow != null) {
            ImageArrow.SetActive(true);
        }
        var distance = Vector3.Distance(targetPos, transform.position);
        // Travel time from distance and speed; for example, 12 units at Speed 4 take 3 s.
        var time = distance / Speed;

        LeanTween.move(gameObject, targetPos, time).setOnComplete(() => {
            if (callback != null) {
                callback();
            }
            if (ImageArrow != null) {
                ImageArrow.SetActive(false);
            }

            if (PoolManager.Instance.ContainsPool(this.FxBoomId)) {
                var go = PoolManager.Instance.Spawn(this.FxBoomId);
                go.transform.position = this.transform.position;
                LeanTween.delayedCall(go.gameObject, 4f, () => {
                    PoolManager.Instance.UnSpawn(go);
                });
            }            

            // 4.2 s, so the arrow is released after the 4 s effect.
            LeanTween.delayedCall(gameObject, 4.2f, () => {
                PoolManager.Instance.UnSpawn(gameObject);
            });

        });
    }
}
