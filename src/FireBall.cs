/*
 * Spawns bursts of ball at this object's position and rotation, timed by the layer-0 animation.
 * Once the clip is at least one second into its current loop, every tenth frame spawns one ball.
 * After twelve spawns, first blocks further bursts until the loop time drops below 0.7 seconds.
 */
using UnityEngine;

[System.Serializable]
public class FireBall : MonoBehaviour {

	public GameObject ball;
	
	public bool first;
    public int count;
    public int timer;

    public Animator _animator;

    // Use this for initialization
    public virtual void  Start () {
		 _animator = GetComponent<Animator>();

	}
		
	
	// Update is called once per frame
	public virtual void  Update () {

        AnimatorStateInfo currentState = _animator.GetCurrentAnimatorStateInfo(0);
        AnimatorClipInfo[] myAnimatorClip = _animator.GetCurrentAnimatorClipInfo(0);

        var clipLength = myAnimatorClip[0].clip.length;
        var normalizedTime = currentState.normalizedTime;
        // Keeps only the fraction of the current loop: a 2 s clip at normalizedTime 3.6 gives
        // loopTime 0.6 × 2 = 1.2 s.
        float loops = Mathf.Floor(normalizedTime);
        var loopTime = clipLength * (normalizedTime - loops);


        if (loopTime < 0.7f)
        {
            first = false;
        }

        if (loopTime >= 1 && !first)
        {
            timer++;
            if (timer % 10 == 0)
            {
                Instantiate(ball, transform.position, transform.rotation);
                if (count <= 10)
                {
                    count++;
                }
                else
                {
                    first = true;
                    count = 0;
                    timer = 0;
                }
            }
        }
	}
}
