/*
 * Sums the best star scores saved in PlayerPrefs for levels numeroPremierNiveauUnivers through
 * numeroDernierNiveauUnivers, choosing normal or spicy keys by ModeDifficulte. It moves the
 * padlock away if the total reaches the threshold. Start runs as a coroutine and, after a short
 * delay, sends the padlock the number of stars still missing.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class scriptBonusStage : MonoBehaviour
{
    public int numeroPremierNiveauUnivers;
    public int numeroDernierNiveauUnivers;
    public int compteurEtoileUnivers;
    public int nombreNecessairePourDebloquerNiveauBonus;
    public GameObject Cadenas;
    public int Restant;

    public scriptBonusStage()
    {
        // Default of 20 stars, which an inspector value can replace.
        nombreNecessairePourDebloquerNiveauBonus = 20;
    }

    public virtual IEnumerator Start()
    {
        // ModeDifficulte values other than 0 or 1 add nothing, so the count keeps its starting
        // value.
        if (PlayerPrefs.GetInt("ModeDifficulte") == 0)
        {
            for (int i = numeroPremierNiveauUnivers; i <= numeroDernierNiveauUnivers; i++)
            {
                // Levels below 10 are zero-padded, e.g. "Level_03"; 10 and more read "Level_10".
                if (i < 10)
                {
                    // The total is truncated to int after each addition, so a running total of 5
                    // plus a saved 2.7 becomes 7.
                    compteurEtoileUnivers = (int)(compteurEtoileUnivers + PlayerPrefs.GetFloat("BestEtoile_" + "Level_0" + i.ToString() + "(Clone)"));
                }
                else
                {
                    compteurEtoileUnivers = (int)(compteurEtoileUnivers + PlayerPrefs.GetFloat("BestEtoile_" + "Level_" + i.ToString() + "(Clone)"));
                }
            }
        }

        if (PlayerPrefs.GetInt("ModeDifficulte") == 1)
        {
            for (int j = numeroPremierNiveauUnivers; j <= numeroDernierNiveauUnivers; j++)
            {
                if (j < 10)
                {
                    // When the range starts at level 1, levels 1 and 2 read keys such as
                    // BestEtoile_Spicy_Level_Spicy_01(Clone).
                    if ((numeroPremierNiveauUnivers == 1 && j == 1) || (numeroPremierNiveauUnivers == 1 && j == 2))
                    {
                        compteurEtoileUnivers = (int)(compteurEtoileUnivers + PlayerPrefs.GetFloat("BestEtoile_Spicy_" + "Level_Spicy_0" + j.ToString() + "(Clone)"));
                    }
                    else
                    {
                        compteurEtoileUnivers = (int)(compteurEtoileUnivers + PlayerPrefs.GetFloat("BestEtoile_Spicy_" + "Level_0" + j.ToString() + "(Clone)"));
                    }
                }
                else
                {
                    compteurEtoileUnivers = (int)(compteurEtoileUnivers + PlayerPrefs.GetFloat("BestEtoile_Spicy_" + "Level_" + j.ToString() + "(Clone)"));
                }
            }
        }

        if (compteurEtoileUnivers >= nombreNecessairePourDebloquerNiveauBonus)
        {
            var position = Cadenas.transform.position;
            // The padlock is moved far above the scene rather than destroyed, so the SendMessage
            // below still reaches it.
            position.y = 1000;
            Cadenas.transform.position = position;
        }

        // This is zero or negative once the level is unlocked: 20 needed with 23 stars gives -3.
        Restant = nombreNecessairePourDebloquerNiveauBonus - compteurEtoileUnivers;
        yield return new WaitForSeconds(0.2f);
        Cadenas.SendMessage("NombreEtoileRestantAvantunlockNiveauBonus", Restant);
    }

    public virtual void Main()
    {
    }
}
