using UnityEngine;
public abstract class TargetPositioning : MonoBehaviour {

    public void OnEnable() {
        // Values are redrawn on every enable, so pooled targets get new motion when reused.
        InitValues();
        SendMessage("PositioningValuesInitialized", SendMessageOptions.DontRequireReceiver);
    }

    void Start() {
    }

    protected virtual void InitValues() { 
        // default is NOP 
    }

    protected virtual Vector3 GetNewPosition() {
        return Vector3.zero;
    }

    void UpdateValues() {
        Vector3 newPosition = GetNewPosition();

        // A zero vector means keep the current position and rotation.
        if (newPosition != Vector3.zero) {
            transform.position = newPosition;

            UpdateRotation();
            // by convention don't update position if GetNewPosition returns zero-vector, might happen even if runtime time is increasing
        
        }
    }

    // Face the target all the time
    void UpdateRotation() {
        // Yaw so the target faces the origin, where the player is assumed to be; +180 turns it
        // from facing away to facing in.
        float newRotationY = Mathf.Atan2(transform.position.x, transform.position.z) / Mathf.PI * 180 + 180;
        Vector3 euler = transform.rotation.eulerAngles;
        euler.y = newRotationY;

        transform.rotation = Quaternion.Euler(euler);

    }

    void Update() {
        UpdateValues();
    }

    public abstract float GetAverageDistance();

}
