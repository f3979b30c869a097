using UnityEngine;
using UnityEngine.SceneManagement;

public class AnimationStop : MonoBehaviour {
    public AudioSource Voice;
    public Animator FarmAnimation;

	// Use this for initialization
	void Start () {
        FarmAnimation.SetBool("TalkFinish",false);
    }
	
	// Update is called once per frame
	void Update (){
        // This runs every frame the voice is silent. TalkFinish is never set back to false after
        // Start.
        if(Voice.isPlaying == false)
        {
            FarmAnimation.SetBool("TalkFinish", true);
        }
    }
}
