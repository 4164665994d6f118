/*
 * Checks the score counter and its life display against a built scene: five renderer places stand
 * for units, tens, hundreds, thousands and lives, and the units and lives places get digit images.
 * The test raises the score by the counter's step and reads back each digit's texture name. It
 * then calls LifeMoins at timed intervals to show that a second call within one second has no
 * effect.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The digit counter and the lives shown as images.
public class CounterTests : Play
{
	/// <summary>
	/// Builds a scriptSystemAnimation2DNew with one entry per texture, in the same order, so entry
	/// i holds only textures[i].
	/// </summary>
	static scriptSystemAnimation2DNew Images(GameObject go, Texture[] textures)
	{
		var images = go.AddComponent<scriptSystemAnimation2DNew>();
		// Each entry's textures array has exactly one element, so an entry shows a single fixed
		// image.
		images.systemAnimNew = textures.Select(t => new ClassSystemAnimation2DNew { textures = new[] { t } }).ToArray();
		return images;
	}

	[Fact]
	public void AddScoreShowsEachDigitAndALifeIsLostOncePerSecond()
	{
		Texture[] digits = Textures(10);
		var counter = Make<scriptCompteur>("Compteur");
		GameObject[] places = new[] { "Unite", "Dixaine", "Centaine", "Millier", "Life" }.Select(n => Make(n, typeof(Renderer))).ToArray();
		Images(places[0], digits);
		Images(places[4], digits);
		counter.objUnite = places[0].transform;
		counter.objDixaine = places[1].transform;
		counter.objCentaine = places[2].transform;
		counter.objMillier = places[3].transform;
		counter.objLife = places[4].transform;
		counter.addToCompteur = 5;
		counter.limiteCompteur = 9999;
		counter.compteur = 4720;
		// One frame lets the counter start up before AddScore is called directly.
		Host.Frame();

		counter.AddScore();
		// addToCompteur is 5, so 4720 + 5 = 4725, which stays under limiteCompteur 9999.
		Assert.Equal(4725, counter.compteur);
		// 4725 splits into units 5, tens 2, hundreds 7 and thousands 4, read from places 0 to 3 in
		// that order.
		Assert.Equal(new[] { "5", "2", "7", "4" }, places.Take(4).Select(p => p.renderer.material.mainTexture.name));

		counter.LifeMoins();
		Host.Run(0.5f);
		// This second call comes 0.5 s after the first, so only one life is lost and the count
		// reads 2.
		counter.LifeMoins();
		Assert.Equal(2, counter.nombreDeVie);
		Assert.Equal("2", places[4].renderer.material.mainTexture.name);
		// 1.1 s have now passed since the first loss, so the next call takes another life.
		Host.Run(0.6f);
		counter.LifeMoins();
		Assert.Equal(1, counter.nombreDeVie);
	}
}
