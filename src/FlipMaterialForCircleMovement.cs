/*
 * Chooses the forward or backwards material for the target once the circling script on the same
 * object has drawn its direction, signalled by PositioningValuesInitialized.
 */
using UnityEngine;
public class FlipMaterialForCircleMovement : MonoBehaviour {

    public Material materialForward;
    public Material materialBackwards;
    public GameObject target;
    private CircleMovementPositioning positioningScript;

    void Awake() {
        positioningScript = gameObject.GetComponent<CircleMovementPositioning>();
    }

    void PositioningValuesInitialized() {
        // The lookup is repeated because the message comes from OnEnable and can arrive before
        // Awake.
        positioningScript = gameObject.GetComponent<CircleMovementPositioning>();
        if (positioningScript != null) {

            target.renderer.material = positioningScript.Backwards ? materialBackwards : materialForward;
        }
    }

}
