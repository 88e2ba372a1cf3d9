/*
 * Passes a fixed bonus of 20 to LevelLogic.AddTime on every hit.
 */
using UnityEngine;
public class TimeBonusProcessor : HitProcessor {

    private int bonusTime = 20;

    public override void ProcessHit(LevelLogic levelLogic) {
        levelLogic.AddTime(bonusTime);
    }

}
