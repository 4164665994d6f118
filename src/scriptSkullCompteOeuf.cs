/*
 * Turns the eggs the player carries into points when the player enters this trigger. The carried
 * count lives in the PlayerPrefs key CompteurOeufEnCours, so this script shares it with whatever
 * raises it through PlayerPrefs rather than through references. On a delivery it tells the egg
 * counter and the Skull object, spawns a points effect, adds to a running total saved as
 * NombrePointsOeufs, clears the count and hides the player's egg. Start must run first, since it
 * looks up the player, counter, camera manager and Skull by name.
 */
using System;
using UnityEngine;

[Serializable]
public class scriptSkullCompteOeuf : MonoBehaviour
{
    public GameObject objLife;

    public GameObject compteurEgg;

    public GameObject sceneManager;

    public GameObject Player;

    public GameObject Parent;

    public bool toucher;

    public float PointPourLesOeufs;

    public bool Niveau_Bonus;

    public int nombreOeufsNiveauBonus = 2;

    public GameObject TempoTrigger;

    public GameObject LaPlanche;

    public void Start()
    {
        // Lookups are by scene name, so any of these fields is null if no object has that name
        // when Start runs.
        Player = GameObject.Find("Player");
        compteurEgg = GameObject.Find("CompteurOeuf");
        sceneManager = GameObject.Find("CameraMainCamera");
        Parent = GameObject.Find("Skull");
    }

    /// <summary>
    /// Only the player delivers, and only while carrying at least one egg; the count is reset to 0
    /// afterwards.
    /// </summary>
    public void OnTriggerEnter(Collider other)
    {
        if (other.name != "Player" || PlayerPrefs.GetInt("CompteurOeufEnCours") <= 0)
        {
            return;
        }
        compteurEgg.SendMessage("Decompte");
        // Rewards grow with eggs carried: 1 gives 300, 2 gives 700, 3 gives 1500 plus stars.
        // PointPourLesOeufs accumulates over deliveries.
        if (PlayerPrefs.GetInt("CompteurOeufEnCours") == 1)
        {
            Parent.SendMessage("WaitTime");
            Instantiate(Resources.Load("Score/G_Points_One_Egg"), transform.position, Quaternion.identity);
            // Example: delivering 1 egg and then 2 eggs leaves 300 and then 1000 in
            // PointPourLesOeufs and in the saved key.
            PointPourLesOeufs += 300f;
            PlayerPrefs.SetFloat("NombrePointsOeufs", PointPourLesOeufs);
        }
        if (PlayerPrefs.GetInt("CompteurOeufEnCours") == 2)
        {
            Parent.SendMessage("WaitTime2");
            Instantiate(Resources.Load("Score/G_Points_Two_Eggs"), transform.position, Quaternion.identity);
            PointPourLesOeufs += 700f;
            PlayerPrefs.SetFloat("NombrePointsOeufs", PointPourLesOeufs);
        }
        if (PlayerPrefs.GetInt("CompteurOeufEnCours") == 3)
        {
            Parent.SendMessage("WaitTime3");
            Instantiate(Resources.Load("Score/G_Points_Three_Eggs"), transform.position, Quaternion.identity);
            PointPourLesOeufs += 1500f;
            PlayerPrefs.SetFloat("NombrePointsOeufs", PointPourLesOeufs);
            (sceneManager.GetComponent(typeof(scenemanager)) as scenemanager).InstantiateStarsQdOnSeFaitToucher();
        }
        // A count above 3 matches none of the branches above but is still reset here, so it gives
        // no points.
        PlayerPrefs.SetInt("CompteurOeufEnCours", 0);
        (Player.GetComponent(typeof(scriptPlayer)) as scriptPlayer).OeufInvisible();
        if (!Niveau_Bonus)
        {
            return;
        }
        // On bonus levels each delivery lowers LaPlanche and moves the next trigger into place;
        // the count stops advancing after 3.
        if (nombreOeufsNiveauBonus == 1)
        {
            LaPlanche = GameObject.Find("LaPlanche");
            Vector3 localPosition = LaPlanche.transform.localPosition;
            localPosition.y = 0;
            LaPlanche.transform.localPosition = localPosition;
            TempoTrigger = GameObject.Find("Trigger02");
            // Trigger02 and Trigger03 are moved to the same local position, each relative to its
            // own parent.
            TempoTrigger.transform.localPosition = new Vector3(0.5036674f, 10.28902f, 0f);
            nombreOeufsNiveauBonus++;
        }
        else if (nombreOeufsNiveauBonus == 2)
        {
            // With the default of 2, the first delivery lands here, moves Trigger03 into place and
            // raises the count to 3.
            LaPlanche = GameObject.Find("LaPlanche");
            Vector3 localPosition = LaPlanche.transform.localPosition;
            localPosition.y = 0;
            LaPlanche.transform.localPosition = localPosition;
            TempoTrigger = GameObject.Find("Trigger03");
            TempoTrigger.transform.localPosition = new Vector3(0.5036674f, 10.28902f, 0f);
            nombreOeufsNiveauBonus++;
        }
    }
}
