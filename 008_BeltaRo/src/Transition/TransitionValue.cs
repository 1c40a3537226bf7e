using System;

namespace BeltaRo.Transition
{
	/// <summary>
	/// A float that eases from where it is to a new target over a number of steps, one step per
	/// Update (one frame). Setting Value starts the transition; setting ActualValue jumps there at
	/// once. Both getters give the value reached so far.
	/// </summary>
	public struct TransitionValue
	{
		/// <summary>
		/// Steps used when none are given: half a second at 60 frames.
		/// </summary>
		public const int DefaultSteps = 30;

		#region Member Vars:
		private float m_start;
		private float m_target;
		private float m_current;
		private int m_step;
		private int m_steps;
		private bool m_bLinear;
		#endregion

		#region Constructors:
		public TransitionValue()
			: this(DefaultSteps)
		{
		}

		public TransitionValue(int steps)
			: this(steps, false)
		{
		}

		internal TransitionValue(int steps, bool bLinear)
		{
			m_start = m_target = m_current = 0.0f;
			m_steps = Math.Max(0, steps);
			m_step = m_steps;
			m_bLinear = bLinear;
		}
		#endregion

		#region Properties:
		/// <summary>
		/// Gets the value reached so far; setting a new target starts a transition from there.
		/// </summary>
		public float Value
		{
			get { return m_current; }
			set
			{
				if (value == m_target)
					return;
				m_start = m_current;
				m_target = value;
				m_step = 0;
				if (m_steps == 0)
					ActualValue = value;
			}
		}

		/// <summary>
		/// Gets the value reached so far; setting it jumps there at once, with no transition.
		/// </summary>
		public float ActualValue
		{
			get { return m_current; }
			set
			{
				m_start = m_target = m_current = value;
				m_step = m_steps;
			}
		}

		public bool IsCompleted
		{
			get { return m_step >= m_steps; }
		}
		#endregion

		#region Public Methods:
		public bool IsEqual(float value)
		{
			return m_current == value;
		}

		/// <summary>
		/// Changes the length of later transitions; a running one keeps its progress.
		/// </summary>
		public void SetTransitionSteps(int steps)
		{
			bool bCompleted = IsCompleted;
			m_steps = Math.Max(0, steps);
			if (bCompleted || m_step > m_steps)
				m_step = m_steps;
		}

		/// <summary>
		/// Takes one step; the last step lands exactly on the target.
		/// </summary>
		public void Update()
		{
			if (m_step >= m_steps)
			{
				m_current = m_target;
				return;
			}
			m_step++;
			float t = (float)m_step / m_steps;
			if (!m_bLinear)
				t = t * t * (3.0f - 2.0f * t);
			m_current = (m_step == m_steps) ? m_target : m_start + (m_target - m_start) * t;
		}
		#endregion
	}

	/// <summary>
	/// A TransitionValue that moves at an even speed instead of easing in and out.
	/// </summary>
	public struct LinearTransitionValue
	{
		private TransitionValue m_value;

		public LinearTransitionValue(int steps)
		{
			m_value = new TransitionValue(steps, true);
		}

		public float Value
		{
			get { return m_value.Value; }
			set { m_value.Value = value; }
		}

		public float ActualValue
		{
			get { return m_value.ActualValue; }
			set { m_value.ActualValue = value; }
		}

		public bool IsCompleted
		{
			get { return m_value.IsCompleted; }
		}

		public void Update()
		{
			m_value.Update();
		}
	}
}
