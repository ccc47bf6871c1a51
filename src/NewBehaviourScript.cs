using UnityEngine;

[System.Serializable]
public class NewBehaviourScript : MonoBehaviour {
    public NewBehaviourScript() {
    }

    // Use this for initialization
    public virtual void Start() {

    }

    // Update is called once per frame
    public virtual void Update() {

    }
}
