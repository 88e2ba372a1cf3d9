using UnityEngine;

/// <summary>
/// Needs a ScoreFlashLayout on the same object; Awake caches it so Start can push the label.
/// </summary>
[RequireComponent(typeof(ScoreFlashLayout))]
public class Xample_TestLayout : MonoBehaviour {

	ScoreFlashLayout layout; // the component itself
	public string label = "Label:"; // string label we wish to add

	void Awake () {
		layout = GetComponent<ScoreFlashLayout>(); // get reference to layout component
	}

	void Start () {
		layout.Push(label); // add the label into the layout
	}
	
}
/// <summary>
/// Spins its object about the Y axis at rotation degrees per second, whatever the frame rate.
/// </summary>
public class Xample_TestLayoutRotator : MonoBehaviour {

	public float rotation = 30f;

	void Update () {
		transform.Rotate(0f,rotation*Time.deltaTime,0f);
	}

}
