/*
 * Gives the game one place to play sound effects: each method calls Play on one AudioSource, and
 * callers find the object named Sounds and call the method instead of holding clips themselves.
 */
using UnityEngine;

[System.Serializable]
public class Sounds : MonoBehaviour {
	
	/// <summary>
	/// None of these sources is set in code, so each must be assigned in the Inspector; an
	/// unassigned one makes its method throw.
	/// </summary>
	public AudioSource touch;
	public AudioSource jump;
	public AudioSource dead;
	public AudioSource coinpickup;
	public AudioSource score;
	public AudioSource hitWalls;
	public AudioSource hitFruits;
	public AudioSource stretch;
	public AudioSource oneTwoThree;
	public AudioSource go;
	
	
	
	public virtual void PlayTouchSound(){
		
		touch.Play();
		
	}
	
	public virtual void PlayJumpSound(){
		
		jump.Play();
		
	}
	
	public virtual void PlayDeadSound(){
		
		dead.Play();
		
	}
	
	public virtual void PlayCoinSound(){
		
		coinpickup.Play();
		
	}
	
	public virtual void PlayScoreSound(){
		
		score.Play();
		
	}
	
	public virtual void PlayHitSound(){
		
		hitWalls.Play();
		
	}
	
	public virtual void PlayHitFruitsSound(){
		
		hitFruits.Play();
		
	}
	
	public virtual void PlayStretchSound(){
		
		stretch.Play();
		
	}
	
	public virtual void PlayOneTwoThreeSound(){
		
		oneTwoThree.Play();
		
	}
	
	public virtual void PlayGoSound(){
		
		go.Play();
		
	}
	
}
