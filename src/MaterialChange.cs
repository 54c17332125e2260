using UnityEngine;

[System.Serializable]
public class MaterialChange : MonoBehaviour {
	
	//배열
	public Texture[] textures;
	public Renderer rend;
	public float changeInterval = 1;
	public int timer;
	public int cur;

	// Use this for initialization
	public virtual void  Start ()
	{
		rend = GetComponent<Renderer>();
		timer = 0;
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		// Keeps the modulo below from dividing by zero.
		if(textures.Length == 0) return;

        timer++;
		

		if ( timer%2 == 0)
		{
			// Advances one texture every second frame and wraps through the array.
			cur = cur + 1;

			int index = cur % textures.Length;
			rend.material.mainTexture = textures[index];
			
		}
		
	}
}
