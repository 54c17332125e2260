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

        var clip = true;

        AnimatorStateInfo currentState = _animator.GetCurrentAnimatorStateInfo(0);
        AnimatorClipInfo[] myAnimatorClip = _animator.GetCurrentAnimatorClipInfo(0);

        var myClipInfo = myAnimatorClip[0].clip;
        var clipLength = myClipInfo.length;
        var currentBaseState = currentState.normalizedTime;
        float cc = Mathf.Floor(currentState.normalizedTime);
        var clipTime = clipLength * currentBaseState;
        var percent = clipLength * (currentBaseState - cc);


        if (percent < 0.7f)
        {
            first = false;
        }

        if (percent >= 1 && first != clip)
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
