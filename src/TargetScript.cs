/*
 * Runs one target's timed life. Start collects the renderers, hit processors, countdown label and
 * the LevelLogic on the Controller-tagged object. TargetSpawned resets the timer, draws a lifetime
 * and sizes the label and shield for distance. Update counts down, reveals the target, recolours
 * the label near the end and blinks it in the last second. At the end Update raises StateChange
 * and disables the component. Equality and hashing use a random per-instance number.
 */
using UnityEngine;
public class TargetScript : MonoBehaviour {

    private string _type;

    public AudioClip spawnSound;

    public string Type {
        get {
            return _type;
        }
        set {
            _type = value;
        }
    }

    public delegate void StateChangeHandler(GameObject target);
    public event StateChangeHandler StateChange;

    private bool _overSoon;

    private float timeAfterSpawn;
    private float lifeTime;
    private float timeToShow = 0.8f;
    public float remainingTimeTextElevation = 1.2f;
    private float overSoonLimit = 5;

    public float minimumTargetLifeTime = 10;
    public float maximumTargetLifeTime = 25;

    private Renderer[] _targetRenderers;
    private MonoBehaviour[] _hitProcessors;
    private LevelLogic levelLogic;
    private TextMesh remainingText;

    public MonoBehaviour[] HitProcessors {
        get {
            return _hitProcessors;
        }
    }

    private bool _targetShown;

    private int secondsRemaining;

    void Awake() {
        // lazily create instance unique identifier
        if (hash == 0)
        {
            // Int Random.Range excludes its upper bound, so the result lies in 1..int.MaxValue and
            // never equals the 0 that marks an unset value.
            hash = 1 + Random.Range(0, int.MaxValue);
        }
    }

    bool ShowTarget
    {
        get
        {
            return _targetShown;
        }
        set
        {
            RenderersEnabled = value;
            _targetShown = value;
        }
    }

    private int hash;

    public override int GetHashCode() {
        return hash;
    }

    public override bool Equals(object obj) {
        if (!(obj is TargetScript)) {
            return false;
        }
        return this.hash.Equals((obj as TargetScript).hash);
    }

    // Use this for initialization
    void Start() {
        _hitProcessors = GetComponents<HitProcessor>();
        _targetRenderers = gameObject.GetComponentsInChildren<Renderer>();

        // The object's own renderer goes first, ahead of those found in its children, so showing
        // and hiding affects it too.
        if (renderer != null) {

            if (_targetRenderers == null) {
                _targetRenderers = new Renderer[] { renderer };
            } else {
                Renderer[] newArray = new Renderer[_targetRenderers.Length + 1];
                newArray[0] = renderer; 
                for (int i = 0; i < _targetRenderers.Length; i++) {
                    newArray[i + 1] = _targetRenderers[i];
                }
                _targetRenderers = newArray;
            }
        }


        remainingText = GetComponentInChildren<TextMesh>();

        levelLogic = GameObject.FindWithTag("Controller").GetComponent<LevelLogic>();
        // This needs an object tagged Controller that carries LevelLogic; its TargetOverSoonTime
        // replaces the default of 5 seconds.
        overSoonLimit = levelLogic.TargetOverSoonTime;
    }


