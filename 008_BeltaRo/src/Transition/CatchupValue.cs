using System;
using Microsoft.Xna.Framework;

namespace BeltaRo.Transition
{
	/// <summary>
	/// A float that chases its target, which may keep moving: each Update closes 1/steps of the
	/// distance left, and it lands on the target once it is within a thousandth of it.
	/// </summary>
	public struct CatchupValue
	{
		private float m_target;
		private float m_current;
		private int m_steps;

		public CatchupValue(int steps)
		{
			m_target = m_current = 0.0f;
			m_steps = Math.Max(1, steps);
		}

		public float Value
		{
			get { return m_current; }
			set { m_target = value; }
		}

		public float ActualValue
		{
			get { return m_current; }
			set { m_target = m_current = value; }
		}

		public bool IsCompleted
		{
			get { return m_current == m_target; }
		}

		public void Update()
		{
			float left = m_target - m_current;
			m_current = (Math.Abs(left) < 0.001f) ? m_target : m_current + left / Math.Max(1, m_steps);
		}
	}

	/// <summary>
	/// A Vector2 whose components each chase their target as a CatchupValue.
	/// </summary>
	public struct CatchupVector2
	{
		private CatchupValue m_x, m_y;

		public CatchupVector2(int steps)
		{
			m_x = new CatchupValue(steps);
			m_y = new CatchupValue(steps);
		}

		public Vector2 Value
		{
			get { return new Vector2(m_x.Value, m_y.Value); }
			set { m_x.Value = value.X; m_y.Value = value.Y; }
		}

		public Vector2 ActualValue
		{
			get { return new Vector2(m_x.ActualValue, m_y.ActualValue); }
			set { m_x.ActualValue = value.X; m_y.ActualValue = value.Y; }
		}

		public bool IsCompleted
		{
			get { return m_x.IsCompleted && m_y.IsCompleted; }
		}

		public void Update()
		{
			m_x.Update();
			m_y.Update();
		}
	}
}
