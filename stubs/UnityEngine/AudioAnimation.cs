// Stand-in for the Unity engine: sound (AudioSource, AudioClip, AudioListener) and animation (the old
// Animation component with its states, Animator, AnimationCurve). Nothing plays: Play sets isPlaying until
// Stop (or Pause); the values set are kept and read back.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		float m_Volume = 1f;
		AudioClip m_Clip;
		bool m_Playing;

		public float volume
		{
			get { return m_Volume; }
			set { m_Volume = value; }
		}

		public AudioClip clip
		{
			get { return m_Clip; }
			set { m_Clip = value; }
		}

		public bool isPlaying
		{
			get { return m_Playing; }
		}

		public void Play()
		{
			m_Playing = true;
		}

		public void Stop()
		{
			m_Playing = false;
		}

		public void Pause()
		{
			m_Playing = false;
		}
	}

	public class AudioListener : Behaviour
	{
		static float m_Volume = 1f;

		public static float volume
		{
			get { return m_Volume; }
			set { m_Volume = value; }
		}
	}

	[Serializable]
	public class AnimationCurve
	{
	}

	public class AnimationState
	{
		internal string m_Name;
		float m_Speed = 1f;
		float m_Time;

		public float speed
		{
			get { return m_Speed; }
			set { m_Speed = value; }
		}

		public float time
		{
			get { return m_Time; }
			set { m_Time = value; }
		}
	}

	// The old animation component. A state is made the first time its clip name is asked for;
	// foreach goes over the states made so far.
	public class Animation : Behaviour, IEnumerable
	{
		List<AnimationState> m_States = new List<AnimationState>();
		bool m_Playing;

		public bool isPlaying
		{
			get { return m_Playing; }
		}

		public AnimationState this[string name]
		{
			get
			{
				foreach (AnimationState s in m_States)
				{
					if (s.m_Name == name) return s;
				}
				AnimationState state = new AnimationState();
				state.m_Name = name;
				m_States.Add(state);
				return state;
			}
		}

		public bool Play()
		{
			m_Playing = true;
			return true;
		}

		public void Stop()
		{
			m_Playing = false;
		}

		public void Rewind()
		{
			foreach (AnimationState s in m_States) s.time = 0f;
		}

		public void Sample()
		{
		}

		public IEnumerator GetEnumerator()
		{
			return m_States.ToArray().GetEnumerator();
		}
	}

	public class Animator : Behaviour
	{
		Dictionary<string, bool> m_Bools = new Dictionary<string, bool>();
		Dictionary<string, float> m_Floats = new Dictionary<string, float>();
		float m_Speed = 1f;
		string m_State = "";

		public float speed
		{
			get { return m_Speed; }
			set { m_Speed = value; }
		}

		public bool GetBool(string name)
		{
			bool value;
			return m_Bools.TryGetValue(name, out value) && value;
		}

		public void SetBool(string name, bool value)
		{
			m_Bools[name] = value;
		}

		public void SetFloat(string name, float value)
		{
			m_Floats[name] = value;
		}

		public void Play(string stateName)
		{
			m_State = stateName;
		}
	}
}
