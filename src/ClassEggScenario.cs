/*
 * Serializable record holding a name and two integer trigger numbers, first and last.
 */
using UnityEngine;

[System.Serializable]
public class ClassEggScenario {
	
	public string nom;
	public int NumeroPremierTrigger;
	public int NumeroDernierTrigger;
	
}
