// Stand-in for the XNA Framework 3.x XACT audio (shared/DESIGN.md §2). The engine, wave banks and
// sound bank open their files, which must exist; cues make no sound. The sound bank file lists
// its cue names, one a line (the real one is binary); GetCue throws for any other name.
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework.Content;

namespace Microsoft.Xna.Framework.Audio
{
	public enum AudioStopOptions
	{
		AsAuthored,
		Immediate
	}

	static class AudioFile
	{
		public static string Open(string path)
		{
			string found = ContentManager.FindFile(path);
			if (found == null)
				throw new FileNotFoundException("Audio file not found: " + path, path);
			return found;
		}
	}

	public class AudioEngine : IDisposable
	{
		Dictionary<string, float> m_volumes = new Dictionary<string, float>();

		public AudioEngine(string settingsFile)
		{
			AudioFile.Open(settingsFile);
		}

		public AudioCategory GetCategory(string name)
		{
			if (!m_volumes.ContainsKey(name))
				m_volumes[name] = 1f;
			return new AudioCategory(name, m_volumes);
		}

		public void Update()
		{
		}

		public void Dispose()
		{
		}
	}

	public struct AudioCategory
	{
		string m_name;
		Dictionary<string, float> m_volumes;

		internal AudioCategory(string name, Dictionary<string, float> volumes)
		{
			m_name = name;
			m_volumes = volumes;
		}

		public string Name { get { return m_name; } }

		/// <summary>
		/// Stand-in only: the volume last set on this category of the engine.
		/// </summary>
		public float Volume { get { return m_volumes[m_name]; } }

		public void SetVolume(float volume)
		{
			if (volume < 0)
				throw new ArgumentOutOfRangeException("volume");
			m_volumes[m_name] = volume;
		}
	}

	public class WaveBank : IDisposable
	{
		public WaveBank(AudioEngine audioEngine, string nonStreamingWaveBankFilename)
		{
			AudioFile.Open(nonStreamingWaveBankFilename);
		}

		public WaveBank(AudioEngine audioEngine, string streamingWaveBankFilename, int offset, short packetsize)
		{
			AudioFile.Open(streamingWaveBankFilename);
		}

		public void Dispose()
		{
		}
	}

	public class SoundBank : IDisposable
	{
		HashSet<string> m_cueNames = new HashSet<string>();

		public SoundBank(AudioEngine audioEngine, string filename)
		{
			foreach (string line in File.ReadAllLines(AudioFile.Open(filename)))
			{
				if (line.Trim().Length > 0)
					m_cueNames.Add(line.Trim());
			}
		}

		public Cue GetCue(string name)
		{
			if (name == null || !m_cueNames.Contains(name))
				throw new InvalidOperationException("Unknown cue: " + name);
			return new Cue(name);
		}

		public void PlayCue(string name)
		{
			GetCue(name).Play();
		}

		public void Dispose()
		{
		}
	}

	/// <summary>
	/// Playing from Play until Stop (music loops), paused between Pause and Resume.
	/// </summary>
	public class Cue : IDisposable
	{
		string m_name;
		bool m_bPlaying;
		bool m_bPaused;
		bool m_bDisposed;

		internal Cue(string name)
		{
			m_name = name;
		}

		public string Name { get { return m_name; } }
		public bool IsPlaying { get { return m_bPlaying; } }
		public bool IsPaused { get { return m_bPaused; } }
		public bool IsStopped { get { return !m_bPlaying; } }
		public bool IsDisposed { get { return m_bDisposed; } }

		public void Play()
		{
			if (m_bPlaying)
				throw new InvalidOperationException("The cue is already playing.");
			m_bPlaying = true;
		}

		public void Pause()
		{
			if (m_bPlaying)
				m_bPaused = true;
		}

		public void Resume()
		{
			m_bPaused = false;
		}

		public void Stop(AudioStopOptions options)
		{
			m_bPlaying = false;
			m_bPaused = false;
		}

		public void Dispose()
		{
			m_bDisposed = true;
		}
	}
}
