/*
 * Checks that SoundManager reads its PlayerPrefs switches and plays looping music objects by name.
 * Issound sets the music volume each time AudioHandle is called. Ismusic gates one-shot sounds,
 * and Isvibration gates vibration. The inner and outer tracks swap the clip and the pitch on the
 * Engine's AudioSource. DPlayMusicInstance makes a MusicLoopInstance object per clip name, which
 * can then be paused, resumed or stopped by that name.
 */
using UnityEngine;
using Xunit;

public class SoundTests : Launch
{
    [Fact]
    public void SettingsGateTheSoundsAndTheTracksSwitch()
    {
        OpenLevel();
        SoundManager sound = SoundManager.Instance;
        AudioSource music = GameObject.Find("Engine").GetComponent<AudioSource>();
        Assert.Equal("OuterBgSound", music.clip.name);
        Assert.True(music.isPlaying);

        // AudioHandle reads Issound on each call: 0 sets the volume to 0 and 1 sets it to 1.
        PlayerPrefs.SetInt("Issound", 0);
        sound.AudioHandle();
        Assert.Equal(0f, music.volume);
        PlayerPrefs.SetInt("Issound", 1);
        sound.AudioHandle();
        Assert.Equal(1f, music.volume);

        // With Ismusic and Isvibration unset after the reset, neither call plays or vibrates
        // anything.
        sound.JumpSoundPlay();
        sound.VibrateHandle();
        Assert.Empty(AudioSource.PlayedAtPoint);
        Assert.Equal(0, Handheld.Vibrations);
        PlayerPrefs.SetInt("Ismusic", 1);
        PlayerPrefs.SetInt("Isvibration", 1);
        sound.JumpSoundPlay();
        sound.VibrateHandle();
        Assert.Equal("JumpSound", Assert.Single(AudioSource.PlayedAtPoint).name);
        Assert.Equal(1, Handheld.Vibrations);

        sound.InnerBgSoundPlay();
        Assert.Equal("InnerBgSound", music.clip.name);
        Assert.Equal(.8f, music.pitch);
        sound.OuterBgSoundPlay();
        Assert.Equal("OuterBgSound", music.clip.name);
        Assert.Equal(.6f, music.pitch);
    }

    [Fact]
    public void MusicInstancesPlayPauseResumeAndStopByName()
    {
        OpenLevel();
        AudioClip clip = new AudioClip("Waves");
        // The clip is registered under the name the instance loads it by.
        Resources.Assets["Waves"] = clip;
        // The default call makes a looping source but leaves it stopped, since Ismusic is still
        // unset here.
        SoundManager.DPlayMusicInstance("Waves");
        AudioSource waves = GameObject.Find("MusicLoopInstance(Waves)").GetComponent<AudioSource>();
        Assert.Same(clip, waves.clip);
        Assert.True(waves.loop);
        Assert.False(waves.isPlaying);

        PlayerPrefs.SetInt("Ismusic", 1);
        SoundManager.DPlayMusicInstance("Waves", true, true);
        // Calling again with music on destroys the old object, so Unity's overloaded == reports it
        // as null, and makes a new one that plays.
        Assert.True(waves.gameObject == null);
        waves = GameObject.Find("MusicLoopInstance(Waves)").GetComponent<AudioSource>();
        Assert.True(waves.isPlaying);
        SoundManager.PauseMusic("Waves");
        Assert.False(waves.isPlaying);
        SoundManager.ResumeMusic("Waves");
        Assert.True(waves.isPlaying);

        // Held music outlives a scene load, until it is stopped.
        EngineHost.LoadScene("Levelscene");
        Assert.NotNull(GameObject.Find("MusicLoopInstance(Waves)"));
        SoundManager.StopMusic("Waves");
        Assert.Null(GameObject.Find("MusicLoopInstance(Waves)"));
    }
}