    public void TargetSpawned(bool startAfresh) {

        Transform fog = gameObject.transform.FindChild("Fog");

        if (fog != null) {
            if (startAfresh) {
                fog.particleSystem.startSize = remainingTimeTextElevation;
            }
            fog.particleSystem.Emit(10);
        }

        // Without startAfresh only the fog burst, timers, hidden state, lifetime and spawn sound
        // are redone, and the label and shield keep their size and placement.
        if (startAfresh) {

            Transform childText = gameObject.transform.FindChild("RemainingText");
            Transform shieldEffect = gameObject.transform.FindChild("Shield");

            float averageDistance = 20;

            TargetPositioning positioning = gameObject.GetComponent<TargetPositioning>();

            // Positioning script will help us scale targets information to be where they need to be
            if (positioning != null) {
                averageDistance = positioning.GetAverageDistance();
            }

            float baseScale = 0.03f;
            Vector3 baseShieldScale = new Vector3(1f, 1f, 0.7f) / 20;

            float scaleCoefficient = 0.2f;

            if (childText != null) {
                // Scale grows linearly with distance: at 27 it is 0.03 × (1 + 0.2 × 27) = 0.192,
                // and the fallback distance of 20 gives 0.15.
                float scale = baseScale * (1 + scaleCoefficient * averageDistance);
                childText.localScale = new Vector3(scale, scale, scale);
            }

            if (shieldEffect != null) {
                shieldEffect.localScale = baseShieldScale * (1 + scaleCoefficient * averageDistance);
            }

            // Covers TargetSpawned being called before Start has filled these fields.
            if (remainingText == null) {
                remainingText = GetComponentInChildren<TextMesh>();
                levelLogic = GameObject.FindWithTag("Controller").GetComponent<LevelLogic>();
            }

            // Both the label and the shield are lifted to remainingTimeTextElevation while keeping
            // their own x and z.
            Vector3 remainingTextTranslate = new Vector3(childText.localPosition.x,
                remainingTimeTextElevation, childText.localPosition.z);

            childText.localPosition = remainingTextTranslate;

            remainingTextTranslate = new Vector3(shieldEffect.localPosition.x,
                remainingTimeTextElevation, shieldEffect.localPosition.z);

            shieldEffect.localPosition = remainingTextTranslate;

        }

        OverSoon = false;
        timeAfterSpawn = 0;
        ShowTarget = false;
        // Float Random.Range includes both ends, so with defaults the lifetime lies between 10 and
        // 25 seconds.
        lifeTime = UnityEngine.Random.Range(minimumTargetLifeTime, maximumTargetLifeTime);

        if (spawnSound != null) {
            if (!audio) {
                Debug.LogError("Audio source is not attached to the target");
            } else {
                audio.PlayOneShot(spawnSound);
            }
        }

    }

    // Update is called once per frame
    void Update() {

        timeAfterSpawn += Time.deltaTime;

        // The cast truncates toward zero: a lifetime of 12.4 with 3.0 seconds elapsed gives 9, and
        // the whole final second reads 0.
        int secondsLeft = (int)(lifeTime - timeAfterSpawn);

        // The label text is rewritten only when the whole-second count changes.
        if (secondsRemaining != secondsLeft) {
            secondsRemaining = secondsLeft;
            remainingText.text = secondsRemaining + "";
        }

        // The target stays hidden for the first 0.8 seconds after a spawn, and this step never
        // reveals it once the count reads 0.
        if (!ShowTarget && secondsRemaining != 0 && timeAfterSpawn > timeToShow) {
            ShowTarget = true;
        }

        if (secondsRemaining <= overSoonLimit && !OverSoon) {
            OverSoon = true;
        }

        // Toggling every frame makes the target flicker in its last second; frames with zero
        // deltaTime, such as while time is paused, leave it unchanged.
        if (secondsRemaining == 0 && Time.deltaTime > 0) {
            // make the fancy-schmancy blinking of last seconds of life
            ShowTarget = !ShowTarget;
        }

        // Listeners receive the game object, and disabling the component stops Update until it is
        // enabled again.
        if (timeAfterSpawn > lifeTime) {
            if (StateChange != null) {
                StateChange(this.gameObject);
            }
            enabled = false;
        }
    }

    public bool RenderersEnabled {
        set {
            if (_targetRenderers != null) {
                for (int i = 0; i < _targetRenderers.Length; i++)
                    _targetRenderers[i].enabled = value;
            }
        }
    }

    bool OverSoon {
        get
        {
            return _overSoon;
        }
        set
        {
            // Switches the label between the two text materials held by LevelLogic.
            _overSoon = value;
            if (remainingText != null) {
                remainingText.renderer.material = _overSoon ? levelLogic.textMaterialOverSoon : levelLogic.textMaterialNormal;
            }
        }
    }

}
