using UnityEngine;

public class scriptDestructblePlateforme : MonoBehaviour {
	
	public Transform objPlateforme;
	
	// Use this for initialization
	void Start () {
		
	}
	
	 /// <summary>
	 /// Called every physics step while the touch trigger overlaps; the isPlaying check keeps the
	 /// crumble from restarting mid-play.
	 /// </summary>
	 public virtual void OnTriggerStay (Collider other)
    {
       //On verifie que c'elle bien le personnage qui cogne
       if(other.name == "PlayerTriggerTouch")
        {
			
			
			
			//Dommage sa reactive a chaque exoistence de quelqun en collision
			//Inclu les monstres :)
			if (!objPlateforme.animation.isPlaying)
			objPlateforme.animation.Play();
			
			print("Yep");
			
		}
		
	}
}
