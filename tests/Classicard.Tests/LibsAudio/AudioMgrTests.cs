/*
 * Exercises AudioMgr's fixed pool of cue slots. Load gives out slot ids from 0 up to m_maxID - 1,
 * and gives -1 when the pool is full or the cue name is unknown. Unload frees a slot. play, stop,
 * pause, resume, playStopping and isPlaying all work on a slot id and ignore ids that are free or
 * out of range. Each test builds its own AudioMgr between two StandIn resets.
 */
using System;
using Libs.Audio;
using Microsoft.Xna.Framework;
using Xunit;

namespace Classicard.Tests.LibsAudio
{
	/// <summary>
	/// AudioMgr over the stand-in's XACT: the test project copies Content/Audio next to the tests,
	/// with a sound bank listing the cues TestMusic, TestClick and TestSwoosh.
	/// </summary>
	public class AudioMgrTests : IDisposable
	{
		public AudioMgrTests()
		{
			StandIn.Reset();
		}

		public void Dispose()
		{
			StandIn.Reset();
		}

		[Fact]
		public void CuePool_HoldsThirtyTwo_AndReusesTheLowestFreedSlotFirst()
		{
			AudioMgr audio = new AudioMgr();
			// Ids come back in order, 0, 1, … m_maxID - 1, while the pool fills.
			for (int i = 0; i < AudioMgr.m_maxID; i++)
				Assert.Equal(i, audio.Load("TestClick", false));
			// With every slot taken, Load gives -1.
			Assert.Equal(-1, audio.Load("TestClick", false));

			Assert.True(audio.Unload(7));
			Assert.True(audio.Unload(3));
			// Freeing an already free slot gives false.
			Assert.False(audio.Unload(3));
			// Slot 7 was freed before slot 3, yet 3 comes back first because the lowest free slot
			// is reused first; then 7, then the pool is full again.
			Assert.Equal(3, audio.Load("TestSwoosh", false));
			Assert.Equal(7, audio.Load("TestSwoosh", false));
			Assert.Equal(-1, audio.Load("TestSwoosh", false));
		}

		[Fact]
		public void Load_UnknownCue_GivesMinusOneAndLeavesTheSlotFree()
		{
			AudioMgr audio = new AudioMgr();
			Assert.Equal(-1, audio.Load("NoSuchCue", true));
			// The failed load did not use up slot 0.
			Assert.Equal(0, audio.Load("TestMusic", true));
		}

		[Fact]
		public void PlayStop_MusicAndEffects_PlayUntilStoppedAndCanBePlayedAgain()
		{
			AudioMgr audio = new AudioMgr();
			int music = audio.Load("TestMusic", true);
			int click = audio.Load("TestClick", false);
			// A loaded cue does not count as playing until play is called.
			Assert.False(audio.isPlaying(music));

			audio.play(music);
			audio.play(click);
			Assert.True(audio.isPlaying(music));
			Assert.True(audio.isPlaying(click));

			audio.stop(music);
			audio.stop(click);
			Assert.False(audio.isPlaying(music));
			Assert.False(audio.isPlaying(click));

			// A stopped XACT cue cannot restart; play fetches a fresh one.
			audio.play(music);
			Assert.True(audio.isPlaying(music));
			// playStopping on a cue that is playing leaves it playing.
			audio.playStopping(music);
			Assert.True(audio.isPlaying(music));

			// Unloading a playing cue stops it and frees the slot.
			Assert.True(audio.Unload(music));
			Assert.False(audio.isPlaying(music));
		}

		[Fact]
		public void PlayStop_FreeOrOutOfRangeIds_AreIgnored()
		{
			AudioMgr audio = new AudioMgr();
			// -1 and m_maxID are out of range, and slot 0 was never loaded; none of these calls
			// may throw.
			audio.play(-1);
			audio.play(AudioMgr.m_maxID);
			audio.play(0);
			audio.stop(0);
			audio.pause(0);
			audio.resume(0);
			Assert.False(audio.isPlaying(-1));
			Assert.False(audio.isPlaying(0));
			Assert.False(audio.isPlaying(AudioMgr.m_maxID));
			Assert.False(audio.Unload(AudioMgr.m_maxID));
		}

		[Fact]
		public void PauseResume_APausedCueStillCountsAsPlaying_AndAStoppedOneDoesNotResume()
		{
			AudioMgr audio = new AudioMgr();
			int music = audio.Load("TestMusic", true);
			audio.play(music);

			audio.pause(music);
			// A paused cue still counts as playing.
			Assert.True(audio.isPlaying(music));
			audio.resume(music);
			Assert.True(audio.isPlaying(music));

			audio.pause(music);
			audio.stop(music);
			// After stop, resume does not bring the cue back.
			audio.resume(music);
			Assert.False(audio.isPlaying(music));
		}
	}
}
