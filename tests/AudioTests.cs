/*
 * Drives the game's audio scripts through the host: each test builds objects with Make, steps time
 * with Host.Frame or Host.Run, and reads the results from the "sound: <clip> on <object>" lines in
 * Host.Log, from AudioSource volume and isPlaying, and from PlayerPrefs. Fades are checked just
 * short of one second and just past it, so a fade from full volume at one per second is caught
 * partway and then after it has finished.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The menu music kept playing, fade-outs, prefs written at start, one-shot sounds.
public class AudioTests : Play
{
	[Fact]
	public void MenusRestartTheMenuMusicOnlyWhenSilentAndTheLevelFadesItOut()
	{
		var music = Make<scriptAudioGestionMusiqueMP>("S_GestionMusicMP", typeof(AudioSource));
		music.Music_MP = new AudioClip("Music_MP");
		AudioSource source = music.audio;
		Make("Univers", typeof(scriptGoupeUnivers));
		Host.Frame();
		Make("Niveaux", typeof(Touch1), typeof(scriptGoupeLevel));
		Host.Frame();
		// Assert.Single with an expected value passes only when exactly one log line equals it, so
		// the music must have started exactly once across the Univers and Niveaux frames.
		Assert.Single(Host.Log, "sound: Music_MP on S_GestionMusicMP");
		Host.Run(1f);
		Make("Univers", typeof(scriptGoupeUnivers));
		Host.Frame();
		// A second Univers, created after a second of play, must log a second start of the same
		// clip.
		Assert.Equal(2, Host.Log.Count(l => l == "sound: Music_MP on S_GestionMusicMP"));

		music.ArretMusique();
		Host.Run(0.3f);
		// At 0.3 s into a fade from 1 at one per second, the volume should be 0.7, compared to
		// three decimals.
		Assert.Equal(0.7f, source.volume, 3);
		Host.Run(0.75f);
		// After 1.05 s the fade has ended, the volume is exactly 0.5 again and the FadeOut flag is
		// down.
		Assert.Equal(0.5f, source.volume);
		Assert.False(music.FadeOut);
	}

	[Theory]
	[InlineData(typeof(scriptAudioGestion), 1f)]
	[InlineData(typeof(scriptAudioGestionMusiqueMP), 0.5f)]
	public void ArretMusiqueFadesAtOnePerSecondThenStopsAndResetsTheVolume(Type type, float reset)
	{
		GameObject go = Make("Musique", type);
		AudioSource source = go.AddComponent<AudioSource>();
		source.loop = true;
		source.Play();
		go.SendMessage("ArretMusique");
		Host.Run(0.5f);
		// Half a second at one per second halves the full volume while the source is still
		// playing.
		Assert.Equal(0.5f, source.volume, 3);
		Assert.True(source.isPlaying);
		// Another 0.55 s passes the one-second mark, so the source has stopped and its volume is
		// back at the per-type value of 1 or 0.5.
		Host.Run(0.55f);
		Assert.False(source.isPlaying);
		Assert.Equal(reset, source.volume);
	}

	[Theory]
	[InlineData(typeof(scriptAudioGestionMusiqueMP), true, false)]
	[InlineData(typeof(scriptAudioGestionMusiqueMP), true, true)]
	[InlineData(typeof(scriptAudioGestion), false, false)]
	[InlineData(typeof(scriptAudioGestion), false, true)]
	public void StartWritesTheUnlockKeysOrWipesThePrefs(Type type, bool unlock, bool wipe)
	{
		PlayerPrefs.SetFloat("BestScore_Level_01(Clone)", 900);
		Component gestion = Make("Gestion").AddComponent(type);
		// Both fields are set before the first frame so that Start reads them.
		type.GetField("debloqueCadenas").SetValue(gestion, unlock);
		type.GetField("InitPlayerPrefs").SetValue(gestion, wipe);
		Host.Frame();
		// The stored score of 900 survives unless the prefs are wiped, and after a wipe GetFloat
		// falls back to its default of 0.
		Assert.Equal(wipe ? 0 : 900, PlayerPrefs.GetFloat("BestScore_Level_01(Clone)"));
		Assert.Equal(wipe ? 0 : 1, PlayerPrefs.GetInt("ModeSpicyDebloque"));
		// Six sample level names stand in for the unlock keys, which must exist only when
		// unlocking is on and no wipe follows.
		foreach (string level in new[] { "Level_000", "Level_071", "Level_590", "Level_09Bis", "Level_27Bis1", "Level_54Bis0" })
			Assert.Equal(unlock && !wipe, PlayerPrefs.HasKey("Unlock_Levels/Prefab/" + level));
	}

	[Theory]
	[InlineData(typeof(scriptAudioGestion), "AudioCatchCoin", "PlayOneShot", 1f)]
	[InlineData(typeof(scriptAudioGestionSfx), "AudioHurtPiliPili", "PlayOneShotHurtSound", 0.5f)]
	[InlineData(typeof(scriptPlayASound), "audioClip", "PlayOneShot", 1f)]
	[InlineData(typeof(n), "ExpulsionSound", "JustOneSound", 1f)]
	public void OneShotSoundsPlayTheirClip(Type type, string clip, string message, float volume)
	{
		GameObject go = Make("Son", typeof(AudioSource), type);
		// The clip is named Clip, so the single log line must read "sound: Clip on Son".
		type.GetField(clip).SetValue(go.GetComponent(type), new AudioClip("Clip"));
		go.SendMessage(message);
		Assert.Equal("sound: Clip on Son", Host.Log.Single());
		Assert.Equal(volume, go.audio.volume);
	}

	[Fact]
	public void FadeOutMusicTakesTheLevelMusicToSilenceInOneSecond()
	{
		var fade = Make<scriptPlaySoundEnC>("CameraMainCamera", typeof(AudioSource));
		fade.SendMessage("FadeOutMusic");
		Host.Run(0.5f);
		Assert.Equal(0.5f, fade.audio.volume, 3);
		Host.Run(0.55f);
		// By 1.05 s the one-second fade must have reached exact silence.
		Assert.Equal(0, fade.audio.volume);
		Assert.False(fade.FadeOut);
	}
}
