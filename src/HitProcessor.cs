/*
 * Base for per-target hit reactions; both hooks do nothing by default.
 */
using UnityEngine;
public class HitProcessor : MonoBehaviour {

    public virtual void ProcessHit(LevelLogic levelLogic) { }
    public virtual void Init(LevelLogic levelLogic) { }

}
