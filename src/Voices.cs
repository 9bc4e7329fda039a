/*
 * Holds the game's spoken voice lines, with one AudioSource per phrase and one method per field
 * that plays that clip, so callers pick a line by method name rather than touching the sources.
 */
using UnityEngine;

[System.Serializable]
public class Voices : MonoBehaviour {
	
	/// <summary>
	/// None of the nineteen sources is set in code, so each must be assigned in the Inspector or
	/// its method throws; calling Play on a source that is already playing restarts it.
	/// </summary>
	public AudioSource andThis;
	public AudioSource andThisIs;
	public AudioSource andThisIs4;
	public AudioSource andThisIs3;
	public AudioSource andThisIs2;
	
	public AudioSource andWhatIsThis;
	
	public AudioSource butWhatIsThis;
	public AudioSource howAboutThis;
	public AudioSource ifThisIsOne;
	
	public AudioSource thenWhatIsThis;
	public AudioSource thisIs;
	
	public AudioSource andWhatAboutThis;
	public AudioSource thisIsAVerySimpleGame;
	public AudioSource thisWillBe;
	public AudioSource whatAboutThis;
	public AudioSource whatIsThis;
	public AudioSource wrong;
	
	public AudioSource correct;
	public AudioSource timesUp;
	
	
	public virtual void ThisIs(){
		
		thisIs.Play();
		
	}
	
	public virtual void AndThis(){
		
		andThis.Play();
		
	}
	public virtual void AndThisIs(){
		
		andThisIs.Play();
		
	}
	public virtual void AndThisIs4(){
		
		andThisIs4.Play();
		
	}
	public virtual void AndThisIs3(){
		
		andThisIs3.Play();
		
	}
	public virtual void AndThisIs2(){
		
		andThisIs2.Play();
		
	}
	
	public virtual void AndWhatIsThis(){
		
		andWhatIsThis.Play();
		
	}
	
	public virtual void AndWhatAboutThis(){
		
		andWhatAboutThis.Play();
		
	}
	
	public virtual void ButWhatIsThis(){
		
		butWhatIsThis.Play();
		
	}
	
	public virtual void HowAboutThis(){
		
		howAboutThis.Play();
		
	}
	
	public virtual void IfThisIsOne(){
		
		ifThisIsOne.Play();
		
	}
	
	public virtual void ThenWhatIsThis(){
		
		thenWhatIsThis.Play();
		
	}
	
	public virtual void ThisIsAVerySimpleGame(){
		
		thisIsAVerySimpleGame.Play();
		
	}
	
	public virtual void ThisWillBe(){
		
		thisWillBe.Play();
		
	}
	
	public virtual void WhatAboutThis(){
		
		whatAboutThis.Play();
		
	}
	
	public virtual void WhatIsThis(){
		
		whatIsThis.Play();
		
	}
	
	public virtual void Wrong(){
		
		wrong.Play();
		
	}
	
	public virtual void Correct(){
		
		correct.Play();
		
	}
	
	public virtual void TimesUp(){
		
		timesUp.Play();
		
	}
	
	
}
