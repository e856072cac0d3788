/*
 * Turns trigger contact into an enemy's outcome: a player or dummy player playing Attack2 kills it
 * once, and reaching Destination ends the game as an escape. A kill sets the Animator death flag,
 * schedules DeathVoice after 0.3 seconds, disables the AI, agent and this script, then flags
 * mission complete on GuiController.
 */
using UnityEngine;

public class CollisionDetection : MonoBehaviour {
	private bool death ;
	public Animator anim;
	public AudioClip enemyDeathSound;
	public AudioClip g_enemyDeathSound;

	// Use this for initialization
	void Start () {
	
		anim = GetComponent<Animator>();
	}
	
	void OnTriggerStay(Collider col)
	{
		GameObject policeObj = GameObject.Find ("Police");
		if (col.transform.tag == "Player" || col.transform.tag  == "dummyplayer" )
		{       
			// The death flag keeps repeated OnTriggerStay calls from running the kill again.
			if (!death && col.transform.GetComponent<Animation>().IsPlaying("Attack2"))
			{       
				
				Debug.Log("Criminal Under Attacked ");
				
				anim.SetBool("IDleTyping", false);
				anim.SetBool("BombFixing", false);
				anim.SetBool("IDleRun", false);
				anim.SetBool("IDleDie", true);
				Invoke("DeathVoice", 0.3f);

				DisableEveryScript();
				
				
				GuiController.missionComplete = true;
				
				
				death = true;
			}
		}
		if (col.transform.tag == "Destination")
		{
		
			GuiController.gameOver = true;
			GuiController.strGameOverReason = "Enemy escaped !";
			Destroy(gameObject);
			
		}
	}
	
	void DisableEveryScript()
	{	
		if (transform.GetComponent<EnemyAI>())
		{
			transform.GetComponent<EnemyAI>().enabled = false;
			transform.gameObject.GetComponent<NavMeshAgent>().enabled=false;
		}
		transform.GetComponent<CollisionDetection>().enabled = false;
	}

	void DeathVoice(){
		// Model_Sidekick gets its own death clip, and any other enemy plays enemyDeathSound.
		if (transform.name == "Model_Sidekick")
		{
			GetComponent<AudioSource>().PlayOneShot (g_enemyDeathSound);
		}else
		   GetComponent<AudioSource>().PlayOneShot (enemyDeathSound);
		
	}
	
}
