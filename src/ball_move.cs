/*
 * Moves one spawned ball: Start randomizes its x position, pitch (0–90 degrees), speed and scale,
 * and Update drifts it 0.2 units per frame along local up with random jitter and roll.
 */
using UnityEngine;

[System.Serializable]
public class ball_move : MonoBehaviour {

	public float start_x;
	public float start_y;
	public float start_z;
	
	public float scale;
	public float rnd;
    public float ballspeed = 15;
    public int life = 5;

	public AudioSource MyAudioSource;

	// Use this for initialization
	public virtual void  Start () {

		start_x = Random.Range (-1.3f, 1.3f);
		start_y = 0f;
		start_z = 0f;

		this.transform.position = new Vector3(start_x,start_y,start_z);
		
		float angle = Random.Range (0f,90f);


		this.transform. rotation = Quaternion.Euler(angle, 0, 0);
		
		// Integer Range excludes its upper bound, so this gives 10, 15, 20 or 25.
		ballspeed = Random.Range (1, 5) * 5 + 5;
		
		scale = Random.Range(0.5f,1f);

		transform.localScale = new Vector3(scale,scale,scale);
	}
	// Update is called once per frame
	public virtual void  Update () {

		float x = 0;
		float y = 0.2f;
        float z = ballspeed * Time.deltaTime;

        z = Random.Range(-0.3f, 0.3f);
		transform.Translate(x, y, z*1);
		
		float angel_x = 0;
		float angel_y = 0;
		float angel_z = Random.Range(-1f,1f);

		transform.Rotate(angel_x, angel_y, angel_z);

        // This runs every frame, and the earliest scheduled call removes the ball about life
        // seconds after its first Update.
        Destroy(gameObject, life);

    }
}
